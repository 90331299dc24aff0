using System.Configuration;

/// <summary>
/// The program's own settings: the appSettings of its .config (WD_ZS10.exe.config beside the
/// program, source src/App.config). Each read opens the file again, so a stored choice is what
/// the next start and the next dialog see.
/// </summary>
internal static class ProgramSettings
{
    /// <summary>The shown language: 0, or 1 for English (FormSplashEng).</summary>
    internal const string LanguageKey = "Language";

    /// <summary>The country code (16, 17 or 18) the country rules read.</summary>
    internal const string CountryKey = "Country";

    /// <summary>The password that opens the service functions; empty keeps them closed.</summary>
    internal const string ServicePasswordKey = "ServicePassword";

    /// <summary>The settings file: the program's own .config unless set otherwise.</summary>
    internal static string ConfigurationFilePath = typeof(ProgramSettings).Assembly.Location + ".config";

    /// <summary>The value stored under key, or null when there is none.</summary>
    internal static string Read(string key)
    {
        KeyValueConfigurationElement element = OpenConfiguration().AppSettings.Settings[key];
        return element == null ? null : element.Value;
    }

    /// <summary>The number stored under key; 0 when there is none or it is not a number.</summary>
    internal static int ReadNumber(string key)
    {
        int.TryParse(Read(key), out int number);
        return number;
    }

    /// <summary>Stores value under key in the settings file.</summary>
    internal static void Write(string key, string value)
    {
        Configuration configuration = OpenConfiguration();
        KeyValueConfigurationCollection settings = configuration.AppSettings.Settings;
        if (settings[key] == null)
        {
            settings.Add(key, value);
        }
        else
        {
            settings[key].Value = value;
        }
        configuration.Save(ConfigurationSaveMode.Modified);
        ConfigurationManager.RefreshSection("appSettings");
    }

    private static Configuration OpenConfiguration()
    {
        ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = ConfigurationFilePath };
        return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
    }
}
