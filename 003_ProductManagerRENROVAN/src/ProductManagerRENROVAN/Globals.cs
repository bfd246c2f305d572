using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    public static class Globals
    {
        // Products with an empty column 2..6, each row as "\"f0\",\"f1\",...,\"f6\""; filled by CheckForMissingDataFields.HasMissingData, listed by FormListProductDataFields.
        public static List<string> productsWithMissingData;

        // Rows of the first his\*.his history file as History.ReadHistoryItems returns them; set and read by RestoreDatabase (RestoreData.cs).
        public static string[][] gBackupName;
        // Copy of those rows kept as the backup data (Restore Database from History, FormManageProductData); written by RestoreDatabase.RestoreDatabaseDatasFromBup.
        public static string[][] gBackupData;

        // SKUs that have a thumb.jpg; refilled by each run of FormBrowseProductThumbnails
        public static List<string> ThumbsToShow;
        // library-page sub-folder of a product folder (ld.onc|ld.ori|ld.hnc|ld.htm, dazl-NN.*);
        // read by OffLineMode, FormBrowseProductThumbnails, LoadRenrovanLibraryPageData
        public const string PageSubfolder = "ld";
        // product-page sub-folder with its separator (pd.xnc|pd.xml, renrovan-NN.*); read by OffLineMode
        public const string DataSubfolder = "pd\\";
        // the same product-page sub-folder without separator; read by FormBrowseProductThumbnails
        public const string DataSubfolderName = "pd";
    }
}
