using System.Configuration;
using System.IO;
using System.Xml;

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
        if (!File.Exists(ConfigurationFilePath))
        {
            return null;
        }
        XmlDocument document = new XmlDocument();
        document.Load(ConfigurationFilePath);
        XmlElement setting = FindSetting(document, key);
        return setting == null ? null : setting.GetAttribute("value");
    }

    /// <summary>The number stored under key; 0 when there is none or it is not a number.</summary>
    internal static int ReadNumber(string key)
    {
        int.TryParse(Read(key), out int number);
        return number;
    }

    /// <summary>
    /// Stores value under key in the settings file. Only that entry changes: the file is edited
    /// as XML, because Mono's Configuration.Save drops what it does not know (the dllmap).
    /// </summary>
    internal static void Write(string key, string value)
    {
        XmlDocument document = new XmlDocument { PreserveWhitespace = true };
        document.Load(ConfigurationFilePath);
        XmlElement setting = FindSetting(document, key);
        if (setting == null)
        {
            XmlElement appSettings = (XmlElement)document.DocumentElement.SelectSingleNode("appSettings");
            if (appSettings == null)
            {
                appSettings = document.CreateElement("appSettings");
                document.DocumentElement.AppendChild(appSettings);
            }
            setting = document.CreateElement("add");
            setting.SetAttribute("key", key);
            appSettings.AppendChild(setting);
        }
        setting.SetAttribute("value", value);
        document.Save(ConfigurationFilePath);
        ConfigurationManager.RefreshSection("appSettings");
    }

    private static XmlElement FindSetting(XmlDocument document, string key)
    {
        foreach (XmlElement setting in document.SelectNodes("/configuration/appSettings/add"))
        {
            if (setting.GetAttribute("key") == key)
            {
                return setting;
            }
        }
        return null;
    }
}
