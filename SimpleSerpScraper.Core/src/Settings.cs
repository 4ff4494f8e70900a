/*
 * A plain property bag that SettingsManagerOld saves and loads as JSON.
 */
namespace SimpleSerpScraper.Core {
  /// <summary>
  /// Stores the user's scraping and service settings
  /// </summary>
  public class Settings {
    public int Delay { get; set; }

    public int Engine { get; set; }

    public int Pages { get; set; }

    public int Results { get; set; }

    public int Index { get; set; }

    public int Filtered { get; set; }

    public string MozAccessId { get; set; }

    public string MozSecretKey { get; set; }

    public string MajesticAccessToken { get; set; }

    public bool MajesticMetrics { get; set; }

    public bool MozMetrics { get; set; }

    public bool PageRank { get; set; }

    public string MyAddrApiKey { get; set; }

    public int MozRate { get; set; }

    /// <summary>
    /// Key and token strings start empty rather than null, so a default instance serializes them as
    /// empty strings; the int and bool fields start at 0 and false.
    /// </summary>
    public Settings() {
      MozAccessId = string.Empty;
      MozSecretKey = string.Empty;
      MajesticAccessToken = string.Empty;
      MyAddrApiKey = string.Empty;
    }
  }
}
