namespace ProductManagerRENROVAN
{
    public static partial class StringTable
    {
        // Values of ProgramState.Action for a full-history and a complete-library run; FormMain.GetHistoryData (forminfojsonlist.cs).
        public const string ActionFullHistory = "ActionFullHistory";
        public const string ActionCompleteLibrary = "ActionCompleteLibrary";
        // Separator of id and name in the row shown when GetHistoryData fails; FormMain.GetHistoryData.
        public const string IdNameSeparator = ",";
        // Six-digit SKU of a history row (product id with leading zeros); FormMain.GetHistoryData.
        public const string ProductIdFormat = "{0:000000}";
        // Columns 2 (order date), 3 (order number) and 4 of a history row before its product data is downloaded (empty = missing); FormMain.GetHistoryData.
        public const string HistoryColumn2Default = "";
        public const string HistoryColumn3Default = "";
        public const string HistoryColumn4Default = "";
    }
}
