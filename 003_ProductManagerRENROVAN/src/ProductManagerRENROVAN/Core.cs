namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Patterns of the search box (FormMain.btnSearch_Click).
    /// </summary>
    public static class Core
    {
        public static class RENROVANRegex
        {
            // A SKU list: digits and commas only; in a name search such a word is matched from the start of a word.
            public const string MatchSkuList = @"^[0-9,]+$";
            // An order date: yyyy, yyyy-mm or yyyy-mm-dd.
            public const string MatchOrderDate = @"^\d{4}(-\d{1,2}(-\d{1,2})?)?$";
        }
    }
}
