namespace ProductManagerRENROVAN
{
    // promo pictures opened by Ctrl+Enter in the product list (FormMain.ProductSelection.cs):
    // <product data root>\<sku>\pd\renrovan-0N.jpg|jpeg|png
    public static class Utilities
    {
        public static string LibraryDataPath => AppSettings.ProductDataFolder;
        public const string PromoImagesFolder = "pd";
    }
}
