namespace ProductManagerRENROVAN
{
    /// <summary>
    /// What History writes into and reads from the .his snapshots: the AES keys are 001's
    /// (CleanHistoryFiles.AppSettings), so that 001 cleans the files that 003 writes; the rows are
    /// the loaded product rows (Legacy.ProductTable, the ten history fields a row).
    /// </summary>
    class EncryptDecryptGlobalKeys
    {
        public static string SaltPrefix => CleanHistoryFiles.AppSettings.SaltPrefix;
        public static string SaltSuffix => CleanHistoryFiles.AppSettings.SaltSuffix;
        public static string EncryptionPassPhrase => CleanHistoryFiles.AppSettings.PasswordAes;
        // Fields per row, the "NumberOfFields=" header: History writes ten quoted fields a row.
        public const int NumberOfKeys = 10;
        public static string[][] pvArray => Legacy.ProductTable;
    }
}
