namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Texts of the search box, the product list and the status bar (FormMain.ProductList.cs, FormMain.SearchBox.cs).
    /// </summary>
    public static class I18N
    {
        public static class strings
        {
            public const string SkuListExpected = "Please enter one SKU number or several separated by commas.";
            public const string DateFormatExpected = "Please enter a date of 4 to 10 characters.";
            public const string DateFormatYYYYMMDD = "Please enter the date as YYYY, YYYY-MM or YYYY-MM-DD.";
            public const string Searching = "Searching...";
            public const string MsgProductDataNotComplete = "Some products are missing product data, so they cannot be searched by order date or order number.";
            // The one regex metacharacter that the search escapes beside the others, and its escaped form.
            public const string RegexSpecialChar = "?";
            public const string RegexSpecialCharEscaped = @"\?";
            public const string ErrorAddingRecord = "Error adding record: ";
            // Value of FormMain.RecentStoreUsed once the list is rebuilt (as the list click sets it).
            public const string LoadPage = "normal";
            public const string NoItemsFound = "No items found.";
            // Status bar prefixes.
            public const string ProductsTotal = "Total: ";
            public const string ActiveFilters = "Active: ";
            public const string HiddenProducts = "Hidden: ";
            public const string ProductsListed = "Listed: ";
            public const string TotalOfProductsWithIncompleteData = "Incomplete data: ";
        }
    }
}
