/*
 * Reads the manifest and downloads each file it lists that is missing or whose size or MD5 differs.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace VellaRex;

public static class Updater
{
    /// <summary>
    /// One shared client serves both the manifest fetch and every file download.
    /// </summary>
    private static readonly HttpClient http = new();

    public static Task<LauncherManifest?> LoadManifest(string url) =>
        http.GetFromJsonAsync<LauncherManifest>(url);

    public static async Task<int> Update(LauncherManifest manifest, string url, string root)
    {
        int count = 0;
        // A manifest without a files list makes the loop empty, so Update returns 0.
        foreach (var file in manifest.files ?? new())
        {
            var local = new FileInfo(Path.Combine(root, file.path));
            // A file is skipped only if it exists, has the listed size, and its lowercase-hex MD5
            // equals the listed hash; the size check comes first, so a wrong-sized file is never
            // read.
            if (local.Exists && local.Length == file.size
                && Convert.ToHexStringLower(MD5.HashData(File.ReadAllBytes(local.FullName))) == file.hash)
                continue;
            local.Directory!.Create();
            await File.WriteAllBytesAsync(local.FullName, await http.GetByteArrayAsync(new Uri(new Uri(url), file.path)));
            count++;
        }
        return count;
    }
}
