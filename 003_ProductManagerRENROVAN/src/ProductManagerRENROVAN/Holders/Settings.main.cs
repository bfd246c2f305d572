namespace ProductManagerRENROVAN.Properties
{
    internal sealed partial class Settings
    {
        // The one instance of the program's settings (Settings.Default.X); read by GetRenrovanLibraryPageData, GetRenrovanReadMePage.
        private static readonly Settings defaultInstance = new Settings();
        public static Settings Default
        {
            get { return defaultInstance; }
        }
    }
}
