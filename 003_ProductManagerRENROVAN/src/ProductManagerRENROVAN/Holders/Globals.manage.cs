namespace ProductManagerRENROVAN
{
    public static partial class Globals
    {
        // Rows of the first his\*.his history file as History.ReadHistoryItems returns them; set and read by RestoreDatabase (Restore_Int.cs).
        public static string[][] gBackupName;
        // Copy of those rows kept as the backup data (Restore Database from History, FormManageProductData); written by RestoreDatabase.RestoreDatabaseDatasFromBup.
        public static string[][] gBackupData;
    }
}
