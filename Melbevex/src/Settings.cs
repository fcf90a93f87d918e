using System;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Melbevex
{
  /// <summary>
  /// This is the Settings static class that can be used in your Core solution or in any
  /// of your client applications. All settings are laid out the same exact way with getters
  /// and setters. 
  /// </summary>
  public static class Settings
  {
    private const string SettingsKey = "settings_key";
    private static readonly string SettingsDefault = string.Empty;
    private const string LastWeatherDateTimeKey = "lastWeatherDateTimeKey";
    /// <summary>
    /// Computed once when the class is first used, one year before that moment, so a first launch
    /// reads as an old, stale weather time.
    /// </summary>
    private static readonly DateTime LastWeatherDateTimeDefault = DateTime.Now.AddYears(-1).ToLocalTime();
    private const string LastWeatherKey = "lastWeatherKey";
    /// <summary>
    /// With no stored value, LastWeather returns null, so callers must check for null before
    /// parsing it.
    /// </summary>
    private static readonly string LastWeatherDefault = null;
    /// <summary>
    /// The key and its default share one literal; "useGPS" as the stored town means no town was
    /// chosen, so a real town named that way would be mistaken for the marker.
    /// </summary>
    private const string LastWeatherTownKey = "useGPS";
    private static readonly string LastWeatherTownDefault = "useGPS";

    /// <summary>
    /// Every access goes through CrossSettings.Current, the platform store supplied by
    /// Plugin.Settings.
    /// </summary>
    private static ISettings AppSettings
    {
      get
      {
        return CrossSettings.Current;
      }
    }

    #region Setting Constants

    public static string GeneralSettings
    {
      get
      {
        return AppSettings.GetValueOrDefault(SettingsKey, SettingsDefault);
      }
      set
      {
        AppSettings.AddOrUpdateValue(SettingsKey, value);
      }
    }

    public static DateTime LastWeatherDateTime
    {
      get
      {
        // Converted to local time on both read and write, so a stored value always comes back as a
        // local clock time.
        return AppSettings.GetValueOrDefault(LastWeatherDateTimeKey,
                                             LastWeatherDateTimeDefault).ToLocalTime();
      }
      set
      {
        AppSettings.AddOrUpdateValue(LastWeatherDateTimeKey, value.ToLocalTime());
      }
    }

    public static string LastWeather
    {
      get
      {
        // The generic string overload is named explicitly so the null default still resolves to
        // the string version.
        return AppSettings.GetValueOrDefault<string>(LastWeatherKey,
                                             LastWeatherDefault);
      }
      set
      {
        AppSettings.AddOrUpdateValue(LastWeatherKey, value);
      }
    }

    public static string LastWeatherTown
    {
      get
      {
        return AppSettings.GetValueOrDefault(LastWeatherTownKey,
                                             LastWeatherTownDefault);
      }
      set
      {
        AppSettings.AddOrUpdateValue(LastWeatherTownKey, value);
      }
    }
    #endregion


    /// <summary>
    /// Gets a setting value and falls back to a given default
    /// </summary>
    public static string GetValueOrDefault(string key, string defaultValue)
    {
      return AppSettings.GetValueOrDefault<string>(key, defaultValue);
    }
    public static void AddOrUpdateValue(string key, string newValue)
    {
      AppSettings.AddOrUpdateValue<string>(key, newValue);
    }
  }
}
