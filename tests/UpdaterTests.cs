/*
 * Checks, against a manifest server at the fixed local URL, that snake-case JSON keys bind to
 * manifest fields and that Update downloads only missing or mismatched files.
 */
using System.IO;
using System.Threading.Tasks;
using VellaRex;
using Xunit;

public class UpdaterTests
{
    const string Url = "http://localhost:8080/manifest.json";

    [Fact]
    public async Task LoadManifestBindsSnakeCaseKeys()
    {
        var manifest = (await Updater.LoadManifest(Url))!;
        Assert.Equal(42, manifest.players_online);
        Assert.Equal("Winter event", manifest.news![0].title);
        Assert.Equal(8, manifest.files![1].size);
    }

    [Fact]
    public async Task UpdateDownloadsOnlyMissingOrChangedFiles()
    {
        var manifest = (await Updater.LoadManifest(Url))!;
        var root = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(root, "game.txt"), "xxxx\n");
        // The seeded game.txt does not match its entry, so the first run downloads 2 files and the
        // rerun downloads none.
        Assert.Equal(2, await Updater.Update(manifest, Url, root));
        Assert.Equal(0, await Updater.Update(manifest, Url, root));
        Assert.Equal(0, await Updater.Update(new LauncherManifest(), Url, root));
    }
}
