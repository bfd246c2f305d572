using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    public static partial class AppSettings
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
    }
}
