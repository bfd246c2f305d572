namespace ProductManagerRENROVAN
{
    // view modes and the store product address used by FormMain.SelectProduct (FormMain.ProductSelection.cs)
    public static class AppStrings
    {
        public const string LibraryPageViewMode = "libraryPage";
        public const string ImagesViewMode = "promoPictures";
        public const string ProductPageViewMode = "productPage";
        // FormMain.RecentStoreUsed after a product was picked from the thumbnail browser
        public const string OnTopWindowMode = "onTop";
        public static string ProductUrlPrefix => AppSettings.StoreBaseUrl + "/catalog/product/view/id/";
    }
}
