/*
 * Keeps the program's shared state in static fields and sets up its folders and settings file.
 * init_files creates the working folders and writes a default settings file if there is none.
 * Load_from_settings_file reads key=value lines into string fields, and Set_to_settings_file
 * rewrites one value in place. init_files or Create_settings_file must have produced the file
 * before either of those runs, or reading it throws FileNotFoundException. The paths are built
 * once from AppSettings.ApplicationPath when the class is first used, and every member is static,
 * so all callers share one copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ProductManagerRENROVAN;

public static class Legacy
{
    /// <summary>
    /// These fields have no initializer, so strings, lists and arrays start null, bools false and
    /// numbers zero until other code assigns them. In this class only the setting strings are
    /// assigned, by Load_from_settings_file.
    /// </summary>
    public static string CurrentStatus;
    public static bool IsRunning;
    /// <summary>
    /// Each setting string holds the raw text after '=' in its line, for example "True|False" from
    /// a freshly created file, not a parsed bool.
    /// </summary>
    public static string ProductsGrab;
    public static string LocationsGrab;
    public static string NetworkPathLocateProduct;
    public static List<string> ProductDataList;
    public static string[][] ProductTable;
    public static List<string> ProductUrlList;
    public static string FifthSetting;
    public static string LogOutBrowserOnExit;
    public static int ProductCounter;
    public static int ParsedCounter;
    public static bool BlockIframeVideos;
    public static bool SkipDuplicateProducts;
    public static decimal PriceFactor;
    public static string[][] ProductRows;
    public static string[][] AttributeRows;
    public static string[][] LocationRows;
    public static string[][] ImageRows;
    public static string[][] CategoryRows;
    public static string[][] VariantRows;
    public static List<string> CategoryList;
    public static List<string> AttributeList;
    public static List<string> LocationList;
    public static List<string> ImageUrlList;
    public static List<string> ProductSkuList;
    public static List<string> ExistingSkuList;
    public static Process[] BrowserProcesses;
    public static KeyValuePair<string, List<string>> CurrentProductEntry;
    public static List<string> LogLines;
    public static List<string> WebProductList;
    public static List<string> SecondaryWebProductList;
    public static string[][] DifferenceRows;
    public static string AttributesGrab;
    public static string FourthSetting;
    public static List<string> DownloadQueue;
    public static List<string> PendingUrls;
    public static bool IsLoggedIn;
    public static bool LoginChecked;
    public static bool LoginFailed;
    public static bool AbortRequested;
    public static bool IsPaused;
    public static string LastError;
    public static bool SettingsLoaded;
    public static string[][] ComparisonRows;
    public static bool HasChanges;
    public static string SelectedCategory;
    public static string SelectedProduct;

    /// <summary>
    /// The folders are created before the settings file is checked. SettingsFilePath lies under
    /// LocationsFolderFileServerPath, and StreamWriter would throw DirectoryNotFoundException if
    /// that folder did not exist yet.
    /// </summary>
    public static void init_files()
    {
        if (!Directory.Exists( NetworkDbPath ))
        {
            Directory.CreateDirectory( NetworkDbPath );
        }
        if (!Directory.Exists( LocalIntelliSettingsFilePath ))
        {
            Directory.CreateDirectory( LocalIntelliSettingsFilePath );
        }
        if (!Directory.Exists( NetwPath ))
        {
            Directory.CreateDirectory( NetwPath );
        }
        if (!Directory.Exists( LocationsFolderFileServerPath ))
        {
            Directory.CreateDirectory( LocationsFolderFileServerPath );
        }

        // An existing settings file is left as it is, so values saved earlier survive a restart.
        if (!File.Exists( SettingsFilePath ))
        {
            Create_settings_file();
        }
    }

    public static void Create_settings_file()
    {
        // StreamWriter opened on a path overwrites any existing file. Called directly, this
        // therefore resets every setting to these defaults.
        using (System.IO.StreamWriter file = new System.IO.StreamWriter( SettingsFilePath ))
        {
            file.WriteLine( "ProductsGrab=True|False" );
            file.WriteLine( "LocationsGrab=True|False" );
            file.WriteLine( "AttributesGrab=True|False" );
            file.WriteLine( StringTable.FourthSettingLine );
            file.WriteLine( StringTable.FifthSettingLine );
            file.WriteLine( "LogOutBrowserOnExit=False" );
        }
    }

    /// <summary>
    /// Change one line in the file where identifier is found, then change tha data.
    /// </summary>
    /// <param name="identifier"></param>
    /// <param name="data"></param>
    public static void Set_to_settings_file(string identifier, string data)
    {
        // The file must already exist, as for Load_from_settings_file.
        var contents = File.ReadAllText( SettingsFilePath );

        // The identifier goes into the pattern unescaped, so regex characters in it change the
        // match. The value runs to the end of its line; the line break stays, so the next line
        // and the last line of the file are kept and changed alike.
        var pattern = identifier + @"=[^\r\n]*";
        // Regex.Replace changes every match in the file, not only the first. For example,
        // ("ProductsGrab", "True") turns "ProductsGrab=True|False" into "ProductsGrab=True". If
        // the identifier is not found, no line is added and the text is written back unchanged.
        contents = Regex.Replace(contents, pattern, identifier + "=" + data);

        File.WriteAllText( SettingsFilePath , contents);
    }

    /// <summary>
    /// Load settings from ini file
    /// </summary>
    public static void Load_from_settings_file()
    {
        string[] arrLine = File.ReadAllLines( SettingsFilePath );
        foreach (string line in arrLine)
        {
            // Only the text between the first and second '=' is kept as the value. A line naming a
            // known key with no '=' makes split[1] throw IndexOutOfRangeException.
            string[] split = line.Split( '=' );
            var identifier = split[0];
            switch (identifier)
            {
                case "ProductsGrab":
                    ProductsGrab = split[1];
                    break;
                case "LocationsGrab":
                    LocationsGrab = split[1];
                    break;
                case "AttributesGrab":
                    AttributesGrab = split[1];
                    break;
                case "LogOutBrowserOnExit":
                    LogOutBrowserOnExit = split[1];
                    break;
                default:
                    // Keys not matched above are compared with the two keys from StringTable.
                    // Anything else, including an empty line whose identifier is "", is skipped.
                    if (identifier == StringTable.FourthSettingKey)
                        FourthSetting = split[1];
                    else if (identifier == StringTable.FifthSettingKey)
                        FifthSetting = split[1];
                    break;
            }
        }
    }

    public static void Init_temp_folder()
    {
        // The text of common.js, without a trailing line break, becomes the base path. If the file
        // is missing, this throws FileNotFoundException before any folder is created.
        TempConfigurationPath = System.IO.File.ReadAllText( AppStartUpPath + @"\Netw\common.js" ).TrimEnd( '\r', '\n' );
        // The base path read from common.js is prefixed to the temp folder, so the folder lands
        // wherever that file points rather than under AppStartUpPath.
        if (!Directory.Exists( TempConfigurationPath + @"\\Netw\temp" ))
        {
            Directory.CreateDirectory( TempConfigurationPath + @"\\Netw\temp" );
        }
    }

    public static string UserName = "";
    public static string UserEmail = "";

    #region Hopefully use files path of our .exe to keep all files in the same folder of the program
    /// <summary>
    /// As a property this is evaluated on each access. The path fields below read it only once,
    /// when the class is initialized.
    /// </summary>
    public static string AppStartUpPath => AppSettings.ApplicationPath;
    /// <summary>
    /// Static field initializers run in the order written. SettingsFilePath and
    /// LocationHandlerFilePath depend on fields declared above them. Moving them earlier would
    /// concatenate a null, leaving, for example, just "\\settings.ini".
    /// </summary>
    public static string NetworkDbPath = AppStartUpPath + @"\settings\db";
    public static string LocalIntelliSettingsFilePath = AppStartUpPath + @"\settings\settings.ini";
    public static string NetwPath = AppStartUpPath + @"\db";
    public static string LocationsFolderFileServerPath = AppStartUpPath + "\\db\\locations\\";
    public static string SettingsFilePath = LocationsFolderFileServerPath + "\\settings.ini";
    public static string DimPath = AppStartUpPath + "\\dim";
    #endregion

    public static string TempConfigurationPath = "";

    public static int BuiltJsonRows = 0;
    public static int IncompleteJsonBuilds = 0;
    public static int ProductsWithIncompleteData = 0;
    public static int DownloadPageState = 0;

    // Max thread and active donwloads to allow us to more effective donwload.
    public static int MaxThreads = 10;

    public static string ProductSkuListString = "";

    /// <summary>
    /// One container is shared by every caller, so cookies set by one request are sent with later
    /// requests that use it.
    /// </summary>
    public static CookieContainer SessionCookieContainer = new CookieContainer();

    public static string BaseAddress = StringTable.BaseAddress;
    public static string LoginControls = @"Login_control|LoginBtn_input";
    public static string LoginScript = StringTable.LoginScript;

    /// <summary>
    /// Swedish culture formats numbers with a comma as decimal separator, so 12.5m becomes "12,5"
    /// when formatted or parsed with it.
    /// </summary>
    public static System.Globalization.CultureInfo CatalogCulture = new System.Globalization.CultureInfo("sv-SE");

    public static string ScriptsPath = AppStartUpPath + StringTable.ScriptsFolder;
    public static string QToolDefaultConfiguration = StringTable.QToolDefaultConfiguration;
    public static bool FirstRun = true;
    public static string TrafficInformation = StringTable.TrafficInformation;
    public static string ChannelInformation = StringTable.ChannelInformation;

    public static string LocationHandlerPath = AppStartUpPath + StringTable.LocationHandlerFolder;
    public static string LocationHandlerFileName = StringTable.LocationHandlerFileName;
    /// <summary>
    /// Built once from the folder, separator and file name. Reassigning LocationHandlerPath or
    /// LocationHandlerFileName later does not update this value.
    /// </summary>
    public static string LocationHandlerFilePath = LocationHandlerPath + StringTable.PathSeparator + LocationHandlerFileName;

    public static string EncryptionKey = "<encryption-key>";
    public static string PercentSign = "%";
    public static string Slash = "/";
    public static string ScriptHeader = "";
    public static string ScriptBody = "";
    public static string ScriptFooter = "";
    public static string ScriptParameters = "";
    public static string ScriptResult = "";
    public static string ScriptError = "";
    public static string ScriptName = "";
    public static string ScriptPath = "";
    public static string ScriptOutput = "";
    public static string ParseMode = "parseRaw";

    /// <summary>
    /// Unlike the path fields, this is a property and is rebuilt from AppStartUpPath on every read.
    /// </summary>
    public static string LibraryPageCssPath => AppStartUpPath + "\\misc\\css\\library_page_mod.css";
}
