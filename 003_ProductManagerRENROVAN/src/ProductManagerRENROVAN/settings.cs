namespace ProductManagerRENROVAN
{
    /// <summary>
    /// State of the product data update in UpdateProductData (its only user).
    /// </summary>
    static class settings
    {
        public static string[][] NewProducts;        // products new to the product table, [i][0] = sku, [i][1] = name
        public static string[][] PendingProducts;    // new products still to be handled, [i][0] = sku, [i][1] = name
        public static int PendingProductCount;       // count of NewProducts when PendingProducts was set
        public static bool NewProductsHandled;       // the pending products have been handled
        public static bool PageDataUpdated;          // library page data changed since the last update (settings\pdu.ini)
        public static bool LibraryDataFetched;       // the product table was updated from library data in this run
        public static bool ProductScan;              // a product scan is running
    }
}
