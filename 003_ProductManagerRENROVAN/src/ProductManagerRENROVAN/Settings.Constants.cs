namespace ProductManagerRENROVAN
{
    // Browser pages, view modes, login-page element ids and window-position file of the main
    // window; read by FormMain (FormMain.BrowserView.cs). Store addresses are built on AppSettings.StoreBaseUrl.
    public static class Settings
    {
        // what DisplayDataInBrowser is handed when there is no internet data, and the page it shows instead
        public const string noInternetDataMsg = "noInternetData";
        public const string noInternetMsg = "<h3>No internet connection.</h3>";
        // offline view modes handed to OffLineMode
        public const string imagesOfflineMode = "promoPictures";
        public const string offLineMode = "productPage";
        public const string libraryPage = "libraryPage";
        // Names of the radio buttons of groupBoxOfflineMode
        public const string innerGroupImages = "radioButtonShowImages";
        public const string innerGroupProductInfo = "radioButtonShowProductPageInfo";
        public const string innerGroupLibraryInfo = "radioButtonShowLibraryPageInfo";
        // store product page (+ id without leading zeros), library page (+ sku), order page (+ order number),
        // read-me docs page (+ id + UpdateIndexPageName), logout page
        public static string FrontUrl => AppSettings.StoreBaseUrl + "/catalog/product/view/id/";
        public static string LibUrl => AppSettings.StoreBaseUrl + "/downloader/customer/files#prod_";
        public static string DownloadUrl => AppSettings.StoreBaseUrl + "/sales/order/view/order_id/";
        public static string DocsUrl => AppSettings.StoreBaseUrl + "/doku.php/public/read_me/index/";
        public const string UpdateIndexPageName = "/start";
        public static string LogOutUrl => AppSettings.StoreBaseUrl + "/customer/account/logout/";
        // value of FormMain.RecentStoreUsed that makes the view buttons do nothing
        public const string UnregisteredMode = "unregistered";
        // caption of the "Logon cancelled." box
        public const string logonTitle = "Logon";
        // element ids of the store's login page, filled in by the order-page auto login, and the member clicked
        public const string btnLoginName = "send2";
        public const string clickStr = "click";
        public const string txtEmailName = "email";
        public const string txtPasswordName = "pass";
        // Legacy.LogOutBrowserOnExit value that logs the browser out when the window closes
        public const string AutoMode = "True";
        // main window position file (under the program folder) and its four line prefixes
        public const string windowPositionFile = "\\settings\\fmp.ini";
        public const string StartX = "MainPosX=";
        public const string StartY = "MainPosY=";
        public const string StartWidth = "MainWidth=";
        public const string StartHeight = "MainHeight=";
    }
}
