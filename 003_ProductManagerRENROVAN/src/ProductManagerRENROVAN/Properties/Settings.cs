namespace ProductManagerRENROVAN.Properties
{
    internal sealed class Settings
    {
        // Saved product data (library pages, product page data) is stored encrypted (ld.onc, ld.hnc, pd.onc, pd.xnc)
        // or plain (ld.ori, ld.htm, pd.xml); the library-page classes, DownloadProductDataForm, FormMain.OffLineMode, RestoreData.
        public bool dbUseEncryption { get; set; } = true;
        // Text after the SKU in the AES salt (salt = padded sku + it); same readers.
        public string dbUseEncryptionSkuSuffix { get; set; } = "dbUseEncryptionSkuSuffix";
        // AES pass phrase of the saved product data (= Legacy.EncryptionKey); same readers.
        public string dbUseEncryptionUserVariableInput { get; set; } = Legacy.EncryptionKey;
        // Replaces every <script> and <style> block of a converted library page; GetRenrovanLibraryPageData, SaveRenrovanLibraryPageConvertedHtml, LoadRenrovanLibraryPageData.
        public string htmlCleanupReplacement { get; set; } = "";

        // The one instance of the program's settings (Settings.Default.X); read by the library-page classes, DownloadProductDataForm, FormMain.OffLineMode and others.
        private static readonly Settings defaultInstance = new Settings();
        public static Settings Default
        {
            get { return defaultInstance; }
        }
    }
}
