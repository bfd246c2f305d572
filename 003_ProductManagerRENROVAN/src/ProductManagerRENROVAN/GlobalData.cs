namespace ProductManagerRENROVAN
{
    public static class GlobalData
    {
        // Library fields of the product being processed, cleared per product before its SQL library data is cleared; FormManageProductData (Delete, "Clear SQL Data").
        public static string LibraryArtists;
        public static string LibraryDescription;
        public static string LibraryImageUrl;
    }
}
