/*
 * The main window of the product manager restores its saved bounds when it is built, then prepares
 * everything during Load. Load runs the startup tasks and sets the title, and it exits if the
 * subscription has ended. It then loads the settings, fills the settings tab from them and makes
 * sure the jtro.ini and pdu.ini files exist before reading them. Last it loads the HTML template
 * and sets up the list and the browser. Shown runs after Load, so the optional update check, the
 * data-folder check and the search-box focus all see the settings Load applied. The public static
 * fields are shared state that other classes can read and set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ProductManagerRENROVAN;

namespace ProductManagerRENROVAN;

public partial class FormMain : Form
{
    #region variables
    /// <summary>
    /// WinINet entry point that sets an Internet option on a handle. The length argument gives the
    /// size of the buffer that lpBuffer points to.
    /// </summary>
    [DllImport("wininet.dll", SetLastError = true)]
    private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);
    /// <summary>
    /// WinINet's value for the end-browser-session option. This option is passed with a null handle
    /// and no buffer.
    /// </summary>
    private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
    /// <summary>
    /// User32 call that brings the window with the given handle to the foreground; the handle field
    /// below holds a window handle for it.
    /// </summary>
    [DllImport("User32.dll")]
    private static extern bool SetForegroundWindow(IntPtr handle);
    private IntPtr handle;
    /// <summary>
    /// Window title text; Load copies it into Text right after StartupTasks.Run, so it has to hold
    /// its final value by the time that call returns.
    /// </summary>
    public static string FormText;
    /// <summary>
    /// The program's title: message-box caption and start of the window title (FormText).
    /// </summary>
    public static string ApplicationTitle = "Product Manager for RENROVAN3D";
    /// <summary>
    /// Version in the window title; UpdatesForm compares its number (after the "v") with the
    /// version in the update server's updates.html.
    /// </summary>
    public static string ApplicationVersion = "v100";
    /// <summary>
    /// Suffix of a registered window title (empty: a release, not a beta).
    /// </summary>
    public static string Beta = "";
    /// <summary>
    /// The fields from here on are public static. That means one value is shared by every FormMain
    /// instance and by any class that reads or sets it, rather than each window holding its own
    /// copy.
    /// </summary>
    public static bool ListLoaded;
    public static bool SearchActive;
    public static string SelectedSku;
    public static string SelectedProductId;
    private bool loggedIn;
    public static bool ProductDataChanged;
    private bool shutDownAfterSaveHistory;
    /// <summary>
    /// Two-dimensional string table, indexed by row and column, as opposed to the jagged
    /// ProductList below.
    /// </summary>
    private string[,] _jsonData;
    /// <summary>
    /// Jagged array: each entry is its own string array, so rows need not share a length.
    /// </summary>
    public static string[][] ProductList;
    private int countListFields;
    /// <summary>
    /// Static flag that any class can set; it is not tied to one window.
    /// </summary>
    public static bool CancelRequested;
    /// <summary>
    /// Pair of dates kept on the form so they can be compared across calls.
    /// </summary>
    private DateTime oldDate;
    private DateTime newDate;
    private string lastOrder;
    private string[][] tempArray;
    private bool _scrollBrowser;
    private bool _productPageDataSelected;
    private bool _selChang;
    private string html;
    private string orderPageSku;
    private bool _loggedOut;
    /// <summary>
    /// Static, so the list object is shared by all code that uses FormMain.CheckedSkus; it starts
    /// null until something assigns it.
    /// </summary>
    public static List<string> CheckedSkus;
    /// <summary>
    /// Tags checked in FormSearchTags; reset by buttonSearchTags_Click after the dialog.
    /// </summary>
    public static List<string> ProductTagListSelected;
    /// <summary>
    /// These fields start as empty strings, not null. Comparisons and concatenations on them work
    /// before anything assigns them.
    /// </summary>
    private string _libraryJsonData = "";
    private string textBoxSearchTextSave = "";
    private string _promoIdOld = "";
    private string _promoIdNew = "";
    /// <summary>
    /// Starts true, so this state counts as complete until something sets it to false.
    /// </summary>
    private bool offlinePicturesDone = true;
    #endregion
    #region controls
    /// <summary>
    /// Designer-managed container and control fields. They stay null until InitializeComponent runs
    /// in the constructor, so no code may touch them before that call.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.TextBox textBoxSearch;
    private System.Windows.Forms.GroupBox groupBoxSearch;
    private System.Windows.Forms.RadioButton radioButtonSearchSku;
    private System.Windows.Forms.RadioButton radioButtonSearchOrderDate;
    private System.Windows.Forms.RadioButton radioButtonSearchProductName;
    private System.Windows.Forms.Button buttonListAllItems;
    private System.Windows.Forms.Button buttonGetHistoryData;
    private System.Windows.Forms.SaveFileDialog saveFileDialogExportSelectedItems;
    private System.Windows.Forms.Button buttonLoadSavedHistory;
    private System.Windows.Forms.Button buttonBrowserViewDocsPage;
    private System.Windows.Forms.Button buttonBrowserViewOrderPage;
    private System.Windows.Forms.RadioButton radioButtonSearchOrderNumber;
    private System.Windows.Forms.WebBrowser webBrowserMain;
    private System.Windows.Forms.TabPage tabHistory;
    private System.Windows.Forms.ListView listViewProducts;
    private System.Windows.Forms.ColumnHeader colProductName;
    private System.Windows.Forms.ColumnHeader colOrderDate;
    private System.Windows.Forms.ColumnHeader colOrderNumber;
    private System.Windows.Forms.ColumnHeader colProductId;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.Label labelImagesize;
    private System.Windows.Forms.CheckBox checkBoxOffLineMode;
    private System.Windows.Forms.NumericUpDown numericUpDownImageSize;
    private System.Windows.Forms.CheckBox checkBoxImageResize;
    private System.Windows.Forms.GroupBox groupBoxOfflineMode;
    private System.Windows.Forms.RadioButton radioButtonShowProductPageInfo;
    private System.Windows.Forms.RadioButton radioButtonShowImages;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogProductDataFolder;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProductsTotal;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProductDataFolder;
    private System.Windows.Forms.StatusStrip statusStripMain;
    private System.Windows.Forms.Button buttonShowFirstPromoAll;
    private System.Windows.Forms.TabPage tabMisc;
    private System.Windows.Forms.Button buttonCheckLogin;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button buttonCheckSku;
    private System.Windows.Forms.RadioButton radioButtonShowLibraryPageInfo;
    private System.Windows.Forms.GroupBox groupBoxTest;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripWebBrowserMain;
    private System.Windows.Forms.ToolStripMenuItem backToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem forwardToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button buttonEditProductGroup;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogPathManifestFilesFolder;
    private System.Windows.Forms.CheckBox checkBoxStayOnTop;
    private System.Windows.Forms.Button buttonLocateProducts;
    private System.Windows.Forms.CheckBox checkBoxSingleCharMode;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton radioButtonSearchAnd;
    private System.Windows.Forms.RadioButton radioButtonSearchExactMatch;
    private System.Windows.Forms.TextBox textBoxUrl;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.ColumnHeader colDimReady;
    private System.Windows.Forms.ColumnHeader colLicenseType;
    private System.Windows.Forms.CheckBox checkBoxEditLibraryPageCssMode;
    private System.Windows.Forms.Button buttonExportSku;
    private System.Windows.Forms.GroupBox groupBoxWorkArounds;
    private System.Windows.Forms.Label labelJsonTotalRecordsOffset;
    private System.Windows.Forms.NumericUpDown numericUpDownJsonTotalRecordsOffset;
    private System.Windows.Forms.Label labelLibFile;
    private System.Windows.Forms.Button buttonTestSql;
    private System.Windows.Forms.Button buttonUpdateSqlKey;
    private System.Windows.Forms.GroupBox groupBoxSql;
    private System.Windows.Forms.Button buttonVacuumDatabase;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.ColumnHeader colBundle;
    private System.Windows.Forms.CheckBox checkBoxTestLibraryJsonData;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.Button buttonGetPromoSkuList;
    private System.Windows.Forms.RadioButton radioButtonSearchProductData;
    private System.Windows.Forms.CheckBox checkBoxTestProductPageDownload;
    private System.Windows.Forms.Button buttonOpenReadMePdf;
    private System.Windows.Forms.Button button6;
    private System.Windows.Forms.CheckBox checkBoxLogOut;
    private System.Windows.Forms.ToolStripMenuItem logOutRENROVAN3DToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.CheckBox checkBoxEnableProductDataCheck;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProductsHidden;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProductsIncompleteData;
    private System.Windows.Forms.Button button7;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProductsListed;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelActiveItems;
    private System.Windows.Forms.Button button8;
    private System.Windows.Forms.Button buttonSearchTags;
    private System.Windows.Forms.Button buttonCreateTable;
    private System.Windows.Forms.Button buttonCollectGarbage;
    private System.Windows.Forms.Button buttonClearIeCache;
    private System.Windows.Forms.TabPage tabSettings;
    private System.Windows.Forms.Button buttonSetProductDataFolder;
    private System.Windows.Forms.Label labelProductDataFolder;
    private System.Windows.Forms.Button buttonSetBrowserCompatibility;
    private System.Windows.Forms.CheckBox checkBoxCheckForUpdatesOnProgramStart;
    private System.Windows.Forms.Button buttonSetBackupFolder;
    private System.Windows.Forms.GroupBox groupBoxBackup;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogSetBackupFolder;
    private System.Windows.Forms.Label labelBackupFolder;
    private System.Windows.Forms.GroupBox groupBoxDim;
    private System.Windows.Forms.GroupBox groupBoxDefaultDataSource;
    private System.Windows.Forms.RadioButton radioButtonDataSourceDatabase;
    private System.Windows.Forms.RadioButton radioButtonDataSourceManifestFiles;
    private System.Windows.Forms.Button buttonImportManifestFiles;
    private System.Windows.Forms.Button buttonSetPathManifestFilesFolder;
    private System.Windows.Forms.Label labelPathManifestFilesFolder;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogSetPathManifestFilesFolder;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem downloadProductDataToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem manageProductDataToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem createHistorySnapshotToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem dIMInstallListToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem dIMDataCompareToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem dIMCSVConvertToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openDeletedFolderToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem manageHiddenProductsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copySelectedProductFoldersToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem reportBugsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem onlineHelpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem hiddenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyInstallFilesToolStripMenuItem;
    private System.Windows.Forms.MenuStrip menuStripMain;
    private System.Windows.Forms.ToolStripMenuItem donateToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem uRLListManagerToolStripMenuItem;
    private System.Windows.Forms.Button buttonClearSearchBox;
    private System.Windows.Forms.ToolStripMenuItem statusPageToolStripMenuItem;
    private System.Windows.Forms.CheckBox checkBoxBlockVideos;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripListViewMain;
    private System.Windows.Forms.ToolStripMenuItem locateInRENROVANStudioToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addSelectedProductToGroupToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addCheckedProductsToGroupToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem checkAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem uncheckAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem addCheckedProductsToDownloadListToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearDownloadListToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem addToManageProductDataListToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearManageProductDataListToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem manageDataForCheckedProductsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editTagsAndCommentsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addCheckedProductsToHiddenProductsListToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openProductFolderInExplorerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteProductFolderToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem createSKUListForCheckedProductsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearSKUListToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripMenuItem copyProductURLToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addCheckedProductsToUrlListToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearUrlListToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addProductToManageProductDataListToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addProductToDownloadListToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem addProductToSKUListToolStripMenuItem;
    private System.Windows.Forms.Button buttonTestForm;
    private System.Windows.Forms.Label labelNetworkMode;
    private System.Windows.Forms.Label labelNetworkFile;
    #endregion
    #region Form methods and event handlers

    public FormMain()
    {
        // Must come first: it creates the controls. Because it runs before the restore below, the
        // saved location and size are assigned after anything it sets and take precedence.
        InitializeComponent();
        // The saved bounds are used only when the window-position file exists under the
        // application folder. Otherwise the window is centred.
        if (File.Exists(AppSettings.ApplicationPath + ProductManagerRENROVAN.Settings.windowPositionFile))
        {
            // The array is read as x, y, width, height and needs at least four entries. For
            // example {100, 50, 1200, 800} puts the top-left corner at (100, 50) and makes the
            // window 1200 by 800 pixels.
            int[] sizeAndPosition = GetSizeAndPosition();
            Location = new System.Drawing.Point(sizeAndPosition[0], sizeAndPosition[1]);
            this.Width = sizeAndPosition[2];
            this.Height = sizeAndPosition[3];
        }
        else
        {
            // StartPosition is only honoured when set before the form is first shown, which is why
            // it is set here in the constructor.
            StartPosition = FormStartPosition.CenterScreen;
        }
        // With KeyPreview on, the form's key events fire before those of the focused control, so
        // form-level shortcuts work wherever focus is.
        KeyPreview = true;
    }

    private void formMain_Load(object sender, EventArgs e)
    {
        // Runs before anything else in Load; FormText is read on the next line and so depends on
        // it.
        StartupTasks.Run();
        this.Text = FormText;
        // Environment.Exit(0) ends the whole process at once, after the message box closes.
        // Settings, folders and logs are never touched in that case.
        if (Subscription.Ended)
        {
            MessageBox.Show("Subscription ended");
            Environment.Exit(0);
        }
        // Settings have to be loaded before the folders are initialized and before any label or
        // radio button reads a path or the default data source from AppSettings.
        AppSettings.LoadSettings();
        AppSettings.InitializeFolders();
        labelPathManifestFilesFolder.Text = AppSettings.ManifestFilesFolder;
        labelBackupFolder.Text = AppSettings.PathBackupFolder;
        // Only these two exact strings select a radio button. Any other value leaves both at their
        // designer state.
        if (AppSettings.DataSourceType == "ManifestFilesFolder")
        {
            radioButtonDataSourceManifestFiles.Checked = true;
        }
        else if (AppSettings.DataSourceType == "ImportedFiles")
        {
            radioButtonDataSourceDatabase.Checked = true;
        }
        // Loaded during startup, before the product list is shown.
        ProductManagerRENROVAN.FormManageHiddenProducts.LoadHiddenProducts();
        buttonOpenReadMePdf.Enabled = false;
        buttonBrowserViewOrderPage.Enabled = false;
        ProductManagerRENROVAN.Logs.Write("%");
        ProductManagerRENROVAN.Logs.Write("program started");
        // Writes a default file so the read below always finds one on a first run. If the write
        // fails, the exception ends Load here.
        if (!File.Exists(AppSettings.ApplicationPath + "\\settings\\jtro.ini"))
        {
            File.WriteAllText(AppSettings.ApplicationPath + "\\settings\\jtro.ini", "JsonTotalRecordsOffset=0");
        }
        // This check can only fail if the file vanished between the two calls, because the block
        // above has just created it when missing.
        if (File.Exists(AppSettings.ApplicationPath + "\\settings\\jtro.ini"))
        {
            string recordsOffset = File.ReadAllText(AppSettings.ApplicationPath + "\\settings\\jtro.ini");
            // "JsonTotalRecordsOffset=" is 23 characters, so Substring(23) keeps only the value.
            // "JsonTotalRecordsOffset=0" yields "0" and becomes 0m. Convert.ToDecimal parses with
            // the current culture. Shorter text throws ArgumentOutOfRangeException, and a
            // non-numeric value throws FormatException.
            AppSettings.JsonTotalRecordsOffset = Convert.ToDecimal(recordsOffset.Substring(23, recordsOffset.Length - 23));
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the number lies outside
            // the control's Minimum and Maximum. An out-of-range offset in jtro.ini therefore
            // stops Load.
            numericUpDownJsonTotalRecordsOffset.Value = AppSettings.JsonTotalRecordsOffset;
        }
        // Writes pdu.ini with false when it is missing. The read that follows always has a file to
        // load.
        if (!File.Exists(AppSettings.ApplicationPath + "\\settings\\pdu.ini"))
        {
            ProductManagerRENROVAN.UpdateProductData.WriteUpdateProductData_ini(false);
        }
        ProductManagerRENROVAN.UpdateProductData.ReadUpdateProductData_ini();
        // File.ReadAllText throws FileNotFoundException if the template file is missing, so the
        // template is required for Load to finish.
        AppSettings.HtmlTemplate = File.ReadAllText(AppSettings.HtmlTemplateFile);

        checkBoxOffLineMode.Checked = true;
        // Double buffering paints into memory first, which cuts flicker while the list and the
        // browser redraw.
        ProductManagerRENROVAN.DoubleBuffer.SetDoubleBuffered(listViewProducts, true);
        ProductManagerRENROVAN.DoubleBuffer.SetDoubleBuffered(webBrowserMain, true);
        webBrowserMain.AllowNavigation = true;
        webBrowserMain.IsWebBrowserContextMenuEnabled = true;
        // Hides script error dialogs from pages shown in the embedded browser.
        webBrowserMain.ScriptErrorsSuppressed = true;
        checkBoxBlockVideos.Checked = true;
        // If the setting is held as text, Convert.ToBoolean accepts only "true" or "false" (any
        // case). Other text throws FormatException.
        checkBoxCheckForUpdatesOnProgramStart.Checked = Convert.ToBoolean(AppSettings.CheckForUpdatesOnProgramStart);
        if (File.Exists(AppSettings.ApplicationPath + "\\settings\\locate product remote.ini"))
        {
            // Only the first line of the file is used as the network library path. An empty file
            // makes index [0] throw IndexOutOfRangeException.
            AppSettings.NetworkLibraryFile = File.ReadAllLines(AppSettings.ApplicationPath + "\\settings\\locate product remote.ini")[0];
            labelNetworkMode.Visible = true;
            labelNetworkFile.Text = "Network File: " + AppSettings.NetworkLibraryFile;
        }
        else
        {
            // Without the ini file the network-mode label stays hidden, and labelNetworkFile keeps
            // its designer text.
            labelNetworkMode.Visible = false;
        }
    }

    private void formMain_Shown(object sender, EventArgs e)
    {
        // The checkbox was set from the saved setting in Load, which always runs before Shown.
        // This checks for updates only when that setting is on.
        if (checkBoxCheckForUpdatesOnProgramStart.Checked)
        {
            UpdatesForm.CheckForUpdates("auto");
        }
        // Runs on every start, after the optional update check, once the window is visible.
        CheckProductDataFolderStatus();
        // Focuses the search box, so typing right after start goes into the search text.
        textBoxSearch.Select();
    }
    #endregion
}
