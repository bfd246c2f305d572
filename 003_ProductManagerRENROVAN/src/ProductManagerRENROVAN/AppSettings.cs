using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    public static class AppSettings
    {
        // Program folder (= Application.StartupPath); read by LocateProductForm (data\current group.txt, settings\dslg.ini), CompareDimDataForm (his).
        public static string ApplicationPath = Application.StartupPath;
        // Product data root (<it>\<sku>\mf, <it>\<sku>\thumb.jpg), "Data folder not set!" until set; read by LocateProductForm, FormImportManifestFiles.
        public static string ProductDataFolder = "Data folder not set!";
        // DIM ManifestFiles folder, "Not Set" until set (setting ManifestFilesFolder); read by LocateProductForm, FormImportManifestFiles.
        public static string ManifestFilesFolder = "Not Set";
        // Data source "ManifestFilesFolder" or "ImportedFiles" (setting ManifestDataSource); read by LocateProductForm.
        public static string DataSourceType;
        // Network mode: first line of settings\locate product remote.ini, the folder 002 watches; empty = local. Read by LocateProductForm.
        public static string NetworkLibraryFile;
        // en-US culture for parsing and sorting; LocateProductForm, CompareDimDataForm.
        public static CultureInfo EnUsCultureInfo = new CultureInfo("en-US");
        // Current product group, entries "sku§|§name", saved in data\current group.txt; LocateProductForm.
        public static List<string> CurrentGroupProducts;
        // DIM install list, entries "sku§|§name"; LocateProductForm adds, FormDimInstallList shows.
        public static List<string> DIMInstallList;
        // Install manager (DIM) executable, the line DimExecutablePath=<exe> in settings\pms.ini; empty hides "Copy and Start DIM" (FormDimInstallList).
        public static string DimExecutablePath => settingsStore.TryGetValue("DimExecutablePath", out string path) ? path : null;
        // Folder of the three DIM CSV exports; CompareDimDataForm.
        public static string PathData => ApplicationPath + "\\data";
        // Picture shown when a product has no thumbnail; LocateProductForm.
        public static string NotFoundImagePath => ApplicationPath + "\\img\\thumbnail_missing.jpg";
        // Processes found by name in LocateProductForm.CheckIfProgramIsRunning.
        public static Process[] RunningProcesses;

        // Sub-folders of a product folder <ProductDataFolder>\<sku>\: product page data and promo pictures,
        // library page, read-me PDF; DownloadProductDataForm, GetRenrovanLibraryPageData, GetRenrovanReadMePage, FormMain (read-me button).
        public static string ProductDataDownloadFolder = "pd";
        public static string ProductLibraryPageName = "ld";
        public static string ReadMePdfFolder = "readme";
        // Download list split into [i][0] = sku, [i][1] = name when a List-mode download starts; DownloadProductDataForm.
        public static string[][] DownloadListArray;
        // All loaded products [i][0] = sku, [i][1] = name and their count, for the "all products" download;
        // filled by UpdateProductData.UpdateBaseProductsFile, read by DownloadProductDataForm.
        public static string[][] BaseProductsArray;
        public static int BaseProductsCount;
        // Incomplete-data count when the download dialog opened; DownloadProductDataForm.
        public static int ProductsToUpdate;
        // Shows each parsed product-page field in a message box; DownloadProductDataForm.
        public static bool DebugMode = false;
        // Text shown by the download dialog's hidden test button; DownloadProductDataForm.
        public static string TestText = "";

        // Login e-mail and password as sent in the login POST (URL-encoded); set and read by LoginForm.
        public static string email;
        public static string password;
        // Set by Ctrl+click on Load Saved History: the missing-data list is rebuilt after the next download; FormMain (FormMain.History.cs).
        public static bool PruneHistoryLogOnNextLoad;
        // Rows of the loaded history counted by LoadSavedHistory (FormMain.History.cs), and the text it shows when there are none.
        public static int HistoryListCount;
        public static string HistoryListCSV = "No saved history. Use Get History to download your purchase history.";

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
        // Flag set by the forced product-data update button (FormMain button4_Click_1).
        public static bool ProductDataUpdateForced;
        // State of checkBoxEditLibraryPageCssMode (FormMain).
        public static bool EditLibraryPageCssMode;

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
