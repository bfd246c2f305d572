namespace ProductManagerRENROVAN
{
    public static partial class AppSettings
    {
        // Sub-folders of a product folder <ProductDataFolder>\<sku>\: product page data and promo pictures,
        // library page, read-me PDF; DownloadProductDataForm, GetRenrovanLibraryPageData, GetRenrovanReadMePage, FormMain (read-me button).
        public static string ProductDataDownloadFolder = "pd";
        public static string ProductLibraryPageName = "ld";
        public static string ReadMePdfFolder = "readme";
        // Download list split into [i][0] = sku, [i][1] = name when a List-mode download starts; DownloadProductDataForm.
        public static string[][] string2DimArray;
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
    }
}
