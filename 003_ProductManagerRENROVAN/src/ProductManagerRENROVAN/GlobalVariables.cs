using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    public static class GlobalVariables
    {
        // Product ids (folder names) checked in the main list to copy; set by FormMain (FormMain.ToolsAndOptions.cs), read by FormCopySelectedProductFolders.
        public static List<string> OpenProductFolderIds;

        // Folder the snapshots are made under (the program folder); FormMain (FormMain.ToolsAndOptions.cs) refuses a snapshot while it is empty.
        public static string MainApplicationPathAndRootFilesPath => AppSettings.ApplicationPath;
        // History folder of the .his/.prv/.old snapshots (001 cleans the same folder); FormMain (FormMain.ToolsAndOptions.cs), FormReadHistory.
        public static string HistoryFolderPath => AppSettings.ApplicationPath + "\\his";
        // Backup folder of the snapshots and the daily data-file copy, "Not Set" = no backup; FormMain (FormMain.ToolsAndOptions.cs).
        public static string DataFileBackupPath => AppSettings.PathBackupFolder;
        // The product data file (the SQLite database data\main.db) copied to the backup folder; FormMain (FormMain.ToolsAndOptions.cs).
        public static string ProductDataFileName = "main.db";
        public static string ProductDataFileNamePathFull => AppSettings.ApplicationPath + "\\data\\" + ProductDataFileName;
        // Products whose install files FormCopyInstallFiles copies (the download list); FormMain (FormMain.ToolsAndOptions.cs) checks it is not empty.
        public static List<string> ProductsFullPathList => UpdateProductData.strArrayListProductsToDownload;
        // Product data root, one folder per SKU; FormMain (FormMain.ToolsAndOptions.cs) opens <it>\<sku> in the file manager.
        public static string RootFilesProductsPath => AppSettings.ProductDataFolder;
    }
}
