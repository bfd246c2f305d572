namespace ProductManagerRENROVAN
{
    /// <summary>
    /// State of the last purchase-history import (FormMain.GetHistoryData) and the width of a product row.
    /// </summary>
    public static class Configuration
    {
        // Number of products read from the history page (after hidden and duplicate ones are left out).
        public static int Count;
        // Number of products in the history page before filtering; shown as the total in the status bar.
        public static int ProductCountTotal;
        // Number of hidden products left out of the list; shown in the status bar.
        public static int HiddenProductCount;
        // Id and name of each imported product, kept before later edits of Legacy.ProductTable.
        public static string[][] OriginalLineArray;
        // Fields in a product row of Legacy.ProductTable and FormMain.ProductList (the ten fields of a .his row).
        public const int ColumnCount = 10;
    }
}
