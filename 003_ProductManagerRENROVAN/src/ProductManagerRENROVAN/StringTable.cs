namespace ProductManagerRENROVAN
{
    public static class StringTable
    {
        // Values of ProgramState.Action for a full-history and a complete-library run; FormMain.GetHistoryData (FormMain.HistoryParsing.cs).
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

        // Keys and default lines of the 4th and 5th settings in Legacy's settings.ini (Legacy.FourthSetting/FifthSetting); read by Legacy.
        public static readonly string FourthSettingKey = "FourthSetting";
        public static readonly string FourthSettingLine = FourthSettingKey + "=";
        public static readonly string FifthSettingKey = "FifthSetting";
        public static readonly string FifthSettingLine = FifthSettingKey + "=";
        // Legacy.BaseAddress: the store's base address.
        public static string BaseAddress => AppSettings.StoreBaseUrl;
        // Legacy's script, configuration and location-handler texts, all empty.
        public static readonly string LoginScript = "";
        public static readonly string ScriptsFolder = "";
        public static readonly string QToolDefaultConfiguration = "";
        public static readonly string TrafficInformation = "";
        public static readonly string ChannelInformation = "";
        public static readonly string LocationHandlerFolder = "";
        public static readonly string LocationHandlerFileName = "";
        // Folder separator in Legacy.LocationHandlerFilePath.
        public static readonly string PathSeparator = "\\";
    }
}
