namespace ProductManagerRENROVAN
{
    // Read as Ch in FormMain.Search (FormMain.SearchAndPages.cs); each constant's value is its own name.
    public static class Class_Helper
    {
        // SKU left out of the SKU-list search.
        public const string ExcludedSku = "ExcludedSku";
        // Column 4 value whose rows are left out of the SKU-list search.
        public const string ExcludedStatus = "ExcludedStatus";
        // Two-character SKU ending left out of the SKU-list search.
        public const string ExcludedSkuSuffix = "ExcludedSkuSuffix";
        // Value of FormMain.RecentStoreUsed after a search.
        public const string SearchResultCaption = "SearchResultCaption";
    }
}
