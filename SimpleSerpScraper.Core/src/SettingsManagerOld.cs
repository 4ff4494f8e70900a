/*
 * Saves and loads Settings as JSON in settings.dat under the current directory, and the first Load
 * creates the file with default values.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace SimpleSerpScraper.Core {
  public class SettingsManagerOld {
    static readonly string JsonFilePath;

    static SettingsManagerOld() {
      JsonFilePath = "settings.dat";
    }

    static string FilePath() {
      // The path is resolved on every call, so changing Environment.CurrentDirectory moves where
      // later loads and saves go.
      return Path.Combine(Environment.CurrentDirectory, JsonFilePath);
    }

    private static void CheckFileExists() {
      if (File.Exists(FilePath())) {
        return;
      }

      Save(new Settings());
    }

    public static Settings Load() {
      CheckFileExists();

      var filePath = FilePath();

      var content = File.ReadAllText(filePath);

      //if no setting values return default
      if (string.IsNullOrEmpty(content)) {
        var defaultSettings = new Settings();
        Save(defaultSettings);
        return defaultSettings;
      }

      // Properties missing from the stored JSON keep the values the Settings constructor gives
      // them.
      var settings = JsonConvert.DeserializeObject<Settings>(content);
      return settings;
    }

    public static void Save(Settings settings) {
      var jsonContent = JsonConvert.SerializeObject(settings);

      var filePath = FilePath();

      File.WriteAllText(filePath, jsonContent);
    }

  }
}
