using System;
using System.Collections.Generic;
using System.IO;

namespace ProductManagerRENROVAN
{
    public static partial class AppSettings
    {
        // The settings store: one "key=value" line per setting in <ApplicationPath>\settings\pms.ini; written by setSetting, read by LoadSettings (FormMain Load).
        private static readonly Dictionary<string, string> settingsStore = new Dictionary<string, string>();
        private static string SettingsFile => ApplicationPath + "\\settings\\pms.ini";

        // Data-file backup folder, "Not Set" until set (setting BackupFolder); FormMain settings tab, history backup.
        public static string PathBackupFolder = "Not Set";
        // "True"/"False": run the update check when the main window is shown (setting CheckForUpdatesOnStartup); FormMain.
        public static string CheckForUpdatesOnProgramStart = "False";
        // Offset added to the library JSON record count, from settings\jtro.ini; FormMain (Load, Misc tab).
        public static decimal JsonTotalRecordsOffset;
        // HTML page template that ships with the program, read at start into HtmlTemplate; FormMain Load.
        public static string HtmlTemplateFile => ApplicationPath + "\\misc\\template.html";
        public static string HtmlTemplate;
        // Base address of the store; the setting StoreBaseUrl points it (and the update server, see AtBaseAddress) elsewhere, e.g. http://127.0.0.1:PORT. Store URLs are built from it.
        public static string StoreBaseUrl = "https://www.renrovan3d.com";
        private static bool storeBaseUrlSet;
        // Flag set by the forced product-data update button (FormMain button4_Click_1); name kept, meaning unknown.
        public static bool DBwqSaZ4Dz91KDBwqSaZ4Dz91RvfTBoMiuPbdhAqctGyaruo8WbAqctGyaruo8WA;
        // State of checkBoxEditLibraryPageCssMode (FormMain); name kept, meaning unknown.
        public static bool U6OVkGgTpEsKBU6OVkGgTpEsKOkbTpM2bGdDTzAovZXCGlG7PmHAovZXCGlG7PmA;

        /// <summary>
        /// Stores one setting and rewrites the settings file; FormMain (settings tab).
        /// </summary>
        public static void setSetting(string key, string value)
        {
            settingsStore[key] = value;
            Directory.CreateDirectory(ApplicationPath + "\\settings");
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> setting in settingsStore)
            {
                lines.Add(setting.Key + "=" + setting.Value);
            }
            File.WriteAllLines(SettingsFile, lines);
        }

        /// <summary>
        /// Reads the settings file, when there is one, into the members above; FormMain Load.
        /// </summary>
        public static void LoadSettings()
        {
            if (!File.Exists(SettingsFile))
            {
                return;
            }
            settingsStore.Clear();
            foreach (string line in File.ReadAllLines(SettingsFile))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                {
                    settingsStore[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            string value;
            if (settingsStore.TryGetValue("productDataFolder", out value)) ProductDataFolder = value;
            if (settingsStore.TryGetValue("BackupFolder", out value)) PathBackupFolder = value;
            if (settingsStore.TryGetValue("ManifestFilesFolder", out value)) ManifestFilesFolder = value;
            if (settingsStore.TryGetValue("ManifestDataSource", out value)) DataSourceType = value;
            if (settingsStore.TryGetValue("CheckForUpdatesOnStartup", out value)) CheckForUpdatesOnProgramStart = value;
            if (settingsStore.TryGetValue("StoreBaseUrl", out value))
            {
                StoreBaseUrl = value.TrimEnd('/');
                storeBaseUrlSet = true;
            }
        }

        /// <summary>
        /// Creates the program's sub-folders; FormMain Load.
        /// </summary>
        public static void InitializeFolders()
        {
            foreach (string folder in new[] { "settings", "logs", "data", "his", "upd" })
            {
                Directory.CreateDirectory(ApplicationPath + "\\" + folder);
            }
        }

        /// <summary>
        /// The URL with its scheme and host replaced by StoreBaseUrl when the setting StoreBaseUrl is
        /// given, else the URL as the code wrote it; UpdatesForm (update servers).
        /// </summary>
        public static string AtBaseAddress(string url)
        {
            return storeBaseUrlSet ? StoreBaseUrl + new Uri(url).PathAndQuery : url;
        }
    }
}
