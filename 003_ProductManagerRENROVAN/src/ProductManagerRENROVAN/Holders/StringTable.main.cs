namespace ProductManagerRENROVAN
{
    public static partial class StringTable
    {
        // Keys and default lines of the 4th and 5th settings in Legacy's settings.ini (Legacy.FourthSetting/FifthSetting); read by Legacy.
        public static readonly string FourthSettingKey = "FourthSetting";
        public static readonly string FourthSettingLine = FourthSettingKey + "=";
        public static readonly string FifthSettingKey = "FifthSetting";
        public static readonly string FifthSettingLine = FifthSettingKey + "=";
        // Legacy.BaseAddress: the store's base address.
        public static string BaseAddress => AppSettings.StoreBaseUrl;
        // Legacy's script, configuration and location-handler texts; the code gives no value, so they are empty.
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
