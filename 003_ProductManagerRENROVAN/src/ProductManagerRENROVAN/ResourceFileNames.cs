namespace ProductManagerRENROVAN
{
    // offline view modes that FormMain.ProductList.cs hands to FormMain.OffLineMode
    public static class ResourceFileNames
    {
        public const string ProductInfo = "productPage";
        public const string MainImage = "promoPictures";
        public const string LibraryPage = "libraryPage";
    }
}
