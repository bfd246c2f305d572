namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Column numbers of a loaded product row (Legacy.ProductTable) that FormMain.SortAllItems copies into the listed rows.
    /// </summary>
    public static class Ddata
    {
        public static class ProductData
        {
            public enum DataColumns
            {
                Sku = 0,
                ProductName = 1,
                OrderDate = 2,
                OrderNumber = 3,
                Creator = 4,
                ProductFolder = 5,
                SaleDate = 6
            }
        }
    }
}
