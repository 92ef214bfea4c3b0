/*
 * Plain data classes that System.Text.Json fills from the manifest JSON, each property bound to
 * its snake_case key by the attribute; the manifest holds lists of the three item classes below.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VellaRex;

public class LauncherManifest
{
    [JsonPropertyName("server_status")]
    public string? server_status { get; set; }
    
    /// <summary>
    /// A missing key leaves 0 here, while the nullable strings and lists stay null.
    /// </summary>
    [JsonPropertyName("players_online")]
    public int players_online { get; set; }
    
    [JsonPropertyName("castle_siege")]
    public string? castle_siege { get; set; }
    
    [JsonPropertyName("top_pvp")]
    public string? top_pvp { get; set; }
    
    [JsonPropertyName("top_guild")]
    public string? top_guild { get; set; }
    
    [JsonPropertyName("upcoming_events")]
    public List<EventItem>? upcoming_events { get; set; }
    
    [JsonPropertyName("news")]
    public List<NewsItem>? news { get; set; }
    
    /// <summary>
    /// Reuses the NewsItem shape, so patch notes also carry a tag, title and date.
    /// </summary>
    [JsonPropertyName("patch_notes")]
    public List<NewsItem>? patch_notes { get; set; }
    
    [JsonPropertyName("files")]
    public List<UpdateFile>? files { get; set; }
}

public class EventItem
{
    [JsonPropertyName("name")]
    public string? name { get; set; }
    
    /// <summary>
    /// Kept as text; nothing here parses the date.
    /// </summary>
    [JsonPropertyName("date")]
    public string? date { get; set; }
}

public class NewsItem
{
    [JsonPropertyName("tag")]
    public string? tag { get; set; }
    
    [JsonPropertyName("title")]
    public string? title { get; set; }
    
    [JsonPropertyName("date")]
    public string? date { get; set; }
}

public class UpdateFile
{
    [JsonPropertyName("path")]
    public string path { get; set; } = "";
    
    [JsonPropertyName("hash")]
    public string hash { get; set; } = "";
    
    /// <summary>
    /// A long, so values beyond int's range of about 2.1 billion still fit.
    /// </summary>
    [JsonPropertyName("size")]
    public long size { get; set; }
}
