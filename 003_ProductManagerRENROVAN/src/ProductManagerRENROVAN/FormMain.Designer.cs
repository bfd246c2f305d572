namespace ProductManagerRENROVAN;

public partial class FormMain
{
    /// <summary>
    /// Creates the main window's controls, lays them out and wires them to their handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.saveFileDialogExportSelectedItems = new System.Windows.Forms.SaveFileDialog();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.folderBrowserDialogProductDataFolder = new System.Windows.Forms.FolderBrowserDialog();
        this.folderBrowserDialogPathManifestFilesFolder = new System.Windows.Forms.FolderBrowserDialog();
        this.folderBrowserDialogSetBackupFolder = new System.Windows.Forms.FolderBrowserDialog();
        this.folderBrowserDialogSetPathManifestFilesFolder = new System.Windows.Forms.FolderBrowserDialog();
        this.menuStripMain = new System.Windows.Forms.MenuStrip();
        this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.logOutRENROVAN3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.downloadProductDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.manageProductDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.manageHiddenProductsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.uRLListManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.dIMInstallListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.dIMDataCompareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.dIMCSVConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.hiddenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.createHistorySnapshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.copyInstallFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.copySelectedProductFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openDeletedFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reportBugsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.donateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusStripMain = new System.Windows.Forms.StatusStrip();
        this.toolStripStatusLabelProductsTotal = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripStatusLabelProductsHidden = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripStatusLabelProductsIncompleteData = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripStatusLabelProductsListed = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripStatusLabelActiveItems = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripStatusLabelProductDataFolder = new System.Windows.Forms.ToolStripStatusLabel();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabHistory = new System.Windows.Forms.TabPage();
        this.tabMisc = new System.Windows.Forms.TabPage();
        this.tabSettings = new System.Windows.Forms.TabPage();
        this.buttonGetHistoryData = new System.Windows.Forms.Button();
        this.buttonLoadSavedHistory = new System.Windows.Forms.Button();
        this.buttonListAllItems = new System.Windows.Forms.Button();
        this.groupBoxSearch = new System.Windows.Forms.GroupBox();
        this.textBoxSearch = new System.Windows.Forms.TextBox();
        this.btnSearch = new System.Windows.Forms.Button();
        this.buttonClearSearchBox = new System.Windows.Forms.Button();
        this.radioButtonSearchProductName = new System.Windows.Forms.RadioButton();
        this.radioButtonSearchSku = new System.Windows.Forms.RadioButton();
        this.radioButtonSearchOrderDate = new System.Windows.Forms.RadioButton();
        this.radioButtonSearchOrderNumber = new System.Windows.Forms.RadioButton();
        this.radioButtonSearchProductData = new System.Windows.Forms.RadioButton();
        this.buttonSearchTags = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.radioButtonSearchAnd = new System.Windows.Forms.RadioButton();
        this.radioButtonSearchExactMatch = new System.Windows.Forms.RadioButton();
        this.checkBoxSingleCharMode = new System.Windows.Forms.CheckBox();
        this.groupBoxOfflineMode = new System.Windows.Forms.GroupBox();
        this.checkBoxOffLineMode = new System.Windows.Forms.CheckBox();
        this.radioButtonShowProductPageInfo = new System.Windows.Forms.RadioButton();
        this.radioButtonShowImages = new System.Windows.Forms.RadioButton();
        this.radioButtonShowLibraryPageInfo = new System.Windows.Forms.RadioButton();
        this.labelImagesize = new System.Windows.Forms.Label();
        this.numericUpDownImageSize = new System.Windows.Forms.NumericUpDown();
        this.checkBoxImageResize = new System.Windows.Forms.CheckBox();
        this.checkBoxBlockVideos = new System.Windows.Forms.CheckBox();
        this.buttonBrowserViewDocsPage = new System.Windows.Forms.Button();
        this.buttonBrowserViewOrderPage = new System.Windows.Forms.Button();
        this.buttonOpenReadMePdf = new System.Windows.Forms.Button();
        this.buttonShowFirstPromoAll = new System.Windows.Forms.Button();
        this.buttonLocateProducts = new System.Windows.Forms.Button();
        this.buttonEditProductGroup = new System.Windows.Forms.Button();
        this.button4 = new System.Windows.Forms.Button();
        this.labelNetworkMode = new System.Windows.Forms.Label();
        this.labelNetworkFile = new System.Windows.Forms.Label();
        this.textBoxUrl = new System.Windows.Forms.TextBox();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.listViewProducts = new System.Windows.Forms.ListView();
        this.colProductName = new System.Windows.Forms.ColumnHeader();
        this.colProductId = new System.Windows.Forms.ColumnHeader();
        this.colOrderDate = new System.Windows.Forms.ColumnHeader();
        this.colOrderNumber = new System.Windows.Forms.ColumnHeader();
        this.colBundle = new System.Windows.Forms.ColumnHeader();
        this.colDimReady = new System.Windows.Forms.ColumnHeader();
        this.colLicenseType = new System.Windows.Forms.ColumnHeader();
        this.webBrowserMain = new System.Windows.Forms.WebBrowser();
        this.contextMenuStripListViewMain = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.locateInRENROVANStudioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addSelectedProductToGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addCheckedProductsToGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.addProductToDownloadListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addCheckedProductsToDownloadListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.clearDownloadListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.addProductToManageProductDataListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addToManageProductDataListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.clearManageProductDataListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.manageDataForCheckedProductsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.editTagsAndCommentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addCheckedProductsToHiddenProductsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openProductFolderInExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteProductFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.addProductToSKUListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.createSKUListForCheckedProductsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.clearSKUListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.copyProductURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addCheckedProductsToUrlListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.clearUrlListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenuStripWebBrowserMain = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.backToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.forwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.groupBoxTest = new System.Windows.Forms.GroupBox();
        this.buttonCheckLogin = new System.Windows.Forms.Button();
        this.buttonCheckSku = new System.Windows.Forms.Button();
        this.button1 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.button3 = new System.Windows.Forms.Button();
        this.button5 = new System.Windows.Forms.Button();
        this.button6 = new System.Windows.Forms.Button();
        this.button7 = new System.Windows.Forms.Button();
        this.button8 = new System.Windows.Forms.Button();
        this.buttonCreateTable = new System.Windows.Forms.Button();
        this.buttonGetPromoSkuList = new System.Windows.Forms.Button();
        this.buttonTestForm = new System.Windows.Forms.Button();
        this.checkBoxTestLibraryJsonData = new System.Windows.Forms.CheckBox();
        this.checkBoxTestProductPageDownload = new System.Windows.Forms.CheckBox();
        this.checkBoxLogOut = new System.Windows.Forms.CheckBox();
        this.checkBoxEditLibraryPageCssMode = new System.Windows.Forms.CheckBox();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.labelLibFile = new System.Windows.Forms.Label();
        this.groupBoxWorkArounds = new System.Windows.Forms.GroupBox();
        this.labelJsonTotalRecordsOffset = new System.Windows.Forms.Label();
        this.numericUpDownJsonTotalRecordsOffset = new System.Windows.Forms.NumericUpDown();
        this.buttonCollectGarbage = new System.Windows.Forms.Button();
        this.buttonClearIeCache = new System.Windows.Forms.Button();
        this.checkBoxEnableProductDataCheck = new System.Windows.Forms.CheckBox();
        this.groupBoxSql = new System.Windows.Forms.GroupBox();
        this.buttonTestSql = new System.Windows.Forms.Button();
        this.buttonUpdateSqlKey = new System.Windows.Forms.Button();
        this.buttonVacuumDatabase = new System.Windows.Forms.Button();
        this.buttonExportSku = new System.Windows.Forms.Button();
        this.buttonSetProductDataFolder = new System.Windows.Forms.Button();
        this.labelProductDataFolder = new System.Windows.Forms.Label();
        this.groupBoxBackup = new System.Windows.Forms.GroupBox();
        this.buttonSetBackupFolder = new System.Windows.Forms.Button();
        this.labelBackupFolder = new System.Windows.Forms.Label();
        this.groupBoxDim = new System.Windows.Forms.GroupBox();
        this.groupBoxDefaultDataSource = new System.Windows.Forms.GroupBox();
        this.radioButtonDataSourceManifestFiles = new System.Windows.Forms.RadioButton();
        this.radioButtonDataSourceDatabase = new System.Windows.Forms.RadioButton();
        this.buttonSetPathManifestFilesFolder = new System.Windows.Forms.Button();
        this.labelPathManifestFilesFolder = new System.Windows.Forms.Label();
        this.buttonImportManifestFiles = new System.Windows.Forms.Button();
        this.checkBoxCheckForUpdatesOnProgramStart = new System.Windows.Forms.CheckBox();
        this.buttonSetBrowserCompatibility = new System.Windows.Forms.Button();
        this.checkBoxStayOnTop = new System.Windows.Forms.CheckBox();
        this.menuStripMain.SuspendLayout();
        this.statusStripMain.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabHistory.SuspendLayout();
        this.tabMisc.SuspendLayout();
        this.tabSettings.SuspendLayout();
        this.groupBoxSearch.SuspendLayout();
        this.panel1.SuspendLayout();
        this.groupBoxOfflineMode.SuspendLayout();
        this.groupBoxTest.SuspendLayout();
        this.groupBoxWorkArounds.SuspendLayout();
        this.groupBoxSql.SuspendLayout();
        this.groupBoxBackup.SuspendLayout();
        this.groupBoxDim.SuspendLayout();
        this.groupBoxDefaultDataSource.SuspendLayout();
        this.contextMenuStripListViewMain.SuspendLayout();
        this.contextMenuStripWebBrowserMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageSize)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJsonTotalRecordsOffset)).BeginInit();
        this.SuspendLayout();
        // 
        // menuStripMain
        // 
        this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.hiddenToolStripMenuItem,
            this.helpToolStripMenuItem});
        this.menuStripMain.Location = new System.Drawing.Point(0, 0);
        this.menuStripMain.Name = "menuStripMain";
        this.menuStripMain.Size = new System.Drawing.Size(1048, 24);
        // 
        // fileToolStripMenuItem
        // 
        this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logOutRENROVAN3DToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
        this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
        this.fileToolStripMenuItem.Text = "File";
        // 
        // logOutRENROVAN3DToolStripMenuItem
        // 
        this.logOutRENROVAN3DToolStripMenuItem.Name = "logOutRENROVAN3DToolStripMenuItem";
        this.logOutRENROVAN3DToolStripMenuItem.Text = "Log Out RENROVAN3D";
        this.logOutRENROVAN3DToolStripMenuItem.Click += new System.EventHandler(this.logOutRENROVAN3DToolStripMenuItem_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        // 
        // exitToolStripMenuItem
        // 
        this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
        this.exitToolStripMenuItem.Text = "Exit";
        this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
        // 
        // toolsToolStripMenuItem
        // 
        this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadProductDataToolStripMenuItem,
            this.manageProductDataToolStripMenuItem,
            this.manageHiddenProductsToolStripMenuItem,
            this.uRLListManagerToolStripMenuItem,
            this.dIMInstallListToolStripMenuItem,
            this.dIMDataCompareToolStripMenuItem,
            this.dIMCSVConvertToolStripMenuItem});
        this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
        this.toolsToolStripMenuItem.Text = "Tools";
        // 
        // downloadProductDataToolStripMenuItem
        // 
        this.downloadProductDataToolStripMenuItem.Name = "downloadProductDataToolStripMenuItem";
        this.downloadProductDataToolStripMenuItem.Text = "Download Product Data";
        this.downloadProductDataToolStripMenuItem.Click += new System.EventHandler(this.downloadProductDataToolStripMenuItem_Click);
        // 
        // manageProductDataToolStripMenuItem
        // 
        this.manageProductDataToolStripMenuItem.Name = "manageProductDataToolStripMenuItem";
        this.manageProductDataToolStripMenuItem.Text = "Manage Product Data";
        this.manageProductDataToolStripMenuItem.Click += new System.EventHandler(this.manageProductDataToolStripMenuItem_Click);
        // 
        // manageHiddenProductsToolStripMenuItem
        // 
        this.manageHiddenProductsToolStripMenuItem.Name = "manageHiddenProductsToolStripMenuItem";
        this.manageHiddenProductsToolStripMenuItem.Text = "Manage Hidden Products";
        this.manageHiddenProductsToolStripMenuItem.Click += new System.EventHandler(this.manageHiddenProductsToolStripMenuItem_Click);
        // 
        // uRLListManagerToolStripMenuItem
        // 
        this.uRLListManagerToolStripMenuItem.Name = "uRLListManagerToolStripMenuItem";
        this.uRLListManagerToolStripMenuItem.Text = "URL List Manager";
        this.uRLListManagerToolStripMenuItem.Click += new System.EventHandler(this.uRLListManagerToolStripMenuItem_Click);
        // 
        // dIMInstallListToolStripMenuItem
        // 
        this.dIMInstallListToolStripMenuItem.Name = "dIMInstallListToolStripMenuItem";
        this.dIMInstallListToolStripMenuItem.Text = "DIM Install List";
        this.dIMInstallListToolStripMenuItem.Click += new System.EventHandler(this.dIMInstallListToolStripMenuItem_Click);
        // 
        // dIMDataCompareToolStripMenuItem
        // 
        this.dIMDataCompareToolStripMenuItem.Name = "dIMDataCompareToolStripMenuItem";
        this.dIMDataCompareToolStripMenuItem.Text = "DIM Data Compare";
        this.dIMDataCompareToolStripMenuItem.Click += new System.EventHandler(this.dIMDataCompareToolStripMenuItem_Click);
        // 
        // dIMCSVConvertToolStripMenuItem
        // 
        this.dIMCSVConvertToolStripMenuItem.Name = "dIMCSVConvertToolStripMenuItem";
        this.dIMCSVConvertToolStripMenuItem.Text = "DIM CSV Convert";
        this.dIMCSVConvertToolStripMenuItem.Click += new System.EventHandler(this.dIMCSVConvertToolStripMenuItem_Click);
        // 
        // hiddenToolStripMenuItem
        // 
        this.hiddenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createHistorySnapshotToolStripMenuItem,
            this.copyInstallFilesToolStripMenuItem,
            this.copySelectedProductFoldersToolStripMenuItem,
            this.openDeletedFolderToolStripMenuItem});
        this.hiddenToolStripMenuItem.Name = "hiddenToolStripMenuItem";
        this.hiddenToolStripMenuItem.Text = "Hidden";
        this.hiddenToolStripMenuItem.Visible = false;
        // 
        // createHistorySnapshotToolStripMenuItem
        // 
        this.createHistorySnapshotToolStripMenuItem.Name = "createHistorySnapshotToolStripMenuItem";
        this.createHistorySnapshotToolStripMenuItem.Text = "Create History Snapshot";
        this.createHistorySnapshotToolStripMenuItem.Click += new System.EventHandler(this.createHistorySnapshotToolStripMenuItem_Click);
        // 
        // copyInstallFilesToolStripMenuItem
        // 
        this.copyInstallFilesToolStripMenuItem.Name = "copyInstallFilesToolStripMenuItem";
        this.copyInstallFilesToolStripMenuItem.Text = "Copy Install Files";
        this.copyInstallFilesToolStripMenuItem.Click += new System.EventHandler(this.copyInstallFilesToolStripMenuItem_Click);
        // 
        // copySelectedProductFoldersToolStripMenuItem
        // 
        this.copySelectedProductFoldersToolStripMenuItem.Name = "copySelectedProductFoldersToolStripMenuItem";
        this.copySelectedProductFoldersToolStripMenuItem.Text = "Copy Selected Product Folders";
        this.copySelectedProductFoldersToolStripMenuItem.Click += new System.EventHandler(this.copySelectedProductFoldersToolStripMenuItem_Click);
        // 
        // openDeletedFolderToolStripMenuItem
        // 
        this.openDeletedFolderToolStripMenuItem.Name = "openDeletedFolderToolStripMenuItem";
        this.openDeletedFolderToolStripMenuItem.Text = "Open Deleted Folder";
        this.openDeletedFolderToolStripMenuItem.Click += new System.EventHandler(this.openDeletedFolderToolStripMenuItem_Click);
        // 
        // helpToolStripMenuItem
        // 
        this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.donateToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.aboutToolStripMenuItem});
        this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
        this.helpToolStripMenuItem.Text = "Help";
        // 
        // helpToolStripMenuItem1
        // 
        this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineHelpToolStripMenuItem,
            this.reportBugsToolStripMenuItem,
            this.statusPageToolStripMenuItem});
        this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
        this.helpToolStripMenuItem1.Text = "Help";
        // 
        // onlineHelpToolStripMenuItem
        // 
        this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
        this.onlineHelpToolStripMenuItem.Text = "Online Help";
        this.onlineHelpToolStripMenuItem.Click += new System.EventHandler(this.onlineHelpToolStripMenuItem_Click);
        // 
        // reportBugsToolStripMenuItem
        // 
        this.reportBugsToolStripMenuItem.Name = "reportBugsToolStripMenuItem";
        this.reportBugsToolStripMenuItem.Text = "Support";
        this.reportBugsToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
        // 
        // statusPageToolStripMenuItem
        // 
        this.statusPageToolStripMenuItem.Name = "statusPageToolStripMenuItem";
        this.statusPageToolStripMenuItem.Text = "Status Page";
        this.statusPageToolStripMenuItem.Click += new System.EventHandler(this.statusPageToolStripMenuItem_Click);
        // 
        // donateToolStripMenuItem
        // 
        this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
        this.donateToolStripMenuItem.Text = "Donate";
        this.donateToolStripMenuItem.Click += new System.EventHandler(this.donateToolStripMenuItem_Click);
        // 
        // checkForUpdatesToolStripMenuItem
        // 
        this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
        this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
        this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
        // 
        // aboutToolStripMenuItem
        // 
        this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
        this.aboutToolStripMenuItem.Text = "About";
        this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
        // 
        // statusStripMain
        // 
        this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelProductsTotal,
            this.toolStripStatusLabelProductsHidden,
            this.toolStripStatusLabelProductsIncompleteData,
            this.toolStripStatusLabelProductsListed,
            this.toolStripStatusLabelActiveItems,
            this.toolStripStatusLabelProductDataFolder});
        this.statusStripMain.Location = new System.Drawing.Point(0, 658);
        this.statusStripMain.Name = "statusStripMain";
        this.statusStripMain.Size = new System.Drawing.Size(1048, 22);
        // 
        // toolStripStatusLabelProductsTotal
        // 
        this.toolStripStatusLabelProductsTotal.Name = "toolStripStatusLabelProductsTotal";
        this.toolStripStatusLabelProductsTotal.Text = "";
        // 
        // toolStripStatusLabelProductsHidden
        // 
        this.toolStripStatusLabelProductsHidden.Name = "toolStripStatusLabelProductsHidden";
        this.toolStripStatusLabelProductsHidden.Text = "";
        // 
        // toolStripStatusLabelProductsIncompleteData
        // 
        this.toolStripStatusLabelProductsIncompleteData.Name = "toolStripStatusLabelProductsIncompleteData";
        this.toolStripStatusLabelProductsIncompleteData.Text = "";
        // 
        // toolStripStatusLabelProductsListed
        // 
        this.toolStripStatusLabelProductsListed.Name = "toolStripStatusLabelProductsListed";
        this.toolStripStatusLabelProductsListed.Text = "";
        // 
        // toolStripStatusLabelActiveItems
        // 
        this.toolStripStatusLabelActiveItems.Name = "toolStripStatusLabelActiveItems";
        this.toolStripStatusLabelActiveItems.Text = "";
        // 
        // toolStripStatusLabelProductDataFolder
        // 
        this.toolStripStatusLabelProductDataFolder.Name = "toolStripStatusLabelProductDataFolder";
        this.toolStripStatusLabelProductDataFolder.Text = "";
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabHistory);
        this.tabControl1.Controls.Add(this.tabMisc);
        this.tabControl1.Controls.Add(this.tabSettings);
        this.tabControl1.Location = new System.Drawing.Point(0, 24);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.Size = new System.Drawing.Size(1048, 634);
        this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl1.SelectedIndex = 0;
        // 
        // tabHistory
        // 
        this.tabHistory.Controls.Add(this.buttonGetHistoryData);
        this.tabHistory.Controls.Add(this.buttonLoadSavedHistory);
        this.tabHistory.Controls.Add(this.buttonListAllItems);
        this.tabHistory.Controls.Add(this.groupBoxSearch);
        this.tabHistory.Controls.Add(this.groupBoxOfflineMode);
        this.tabHistory.Controls.Add(this.buttonBrowserViewDocsPage);
        this.tabHistory.Controls.Add(this.buttonBrowserViewOrderPage);
        this.tabHistory.Controls.Add(this.buttonOpenReadMePdf);
        this.tabHistory.Controls.Add(this.buttonShowFirstPromoAll);
        this.tabHistory.Controls.Add(this.buttonLocateProducts);
        this.tabHistory.Controls.Add(this.buttonEditProductGroup);
        this.tabHistory.Controls.Add(this.button4);
        this.tabHistory.Controls.Add(this.labelNetworkMode);
        this.tabHistory.Controls.Add(this.labelNetworkFile);
        this.tabHistory.Controls.Add(this.textBoxUrl);
        this.tabHistory.Controls.Add(this.splitContainer1);
        this.tabHistory.Location = new System.Drawing.Point(4, 22);
        this.tabHistory.Name = "tabHistory";
        this.tabHistory.Size = new System.Drawing.Size(1040, 608);
        this.tabHistory.Text = "History";
        this.tabHistory.UseVisualStyleBackColor = true;
        // 
        // tabMisc
        // 
        this.tabMisc.Controls.Add(this.groupBoxTest);
        this.tabMisc.Controls.Add(this.groupBoxWorkArounds);
        this.tabMisc.Controls.Add(this.groupBoxSql);
        this.tabMisc.Location = new System.Drawing.Point(4, 22);
        this.tabMisc.Name = "tabMisc";
        this.tabMisc.Size = new System.Drawing.Size(1040, 608);
        this.tabMisc.Text = "Misc";
        this.tabMisc.UseVisualStyleBackColor = true;
        // 
        // tabSettings
        // 
        this.tabSettings.Controls.Add(this.buttonSetProductDataFolder);
        this.tabSettings.Controls.Add(this.labelProductDataFolder);
        this.tabSettings.Controls.Add(this.groupBoxBackup);
        this.tabSettings.Controls.Add(this.groupBoxDim);
        this.tabSettings.Controls.Add(this.checkBoxCheckForUpdatesOnProgramStart);
        this.tabSettings.Controls.Add(this.buttonSetBrowserCompatibility);
        this.tabSettings.Controls.Add(this.checkBoxStayOnTop);
        this.tabSettings.Location = new System.Drawing.Point(4, 22);
        this.tabSettings.Name = "tabSettings";
        this.tabSettings.Size = new System.Drawing.Size(1040, 608);
        this.tabSettings.Text = "Settings";
        this.tabSettings.UseVisualStyleBackColor = true;
        // 
        // buttonGetHistoryData
        // 
        this.buttonGetHistoryData.Location = new System.Drawing.Point(6, 6);
        this.buttonGetHistoryData.Name = "buttonGetHistoryData";
        this.buttonGetHistoryData.Size = new System.Drawing.Size(130, 23);
        this.buttonGetHistoryData.Text = "Get History Data";
        this.buttonGetHistoryData.UseVisualStyleBackColor = true;
        this.buttonGetHistoryData.Click += new System.EventHandler(this.buttonGetHistoryData_Click);
        // 
        // buttonLoadSavedHistory
        // 
        this.buttonLoadSavedHistory.Location = new System.Drawing.Point(6, 35);
        this.buttonLoadSavedHistory.Name = "buttonLoadSavedHistory";
        this.buttonLoadSavedHistory.Size = new System.Drawing.Size(130, 23);
        this.buttonLoadSavedHistory.Text = "Load Saved History";
        this.buttonLoadSavedHistory.UseVisualStyleBackColor = true;
        this.buttonLoadSavedHistory.Click += new System.EventHandler(this.buttonLoadSavedHistory_Click);
        // 
        // buttonListAllItems
        // 
        this.buttonListAllItems.Location = new System.Drawing.Point(6, 64);
        this.buttonListAllItems.Name = "buttonListAllItems";
        this.buttonListAllItems.Size = new System.Drawing.Size(130, 23);
        this.buttonListAllItems.Text = "List All";
        this.buttonListAllItems.UseVisualStyleBackColor = true;
        this.buttonListAllItems.Click += new System.EventHandler(this.buttonListAllItems_Click);
        // 
        // groupBoxSearch
        // 
        this.groupBoxSearch.Controls.Add(this.textBoxSearch);
        this.groupBoxSearch.Controls.Add(this.btnSearch);
        this.groupBoxSearch.Controls.Add(this.buttonClearSearchBox);
        this.groupBoxSearch.Controls.Add(this.radioButtonSearchProductName);
        this.groupBoxSearch.Controls.Add(this.radioButtonSearchSku);
        this.groupBoxSearch.Controls.Add(this.radioButtonSearchOrderDate);
        this.groupBoxSearch.Controls.Add(this.radioButtonSearchOrderNumber);
        this.groupBoxSearch.Controls.Add(this.radioButtonSearchProductData);
        this.groupBoxSearch.Controls.Add(this.buttonSearchTags);
        this.groupBoxSearch.Controls.Add(this.panel1);
        this.groupBoxSearch.Location = new System.Drawing.Point(142, 0);
        this.groupBoxSearch.Name = "groupBoxSearch";
        this.groupBoxSearch.Size = new System.Drawing.Size(430, 140);
        this.groupBoxSearch.Text = "Search";
        // 
        // textBoxSearch
        // 
        this.textBoxSearch.Location = new System.Drawing.Point(6, 17);
        this.textBoxSearch.Name = "textBoxSearch";
        this.textBoxSearch.Size = new System.Drawing.Size(270, 20);
        this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearch_KeyDown);
        // 
        // btnSearch
        // 
        this.btnSearch.Location = new System.Drawing.Point(282, 15);
        this.btnSearch.Name = "btnSearch";
        this.btnSearch.Size = new System.Drawing.Size(70, 23);
        this.btnSearch.Text = "Search";
        this.btnSearch.UseVisualStyleBackColor = true;
        this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
        // 
        // buttonClearSearchBox
        // 
        this.buttonClearSearchBox.Location = new System.Drawing.Point(355, 15);
        this.buttonClearSearchBox.Name = "buttonClearSearchBox";
        this.buttonClearSearchBox.Size = new System.Drawing.Size(70, 23);
        this.buttonClearSearchBox.Text = "Clear";
        this.buttonClearSearchBox.UseVisualStyleBackColor = true;
        this.buttonClearSearchBox.Click += new System.EventHandler(this.buttonClearSearchBox_Click);
        // 
        // radioButtonSearchProductName
        // 
        this.radioButtonSearchProductName.Location = new System.Drawing.Point(6, 45);
        this.radioButtonSearchProductName.Name = "radioButtonSearchProductName";
        this.radioButtonSearchProductName.Size = new System.Drawing.Size(110, 17);
        this.radioButtonSearchProductName.Text = "Product Name";
        this.radioButtonSearchProductName.AutoSize = true;
        this.radioButtonSearchProductName.UseVisualStyleBackColor = true;
        this.radioButtonSearchProductName.Checked = true;
        this.radioButtonSearchProductName.CheckedChanged += new System.EventHandler(this.radioButtonSearchProductName_CheckedChanged);
        // 
        // radioButtonSearchSku
        // 
        this.radioButtonSearchSku.Location = new System.Drawing.Point(6, 68);
        this.radioButtonSearchSku.Name = "radioButtonSearchSku";
        this.radioButtonSearchSku.Size = new System.Drawing.Size(110, 17);
        this.radioButtonSearchSku.Text = "SKU";
        this.radioButtonSearchSku.AutoSize = true;
        this.radioButtonSearchSku.UseVisualStyleBackColor = true;
        this.radioButtonSearchSku.CheckedChanged += new System.EventHandler(this.radioButtonSearchSku_CheckedChanged);
        // 
        // radioButtonSearchOrderDate
        // 
        this.radioButtonSearchOrderDate.Location = new System.Drawing.Point(6, 91);
        this.radioButtonSearchOrderDate.Name = "radioButtonSearchOrderDate";
        this.radioButtonSearchOrderDate.Size = new System.Drawing.Size(110, 17);
        this.radioButtonSearchOrderDate.Text = "Order Date";
        this.radioButtonSearchOrderDate.AutoSize = true;
        this.radioButtonSearchOrderDate.UseVisualStyleBackColor = true;
        this.radioButtonSearchOrderDate.CheckedChanged += new System.EventHandler(this.radioButtonSearchOrderDate_CheckedChanged);
        // 
        // radioButtonSearchOrderNumber
        // 
        this.radioButtonSearchOrderNumber.Location = new System.Drawing.Point(120, 68);
        this.radioButtonSearchOrderNumber.Name = "radioButtonSearchOrderNumber";
        this.radioButtonSearchOrderNumber.Size = new System.Drawing.Size(110, 17);
        this.radioButtonSearchOrderNumber.Text = "Order Number";
        this.radioButtonSearchOrderNumber.AutoSize = true;
        this.radioButtonSearchOrderNumber.UseVisualStyleBackColor = true;
        this.radioButtonSearchOrderNumber.CheckedChanged += new System.EventHandler(this.radioButtonSearchOrderNumber_CheckedChanged);
        // 
        // radioButtonSearchProductData
        // 
        this.radioButtonSearchProductData.Location = new System.Drawing.Point(120, 91);
        this.radioButtonSearchProductData.Name = "radioButtonSearchProductData";
        this.radioButtonSearchProductData.Size = new System.Drawing.Size(110, 17);
        this.radioButtonSearchProductData.Text = "Product Data";
        this.radioButtonSearchProductData.AutoSize = true;
        this.radioButtonSearchProductData.UseVisualStyleBackColor = true;
        this.radioButtonSearchProductData.CheckedChanged += new System.EventHandler(this.radioButtonSearchProductData_CheckedChanged);
        // 
        // buttonSearchTags
        // 
        this.buttonSearchTags.Location = new System.Drawing.Point(6, 112);
        this.buttonSearchTags.Name = "buttonSearchTags";
        this.buttonSearchTags.Size = new System.Drawing.Size(100, 23);
        this.buttonSearchTags.Text = "Search Tags";
        this.buttonSearchTags.UseVisualStyleBackColor = true;
        this.buttonSearchTags.Click += new System.EventHandler(this.buttonSearchTags_Click);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.radioButtonSearchAnd);
        this.panel1.Controls.Add(this.radioButtonSearchExactMatch);
        this.panel1.Controls.Add(this.checkBoxSingleCharMode);
        this.panel1.Location = new System.Drawing.Point(235, 42);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(190, 70);
        // 
        // radioButtonSearchAnd
        // 
        this.radioButtonSearchAnd.Location = new System.Drawing.Point(3, 3);
        this.radioButtonSearchAnd.Name = "radioButtonSearchAnd";
        this.radioButtonSearchAnd.Size = new System.Drawing.Size(110, 17);
        this.radioButtonSearchAnd.Text = "AND";
        this.radioButtonSearchAnd.AutoSize = true;
        this.radioButtonSearchAnd.UseVisualStyleBackColor = true;
        this.radioButtonSearchAnd.Checked = true;
        this.radioButtonSearchAnd.CheckedChanged += new System.EventHandler(this.radioButtonSearchAnd_CheckedChanged);
        // 
        // radioButtonSearchExactMatch
        // 
        this.radioButtonSearchExactMatch.Location = new System.Drawing.Point(3, 26);
        this.radioButtonSearchExactMatch.Name = "radioButtonSearchExactMatch";
        this.radioButtonSearchExactMatch.Size = new System.Drawing.Size(110, 17);
        this.radioButtonSearchExactMatch.Text = "Exact Match";
        this.radioButtonSearchExactMatch.AutoSize = true;
        this.radioButtonSearchExactMatch.UseVisualStyleBackColor = true;
        this.radioButtonSearchExactMatch.CheckedChanged += new System.EventHandler(this.radioButtonSearchExactMatch_CheckedChanged);
        // 
        // checkBoxSingleCharMode
        // 
        this.checkBoxSingleCharMode.Location = new System.Drawing.Point(3, 49);
        this.checkBoxSingleCharMode.Name = "checkBoxSingleCharMode";
        this.checkBoxSingleCharMode.Size = new System.Drawing.Size(160, 17);
        this.checkBoxSingleCharMode.Text = "Single Char Mode";
        this.checkBoxSingleCharMode.AutoSize = true;
        this.checkBoxSingleCharMode.UseVisualStyleBackColor = true;
        this.checkBoxSingleCharMode.CheckedChanged += new System.EventHandler(this.checkBoxSingleCharMode_CheckedChanged);
        // 
        // groupBoxOfflineMode
        // 
        this.groupBoxOfflineMode.Controls.Add(this.checkBoxOffLineMode);
        this.groupBoxOfflineMode.Controls.Add(this.radioButtonShowProductPageInfo);
        this.groupBoxOfflineMode.Controls.Add(this.radioButtonShowImages);
        this.groupBoxOfflineMode.Controls.Add(this.radioButtonShowLibraryPageInfo);
        this.groupBoxOfflineMode.Controls.Add(this.labelImagesize);
        this.groupBoxOfflineMode.Controls.Add(this.numericUpDownImageSize);
        this.groupBoxOfflineMode.Controls.Add(this.checkBoxImageResize);
        this.groupBoxOfflineMode.Controls.Add(this.checkBoxBlockVideos);
        this.groupBoxOfflineMode.Location = new System.Drawing.Point(577, 0);
        this.groupBoxOfflineMode.Name = "groupBoxOfflineMode";
        this.groupBoxOfflineMode.Size = new System.Drawing.Size(280, 140);
        this.groupBoxOfflineMode.Text = "Offline Mode";
        // 
        // checkBoxOffLineMode
        // 
        this.checkBoxOffLineMode.Location = new System.Drawing.Point(6, 17);
        this.checkBoxOffLineMode.Name = "checkBoxOffLineMode";
        this.checkBoxOffLineMode.Size = new System.Drawing.Size(160, 17);
        this.checkBoxOffLineMode.Text = "Offline Mode";
        this.checkBoxOffLineMode.AutoSize = true;
        this.checkBoxOffLineMode.UseVisualStyleBackColor = true;
        this.checkBoxOffLineMode.CheckedChanged += new System.EventHandler(this.checkBoxOffLineMode_CheckedChanged);
        // 
        // radioButtonShowProductPageInfo
        // 
        this.radioButtonShowProductPageInfo.Location = new System.Drawing.Point(6, 40);
        this.radioButtonShowProductPageInfo.Name = "radioButtonShowProductPageInfo";
        this.radioButtonShowProductPageInfo.Size = new System.Drawing.Size(110, 17);
        this.radioButtonShowProductPageInfo.Text = "Product Page";
        this.radioButtonShowProductPageInfo.AutoSize = true;
        this.radioButtonShowProductPageInfo.UseVisualStyleBackColor = true;
        this.radioButtonShowProductPageInfo.Checked = true;
        this.radioButtonShowProductPageInfo.Click += new System.EventHandler(this.radioButtonShowProductPageInfo_Click);
        // 
        // radioButtonShowImages
        // 
        this.radioButtonShowImages.Location = new System.Drawing.Point(6, 63);
        this.radioButtonShowImages.Name = "radioButtonShowImages";
        this.radioButtonShowImages.Size = new System.Drawing.Size(110, 17);
        this.radioButtonShowImages.Text = "Images";
        this.radioButtonShowImages.AutoSize = true;
        this.radioButtonShowImages.UseVisualStyleBackColor = true;
        this.radioButtonShowImages.CheckedChanged += new System.EventHandler(this.radioButtonShowImages_CheckedChanged);
        this.radioButtonShowImages.Click += new System.EventHandler(this.radioButtonShowImages_Click);
        // 
        // radioButtonShowLibraryPageInfo
        // 
        this.radioButtonShowLibraryPageInfo.Location = new System.Drawing.Point(6, 86);
        this.radioButtonShowLibraryPageInfo.Name = "radioButtonShowLibraryPageInfo";
        this.radioButtonShowLibraryPageInfo.Size = new System.Drawing.Size(110, 17);
        this.radioButtonShowLibraryPageInfo.Text = "Library Page";
        this.radioButtonShowLibraryPageInfo.AutoSize = true;
        this.radioButtonShowLibraryPageInfo.UseVisualStyleBackColor = true;
        this.radioButtonShowLibraryPageInfo.Click += new System.EventHandler(this.radioButtonShowLibraryPageInfo_Click);
        this.radioButtonShowLibraryPageInfo.CheckedChanged += new System.EventHandler(this.radioButtonShowLibraryPageInfo_CheckedChanged);
        // 
        // labelImagesize
        // 
        this.labelImagesize.Location = new System.Drawing.Point(125, 19);
        this.labelImagesize.Name = "labelImagesize";
        this.labelImagesize.Text = "Image Size";
        this.labelImagesize.AutoSize = true;
        // 
        // numericUpDownImageSize
        // 
        this.numericUpDownImageSize.Location = new System.Drawing.Point(195, 17);
        this.numericUpDownImageSize.Name = "numericUpDownImageSize";
        this.numericUpDownImageSize.Size = new System.Drawing.Size(70, 20);
        this.numericUpDownImageSize.Increment = new decimal(new int[] { 50, 0, 0, 0 });
        this.numericUpDownImageSize.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
        this.numericUpDownImageSize.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
        this.numericUpDownImageSize.Value = new decimal(new int[] { 800, 0, 0, 0 });
        this.numericUpDownImageSize.ValueChanged += new System.EventHandler(this.numericUpDownImageSize_ValueChanged);
        // 
        // checkBoxImageResize
        // 
        this.checkBoxImageResize.Location = new System.Drawing.Point(125, 42);
        this.checkBoxImageResize.Name = "checkBoxImageResize";
        this.checkBoxImageResize.Size = new System.Drawing.Size(160, 17);
        this.checkBoxImageResize.Text = "Resize Images";
        this.checkBoxImageResize.AutoSize = true;
        this.checkBoxImageResize.UseVisualStyleBackColor = true;
        this.checkBoxImageResize.CheckedChanged += new System.EventHandler(this.checkBoxImageResize_CheckedChanged);
        // 
        // checkBoxBlockVideos
        // 
        this.checkBoxBlockVideos.Location = new System.Drawing.Point(125, 65);
        this.checkBoxBlockVideos.Name = "checkBoxBlockVideos";
        this.checkBoxBlockVideos.Size = new System.Drawing.Size(160, 17);
        this.checkBoxBlockVideos.Text = "Block Videos";
        this.checkBoxBlockVideos.AutoSize = true;
        this.checkBoxBlockVideos.UseVisualStyleBackColor = true;
        this.checkBoxBlockVideos.CheckedChanged += new System.EventHandler(this.checkBoxBlockVideos_CheckedChanged);
        // 
        // buttonBrowserViewDocsPage
        // 
        this.buttonBrowserViewDocsPage.Location = new System.Drawing.Point(862, 6);
        this.buttonBrowserViewDocsPage.Name = "buttonBrowserViewDocsPage";
        this.buttonBrowserViewDocsPage.Size = new System.Drawing.Size(88, 23);
        this.buttonBrowserViewDocsPage.Text = "Docs Page";
        this.buttonBrowserViewDocsPage.UseVisualStyleBackColor = true;
        this.buttonBrowserViewDocsPage.Click += new System.EventHandler(this.buttonBrowserViewDocsPage_Click);
        // 
        // buttonBrowserViewOrderPage
        // 
        this.buttonBrowserViewOrderPage.Location = new System.Drawing.Point(862, 35);
        this.buttonBrowserViewOrderPage.Name = "buttonBrowserViewOrderPage";
        this.buttonBrowserViewOrderPage.Size = new System.Drawing.Size(88, 23);
        this.buttonBrowserViewOrderPage.Text = "Order Page";
        this.buttonBrowserViewOrderPage.UseVisualStyleBackColor = true;
        this.buttonBrowserViewOrderPage.Click += new System.EventHandler(this.buttonBrowserViewOrderPage_Click);
        // 
        // buttonOpenReadMePdf
        // 
        this.buttonOpenReadMePdf.Location = new System.Drawing.Point(862, 64);
        this.buttonOpenReadMePdf.Name = "buttonOpenReadMePdf";
        this.buttonOpenReadMePdf.Size = new System.Drawing.Size(88, 23);
        this.buttonOpenReadMePdf.Text = "Read Me PDF";
        this.buttonOpenReadMePdf.UseVisualStyleBackColor = true;
        this.buttonOpenReadMePdf.Click += new System.EventHandler(this.buttonOpenReadMePdf_Click);
        // 
        // buttonShowFirstPromoAll
        // 
        this.buttonShowFirstPromoAll.Location = new System.Drawing.Point(862, 93);
        this.buttonShowFirstPromoAll.Name = "buttonShowFirstPromoAll";
        this.buttonShowFirstPromoAll.Size = new System.Drawing.Size(88, 23);
        this.buttonShowFirstPromoAll.Text = "Thumbnails";
        this.buttonShowFirstPromoAll.UseVisualStyleBackColor = true;
        this.buttonShowFirstPromoAll.Click += new System.EventHandler(this.buttonShowFirstPromoAll_Click);
        // 
        // buttonLocateProducts
        // 
        this.buttonLocateProducts.Location = new System.Drawing.Point(954, 6);
        this.buttonLocateProducts.Name = "buttonLocateProducts";
        this.buttonLocateProducts.Size = new System.Drawing.Size(88, 23);
        this.buttonLocateProducts.Text = "Locate";
        this.buttonLocateProducts.UseVisualStyleBackColor = true;
        this.buttonLocateProducts.Click += new System.EventHandler(this.buttonLocateProducts_Click);
        // 
        // buttonEditProductGroup
        // 
        this.buttonEditProductGroup.Location = new System.Drawing.Point(954, 35);
        this.buttonEditProductGroup.Name = "buttonEditProductGroup";
        this.buttonEditProductGroup.Size = new System.Drawing.Size(88, 23);
        this.buttonEditProductGroup.Text = "Groups";
        this.buttonEditProductGroup.UseVisualStyleBackColor = true;
        this.buttonEditProductGroup.Click += new System.EventHandler(this.buttonEditProductGroup_Click);
        // 
        // button4
        // 
        this.button4.Location = new System.Drawing.Point(954, 64);
        this.button4.Name = "button4";
        this.button4.Size = new System.Drawing.Size(88, 23);
        this.button4.Text = "Studio to Front";
        this.button4.UseVisualStyleBackColor = true;
        this.button4.Click += new System.EventHandler(this.button4_Click);
        // 
        // labelNetworkMode
        // 
        this.labelNetworkMode.Location = new System.Drawing.Point(954, 98);
        this.labelNetworkMode.Name = "labelNetworkMode";
        this.labelNetworkMode.Text = "Network Mode";
        this.labelNetworkMode.AutoSize = true;
        // 
        // labelNetworkFile
        // 
        this.labelNetworkFile.Location = new System.Drawing.Point(6, 98);
        this.labelNetworkFile.Name = "labelNetworkFile";
        this.labelNetworkFile.Text = "";
        this.labelNetworkFile.AutoSize = true;
        // 
        // textBoxUrl
        // 
        this.textBoxUrl.Location = new System.Drawing.Point(6, 116);
        this.textBoxUrl.Name = "textBoxUrl";
        this.textBoxUrl.Size = new System.Drawing.Size(130, 20);
        // 
        // splitContainer1
        // 
        this.splitContainer1.Panel1.Controls.Add(this.listViewProducts);
        this.splitContainer1.Panel2.Controls.Add(this.webBrowserMain);
        this.splitContainer1.Location = new System.Drawing.Point(3, 145);
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Size = new System.Drawing.Size(1034, 480);
        this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        this.splitContainer1.SplitterDistance = 500;
        // 
        // listViewProducts
        // 
        this.listViewProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProductName,
            this.colProductId,
            this.colOrderDate,
            this.colOrderNumber,
            this.colBundle,
            this.colDimReady,
            this.colLicenseType});
        this.listViewProducts.Name = "listViewProducts";
        this.listViewProducts.CheckBoxes = true;
        this.listViewProducts.ContextMenuStrip = this.contextMenuStripListViewMain;
        this.listViewProducts.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listViewProducts.FullRowSelect = true;
        this.listViewProducts.HideSelection = false;
        this.listViewProducts.MultiSelect = false;
        this.listViewProducts.UseCompatibleStateImageBehavior = false;
        this.listViewProducts.View = System.Windows.Forms.View.Details;
        this.listViewProducts.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewProducts_ColumnClick);
        this.listViewProducts.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewProducts_ItemSelectionChanged);
        this.listViewProducts.Click += new System.EventHandler(this.listViewProducts_Click);
        this.listViewProducts.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewProducts_KeyUp);
        // 
        // colProductName
        // 
        this.colProductName.Text = "Product Name";
        this.colProductName.Width = 250;
        // 
        // colProductId
        // 
        this.colProductId.Text = "Product Id";
        this.colProductId.Width = 70;
        // 
        // colOrderDate
        // 
        this.colOrderDate.Text = "Order Date";
        this.colOrderDate.Width = 80;
        // 
        // colOrderNumber
        // 
        this.colOrderNumber.Text = "Order Number";
        this.colOrderNumber.Width = 90;
        // 
        // colBundle
        // 
        this.colBundle.Text = "Bundle";
        this.colBundle.Width = 50;
        // 
        // colDimReady
        // 
        this.colDimReady.Text = "DIM Ready";
        this.colDimReady.Width = 60;
        // 
        // colLicenseType
        // 
        this.colLicenseType.Text = "License Type";
        this.colLicenseType.Width = 80;
        // 
        // webBrowserMain
        // 
        this.webBrowserMain.Name = "webBrowserMain";
        this.webBrowserMain.ContextMenuStrip = this.contextMenuStripWebBrowserMain;
        this.webBrowserMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.webBrowserMain.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowserMain.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserMain_DocumentCompleted);
        this.webBrowserMain.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowserMain_PreviewKeyDown);
        // 
        // contextMenuStripListViewMain
        // 
        this.contextMenuStripListViewMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.locateInRENROVANStudioToolStripMenuItem,
            this.addSelectedProductToGroupToolStripMenuItem,
            this.addCheckedProductsToGroupToolStripMenuItem,
            this.toolStripSeparator1,
            this.checkAllToolStripMenuItem,
            this.uncheckAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.addProductToDownloadListToolStripMenuItem,
            this.addCheckedProductsToDownloadListToolStripMenuItem,
            this.clearDownloadListToolStripMenuItem,
            this.toolStripSeparator3,
            this.addProductToManageProductDataListToolStripMenuItem,
            this.addToManageProductDataListToolStripMenuItem,
            this.clearManageProductDataListToolStripMenuItem,
            this.manageDataForCheckedProductsToolStripMenuItem,
            this.toolStripSeparator5,
            this.editTagsAndCommentsToolStripMenuItem,
            this.addCheckedProductsToHiddenProductsListToolStripMenuItem,
            this.openProductFolderInExplorerToolStripMenuItem,
            this.deleteProductFolderToolStripMenuItem,
            this.toolStripSeparator6,
            this.addProductToSKUListToolStripMenuItem,
            this.createSKUListForCheckedProductsToolStripMenuItem,
            this.clearSKUListToolStripMenuItem,
            this.toolStripSeparator8,
            this.copyProductURLToolStripMenuItem,
            this.addCheckedProductsToUrlListToolStripMenuItem,
            this.clearUrlListToolStripMenuItem});
        // 
        // locateInRENROVANStudioToolStripMenuItem
        // 
        this.locateInRENROVANStudioToolStripMenuItem.Name = "locateInRENROVANStudioToolStripMenuItem";
        this.locateInRENROVANStudioToolStripMenuItem.Text = "Locate in RENROVAN Studio";
        this.locateInRENROVANStudioToolStripMenuItem.Click += new System.EventHandler(this.locateInRENROVANStudioToolStripMenuItem_Click);
        // 
        // addSelectedProductToGroupToolStripMenuItem
        // 
        this.addSelectedProductToGroupToolStripMenuItem.Name = "addSelectedProductToGroupToolStripMenuItem";
        this.addSelectedProductToGroupToolStripMenuItem.Text = "Add Selected Product to Group";
        this.addSelectedProductToGroupToolStripMenuItem.Click += new System.EventHandler(this.addProductToGroupToolStripMenuItem_Click);
        // 
        // addCheckedProductsToGroupToolStripMenuItem
        // 
        this.addCheckedProductsToGroupToolStripMenuItem.Name = "addCheckedProductsToGroupToolStripMenuItem";
        this.addCheckedProductsToGroupToolStripMenuItem.Text = "Add Checked Products to Group";
        this.addCheckedProductsToGroupToolStripMenuItem.Click += new System.EventHandler(this.addCheckedProductsToGroupToolStripMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        // 
        // checkAllToolStripMenuItem
        // 
        this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
        this.checkAllToolStripMenuItem.Text = "Check All";
        this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.checkAllToolStripMenuItem_Click);
        // 
        // uncheckAllToolStripMenuItem
        // 
        this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
        this.uncheckAllToolStripMenuItem.Text = "Uncheck All";
        this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        // 
        // addProductToDownloadListToolStripMenuItem
        // 
        this.addProductToDownloadListToolStripMenuItem.Name = "addProductToDownloadListToolStripMenuItem";
        this.addProductToDownloadListToolStripMenuItem.Text = "Add Product to Download List";
        this.addProductToDownloadListToolStripMenuItem.Click += new System.EventHandler(this.addProductToDownloadListToolStripMenuItem_Click);
        // 
        // addCheckedProductsToDownloadListToolStripMenuItem
        // 
        this.addCheckedProductsToDownloadListToolStripMenuItem.Name = "addCheckedProductsToDownloadListToolStripMenuItem";
        this.addCheckedProductsToDownloadListToolStripMenuItem.Text = "Add Checked Products to Download List";
        this.addCheckedProductsToDownloadListToolStripMenuItem.Click += new System.EventHandler(this.addCheckedProductsToDownloadListToolStripMenuItem_Click);
        // 
        // clearDownloadListToolStripMenuItem
        // 
        this.clearDownloadListToolStripMenuItem.Name = "clearDownloadListToolStripMenuItem";
        this.clearDownloadListToolStripMenuItem.Text = "Clear Download List";
        this.clearDownloadListToolStripMenuItem.Click += new System.EventHandler(this.clearDownloadListToolStripMenuItem_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        // 
        // addProductToManageProductDataListToolStripMenuItem
        // 
        this.addProductToManageProductDataListToolStripMenuItem.Name = "addProductToManageProductDataListToolStripMenuItem";
        this.addProductToManageProductDataListToolStripMenuItem.Text = "Add Product to Manage Product Data List";
        this.addProductToManageProductDataListToolStripMenuItem.Click += new System.EventHandler(this.addProductToManageProductDataListToolStripMenuItem_Click);
        // 
        // addToManageProductDataListToolStripMenuItem
        // 
        this.addToManageProductDataListToolStripMenuItem.Name = "addToManageProductDataListToolStripMenuItem";
        this.addToManageProductDataListToolStripMenuItem.Text = "Add Checked Products to Manage Product Data List";
        this.addToManageProductDataListToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAddToManageProductDataList_Click);
        // 
        // clearManageProductDataListToolStripMenuItem
        // 
        this.clearManageProductDataListToolStripMenuItem.Name = "clearManageProductDataListToolStripMenuItem";
        this.clearManageProductDataListToolStripMenuItem.Text = "Clear Manage Product Data List";
        this.clearManageProductDataListToolStripMenuItem.Click += new System.EventHandler(this.clearManageProductDataListToolStripMenuItem_Click);
        // 
        // manageDataForCheckedProductsToolStripMenuItem
        // 
        this.manageDataForCheckedProductsToolStripMenuItem.Name = "manageDataForCheckedProductsToolStripMenuItem";
        this.manageDataForCheckedProductsToolStripMenuItem.Text = "Manage Data for Checked Products";
        this.manageDataForCheckedProductsToolStripMenuItem.Click += new System.EventHandler(this.manageDataForCheckedProductsToolStripMenuItem_Click);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        // 
        // editTagsAndCommentsToolStripMenuItem
        // 
        this.editTagsAndCommentsToolStripMenuItem.Name = "editTagsAndCommentsToolStripMenuItem";
        this.editTagsAndCommentsToolStripMenuItem.Text = "Edit Tags and Comments";
        this.editTagsAndCommentsToolStripMenuItem.Click += new System.EventHandler(this.editTagsAndCommentsToolStripMenuItem_Click);
        // 
        // addCheckedProductsToHiddenProductsListToolStripMenuItem
        // 
        this.addCheckedProductsToHiddenProductsListToolStripMenuItem.Name = "addCheckedProductsToHiddenProductsListToolStripMenuItem";
        this.addCheckedProductsToHiddenProductsListToolStripMenuItem.Text = "Add Checked Products to Hidden Products List";
        this.addCheckedProductsToHiddenProductsListToolStripMenuItem.Click += new System.EventHandler(this.addCheckedProductsToHiddenProductsListToolStripMenuItem_Click);
        // 
        // openProductFolderInExplorerToolStripMenuItem
        // 
        this.openProductFolderInExplorerToolStripMenuItem.Name = "openProductFolderInExplorerToolStripMenuItem";
        this.openProductFolderInExplorerToolStripMenuItem.Text = "Open Product Folder in Explorer";
        this.openProductFolderInExplorerToolStripMenuItem.Click += new System.EventHandler(this.openProductFolderInFileExplorerToolStripMenuItem_Click);
        // 
        // deleteProductFolderToolStripMenuItem
        // 
        this.deleteProductFolderToolStripMenuItem.Name = "deleteProductFolderToolStripMenuItem";
        this.deleteProductFolderToolStripMenuItem.Text = "Delete Product Folder";
        this.deleteProductFolderToolStripMenuItem.Click += new System.EventHandler(this.deleteProductFolderToolStripMenuItem_Click);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = "toolStripSeparator6";
        // 
        // addProductToSKUListToolStripMenuItem
        // 
        this.addProductToSKUListToolStripMenuItem.Name = "addProductToSKUListToolStripMenuItem";
        this.addProductToSKUListToolStripMenuItem.Text = "Add Product to SKU List";
        this.addProductToSKUListToolStripMenuItem.Click += new System.EventHandler(this.addProductToSKUListToolStripMenuItem_Click);
        // 
        // createSKUListForCheckedProductsToolStripMenuItem
        // 
        this.createSKUListForCheckedProductsToolStripMenuItem.Name = "createSKUListForCheckedProductsToolStripMenuItem";
        this.createSKUListForCheckedProductsToolStripMenuItem.Text = "Create SKU List for Checked Products";
        this.createSKUListForCheckedProductsToolStripMenuItem.Click += new System.EventHandler(this.AddCheckedProductsToSkuListToolStripMenuItem_Click);
        // 
        // clearSKUListToolStripMenuItem
        // 
        this.clearSKUListToolStripMenuItem.Name = "clearSKUListToolStripMenuItem";
        this.clearSKUListToolStripMenuItem.Text = "Clear SKU List";
        this.clearSKUListToolStripMenuItem.Click += new System.EventHandler(this.clearSkuListAndClipboardToolStripMenuItem_Click);
        // 
        // toolStripSeparator8
        // 
        this.toolStripSeparator8.Name = "toolStripSeparator8";
        // 
        // copyProductURLToolStripMenuItem
        // 
        this.copyProductURLToolStripMenuItem.Name = "copyProductURLToolStripMenuItem";
        this.copyProductURLToolStripMenuItem.Text = "Copy Product URL";
        this.copyProductURLToolStripMenuItem.Click += new System.EventHandler(this.copyProductURLToolStripMenuItem_Click);
        // 
        // addCheckedProductsToUrlListToolStripMenuItem
        // 
        this.addCheckedProductsToUrlListToolStripMenuItem.Name = "addCheckedProductsToUrlListToolStripMenuItem";
        this.addCheckedProductsToUrlListToolStripMenuItem.Text = "Add Checked Products to URL List";
        this.addCheckedProductsToUrlListToolStripMenuItem.Click += new System.EventHandler(this.addCheckedProductsToUrlListToolStripMenuItem_Click);
        // 
        // clearUrlListToolStripMenuItem
        // 
        this.clearUrlListToolStripMenuItem.Name = "clearUrlListToolStripMenuItem";
        this.clearUrlListToolStripMenuItem.Text = "Clear URL List";
        this.clearUrlListToolStripMenuItem.Click += new System.EventHandler(this.clearUrlListToolStripMenuItem_Click);
        // 
        // contextMenuStripWebBrowserMain
        // 
        this.contextMenuStripWebBrowserMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backToolStripMenuItem,
            this.forwardToolStripMenuItem,
            this.refreshToolStripMenuItem});
        // 
        // backToolStripMenuItem
        // 
        this.backToolStripMenuItem.Name = "backToolStripMenuItem";
        this.backToolStripMenuItem.Text = "Back";
        this.backToolStripMenuItem.Click += new System.EventHandler(this.backToolStripMenuItem_Click);
        // 
        // forwardToolStripMenuItem
        // 
        this.forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
        this.forwardToolStripMenuItem.Text = "Forward";
        this.forwardToolStripMenuItem.Click += new System.EventHandler(this.forwardToolStripMenuItem_Click);
        // 
        // refreshToolStripMenuItem
        // 
        this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
        this.refreshToolStripMenuItem.Text = "Refresh";
        this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
        // 
        // groupBoxTest
        // 
        this.groupBoxTest.Controls.Add(this.buttonCheckLogin);
        this.groupBoxTest.Controls.Add(this.buttonCheckSku);
        this.groupBoxTest.Controls.Add(this.button1);
        this.groupBoxTest.Controls.Add(this.button2);
        this.groupBoxTest.Controls.Add(this.button3);
        this.groupBoxTest.Controls.Add(this.button5);
        this.groupBoxTest.Controls.Add(this.button6);
        this.groupBoxTest.Controls.Add(this.button7);
        this.groupBoxTest.Controls.Add(this.button8);
        this.groupBoxTest.Controls.Add(this.buttonCreateTable);
        this.groupBoxTest.Controls.Add(this.buttonGetPromoSkuList);
        this.groupBoxTest.Controls.Add(this.buttonTestForm);
        this.groupBoxTest.Controls.Add(this.checkBoxTestLibraryJsonData);
        this.groupBoxTest.Controls.Add(this.checkBoxTestProductPageDownload);
        this.groupBoxTest.Controls.Add(this.checkBoxLogOut);
        this.groupBoxTest.Controls.Add(this.checkBoxEditLibraryPageCssMode);
        this.groupBoxTest.Controls.Add(this.label1);
        this.groupBoxTest.Controls.Add(this.label2);
        this.groupBoxTest.Controls.Add(this.labelLibFile);
        this.groupBoxTest.Location = new System.Drawing.Point(6, 6);
        this.groupBoxTest.Name = "groupBoxTest";
        this.groupBoxTest.Size = new System.Drawing.Size(560, 250);
        this.groupBoxTest.Text = "Test";
        // 
        // buttonCheckLogin
        // 
        this.buttonCheckLogin.Location = new System.Drawing.Point(6, 19);
        this.buttonCheckLogin.Name = "buttonCheckLogin";
        this.buttonCheckLogin.Size = new System.Drawing.Size(110, 23);
        this.buttonCheckLogin.Text = "Check Login";
        this.buttonCheckLogin.UseVisualStyleBackColor = true;
        this.buttonCheckLogin.Click += new System.EventHandler(this.buttonCheckLogin_Click);
        // 
        // buttonCheckSku
        // 
        this.buttonCheckSku.Location = new System.Drawing.Point(6, 48);
        this.buttonCheckSku.Name = "buttonCheckSku";
        this.buttonCheckSku.Size = new System.Drawing.Size(110, 23);
        this.buttonCheckSku.Text = "Check SKU";
        this.buttonCheckSku.UseVisualStyleBackColor = true;
        this.buttonCheckSku.Click += new System.EventHandler(this.buttonCheckSku_Click);
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(6, 77);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(110, 23);
        this.button1.Text = "button1";
        this.button1.UseVisualStyleBackColor = true;
        // 
        // button2
        // 
        this.button2.Location = new System.Drawing.Point(6, 106);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(110, 23);
        this.button2.Text = "button2";
        this.button2.UseVisualStyleBackColor = true;
        // 
        // button3
        // 
        this.button3.Location = new System.Drawing.Point(6, 135);
        this.button3.Name = "button3";
        this.button3.Size = new System.Drawing.Size(110, 23);
        this.button3.Text = "Read History";
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new System.EventHandler(this.button3_Click);
        // 
        // button5
        // 
        this.button5.Location = new System.Drawing.Point(6, 164);
        this.button5.Name = "button5";
        this.button5.Size = new System.Drawing.Size(110, 23);
        this.button5.Text = "Copy Checked SKUs";
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new System.EventHandler(this.button5_Click);
        // 
        // button6
        // 
        this.button6.Location = new System.Drawing.Point(6, 193);
        this.button6.Name = "button6";
        this.button6.Size = new System.Drawing.Size(110, 23);
        this.button6.Text = "button6";
        this.button6.UseVisualStyleBackColor = true;
        this.button6.Click += new System.EventHandler(this.button6_Click);
        // 
        // button7
        // 
        this.button7.Location = new System.Drawing.Point(122, 19);
        this.button7.Name = "button7";
        this.button7.Size = new System.Drawing.Size(110, 23);
        this.button7.Text = "Download Page";
        this.button7.UseVisualStyleBackColor = true;
        this.button7.Click += new System.EventHandler(this.button7_Click);
        // 
        // button8
        // 
        this.button8.Location = new System.Drawing.Point(122, 48);
        this.button8.Name = "button8";
        this.button8.Size = new System.Drawing.Size(110, 23);
        this.button8.Text = "Page Content";
        this.button8.UseVisualStyleBackColor = true;
        this.button8.Click += new System.EventHandler(this.button8_Click);
        // 
        // buttonCreateTable
        // 
        this.buttonCreateTable.Location = new System.Drawing.Point(122, 77);
        this.buttonCreateTable.Name = "buttonCreateTable";
        this.buttonCreateTable.Size = new System.Drawing.Size(110, 23);
        this.buttonCreateTable.Text = "Create Table";
        this.buttonCreateTable.UseVisualStyleBackColor = true;
        this.buttonCreateTable.Click += new System.EventHandler(this.buttonCreateTable_Click);
        // 
        // buttonGetPromoSkuList
        // 
        this.buttonGetPromoSkuList.Location = new System.Drawing.Point(122, 106);
        this.buttonGetPromoSkuList.Name = "buttonGetPromoSkuList";
        this.buttonGetPromoSkuList.Size = new System.Drawing.Size(110, 23);
        this.buttonGetPromoSkuList.Text = "Promo SKU List";
        this.buttonGetPromoSkuList.UseVisualStyleBackColor = true;
        this.buttonGetPromoSkuList.Click += new System.EventHandler(this.buttonGetPromoSkuList_Click);
        // 
        // buttonTestForm
        // 
        this.buttonTestForm.Location = new System.Drawing.Point(122, 135);
        this.buttonTestForm.Name = "buttonTestForm";
        this.buttonTestForm.Size = new System.Drawing.Size(110, 23);
        this.buttonTestForm.Text = "Test Form";
        this.buttonTestForm.UseVisualStyleBackColor = true;
        this.buttonTestForm.Click += new System.EventHandler(this.buttonTestForm_Click);
        // 
        // checkBoxTestLibraryJsonData
        // 
        this.checkBoxTestLibraryJsonData.Location = new System.Drawing.Point(250, 19);
        this.checkBoxTestLibraryJsonData.Name = "checkBoxTestLibraryJsonData";
        this.checkBoxTestLibraryJsonData.Size = new System.Drawing.Size(160, 17);
        this.checkBoxTestLibraryJsonData.Text = "Test Library JSON Data";
        this.checkBoxTestLibraryJsonData.AutoSize = true;
        this.checkBoxTestLibraryJsonData.UseVisualStyleBackColor = true;
        // 
        // checkBoxTestProductPageDownload
        // 
        this.checkBoxTestProductPageDownload.Location = new System.Drawing.Point(250, 42);
        this.checkBoxTestProductPageDownload.Name = "checkBoxTestProductPageDownload";
        this.checkBoxTestProductPageDownload.Size = new System.Drawing.Size(160, 17);
        this.checkBoxTestProductPageDownload.Text = "Test Product Page Download";
        this.checkBoxTestProductPageDownload.AutoSize = true;
        this.checkBoxTestProductPageDownload.UseVisualStyleBackColor = true;
        this.checkBoxTestProductPageDownload.CheckedChanged += new System.EventHandler(this.checkBoxTestProductPageDownload_CheckedChanged);
        // 
        // checkBoxLogOut
        // 
        this.checkBoxLogOut.Location = new System.Drawing.Point(250, 65);
        this.checkBoxLogOut.Name = "checkBoxLogOut";
        this.checkBoxLogOut.Size = new System.Drawing.Size(160, 17);
        this.checkBoxLogOut.Text = "Log Out";
        this.checkBoxLogOut.AutoSize = true;
        this.checkBoxLogOut.UseVisualStyleBackColor = true;
        // 
        // checkBoxEditLibraryPageCssMode
        // 
        this.checkBoxEditLibraryPageCssMode.Location = new System.Drawing.Point(250, 88);
        this.checkBoxEditLibraryPageCssMode.Name = "checkBoxEditLibraryPageCssMode";
        this.checkBoxEditLibraryPageCssMode.Size = new System.Drawing.Size(160, 17);
        this.checkBoxEditLibraryPageCssMode.Text = "Edit Library Page CSS Mode";
        this.checkBoxEditLibraryPageCssMode.AutoSize = true;
        this.checkBoxEditLibraryPageCssMode.UseVisualStyleBackColor = true;
        this.checkBoxEditLibraryPageCssMode.CheckedChanged += new System.EventHandler(this.checkBoxEditLibraryPageCssMode_CheckedChanged);
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(250, 140);
        this.label1.Name = "label1";
        this.label1.Text = "label1";
        this.label1.AutoSize = true;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(250, 160);
        this.label2.Name = "label2";
        this.label2.Text = "label2";
        this.label2.AutoSize = true;
        // 
        // labelLibFile
        // 
        this.labelLibFile.Location = new System.Drawing.Point(250, 180);
        this.labelLibFile.Name = "labelLibFile";
        this.labelLibFile.Text = "";
        this.labelLibFile.AutoSize = true;
        // 
        // groupBoxWorkArounds
        // 
        this.groupBoxWorkArounds.Controls.Add(this.labelJsonTotalRecordsOffset);
        this.groupBoxWorkArounds.Controls.Add(this.numericUpDownJsonTotalRecordsOffset);
        this.groupBoxWorkArounds.Controls.Add(this.buttonCollectGarbage);
        this.groupBoxWorkArounds.Controls.Add(this.buttonClearIeCache);
        this.groupBoxWorkArounds.Controls.Add(this.checkBoxEnableProductDataCheck);
        this.groupBoxWorkArounds.Location = new System.Drawing.Point(572, 6);
        this.groupBoxWorkArounds.Name = "groupBoxWorkArounds";
        this.groupBoxWorkArounds.Size = new System.Drawing.Size(360, 130);
        this.groupBoxWorkArounds.Text = "Work Arounds";
        // 
        // labelJsonTotalRecordsOffset
        // 
        this.labelJsonTotalRecordsOffset.Location = new System.Drawing.Point(6, 21);
        this.labelJsonTotalRecordsOffset.Name = "labelJsonTotalRecordsOffset";
        this.labelJsonTotalRecordsOffset.Text = "JSON Total Records Offset";
        this.labelJsonTotalRecordsOffset.AutoSize = true;
        // 
        // numericUpDownJsonTotalRecordsOffset
        // 
        this.numericUpDownJsonTotalRecordsOffset.Location = new System.Drawing.Point(160, 19);
        this.numericUpDownJsonTotalRecordsOffset.Name = "numericUpDownJsonTotalRecordsOffset";
        this.numericUpDownJsonTotalRecordsOffset.Size = new System.Drawing.Size(70, 20);
        this.numericUpDownJsonTotalRecordsOffset.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        this.numericUpDownJsonTotalRecordsOffset.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
        this.numericUpDownJsonTotalRecordsOffset.ValueChanged += new System.EventHandler(this.numericUpDownJsonTotalRecordsOffset_ValueChanged);
        // 
        // buttonCollectGarbage
        // 
        this.buttonCollectGarbage.Location = new System.Drawing.Point(6, 45);
        this.buttonCollectGarbage.Name = "buttonCollectGarbage";
        this.buttonCollectGarbage.Size = new System.Drawing.Size(130, 23);
        this.buttonCollectGarbage.Text = "Collect Garbage";
        this.buttonCollectGarbage.UseVisualStyleBackColor = true;
        this.buttonCollectGarbage.Click += new System.EventHandler(this.buttonCollectGarbage_Click);
        // 
        // buttonClearIeCache
        // 
        this.buttonClearIeCache.Location = new System.Drawing.Point(142, 45);
        this.buttonClearIeCache.Name = "buttonClearIeCache";
        this.buttonClearIeCache.Size = new System.Drawing.Size(130, 23);
        this.buttonClearIeCache.Text = "Clear IE Session";
        this.buttonClearIeCache.UseVisualStyleBackColor = true;
        this.buttonClearIeCache.Click += new System.EventHandler(this.buttonClearIeCache_Click);
        // 
        // checkBoxEnableProductDataCheck
        // 
        this.checkBoxEnableProductDataCheck.Location = new System.Drawing.Point(6, 76);
        this.checkBoxEnableProductDataCheck.Name = "checkBoxEnableProductDataCheck";
        this.checkBoxEnableProductDataCheck.Size = new System.Drawing.Size(200, 17);
        this.checkBoxEnableProductDataCheck.Text = "Enable Product Data Check";
        this.checkBoxEnableProductDataCheck.AutoSize = true;
        this.checkBoxEnableProductDataCheck.UseVisualStyleBackColor = true;
        this.checkBoxEnableProductDataCheck.Checked = true;
        this.checkBoxEnableProductDataCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxEnableProductDataCheck.CheckedChanged += new System.EventHandler(this.checkBoxEnableProductDataCheck_CheckedChanged);
        // 
        // groupBoxSql
        // 
        this.groupBoxSql.Controls.Add(this.buttonTestSql);
        this.groupBoxSql.Controls.Add(this.buttonUpdateSqlKey);
        this.groupBoxSql.Controls.Add(this.buttonVacuumDatabase);
        this.groupBoxSql.Controls.Add(this.buttonExportSku);
        this.groupBoxSql.Location = new System.Drawing.Point(572, 142);
        this.groupBoxSql.Name = "groupBoxSql";
        this.groupBoxSql.Size = new System.Drawing.Size(360, 80);
        this.groupBoxSql.Text = "SQL";
        // 
        // buttonTestSql
        // 
        this.buttonTestSql.Location = new System.Drawing.Point(6, 19);
        this.buttonTestSql.Name = "buttonTestSql";
        this.buttonTestSql.Size = new System.Drawing.Size(110, 23);
        this.buttonTestSql.Text = "Test SQL";
        this.buttonTestSql.UseVisualStyleBackColor = true;
        this.buttonTestSql.Click += new System.EventHandler(this.buttonTestSql_Click);
        // 
        // buttonUpdateSqlKey
        // 
        this.buttonUpdateSqlKey.Location = new System.Drawing.Point(122, 19);
        this.buttonUpdateSqlKey.Name = "buttonUpdateSqlKey";
        this.buttonUpdateSqlKey.Size = new System.Drawing.Size(110, 23);
        this.buttonUpdateSqlKey.Text = "Update SQL Key";
        this.buttonUpdateSqlKey.UseVisualStyleBackColor = true;
        this.buttonUpdateSqlKey.Click += new System.EventHandler(this.buttonUpdateSqlKey_Click);
        // 
        // buttonVacuumDatabase
        // 
        this.buttonVacuumDatabase.Location = new System.Drawing.Point(238, 19);
        this.buttonVacuumDatabase.Name = "buttonVacuumDatabase";
        this.buttonVacuumDatabase.Size = new System.Drawing.Size(110, 23);
        this.buttonVacuumDatabase.Text = "Vacuum Database";
        this.buttonVacuumDatabase.UseVisualStyleBackColor = true;
        this.buttonVacuumDatabase.Click += new System.EventHandler(this.buttonVacuumDatabase_Click);
        // 
        // buttonExportSku
        // 
        this.buttonExportSku.Location = new System.Drawing.Point(6, 48);
        this.buttonExportSku.Name = "buttonExportSku";
        this.buttonExportSku.Size = new System.Drawing.Size(110, 23);
        this.buttonExportSku.Text = "Export SKU";
        this.buttonExportSku.UseVisualStyleBackColor = true;
        this.buttonExportSku.Click += new System.EventHandler(this.buttonExportSku_Click);
        // 
        // buttonSetProductDataFolder
        // 
        this.buttonSetProductDataFolder.Location = new System.Drawing.Point(6, 6);
        this.buttonSetProductDataFolder.Name = "buttonSetProductDataFolder";
        this.buttonSetProductDataFolder.Size = new System.Drawing.Size(150, 23);
        this.buttonSetProductDataFolder.Text = "Product Data Folder";
        this.buttonSetProductDataFolder.UseVisualStyleBackColor = true;
        this.buttonSetProductDataFolder.Click += new System.EventHandler(this.buttonSetProductDataFolder_Click);
        // 
        // labelProductDataFolder
        // 
        this.labelProductDataFolder.Location = new System.Drawing.Point(162, 11);
        this.labelProductDataFolder.Name = "labelProductDataFolder";
        this.labelProductDataFolder.Text = "Data folder not set!";
        this.labelProductDataFolder.AutoSize = true;
        // 
        // groupBoxBackup
        // 
        this.groupBoxBackup.Controls.Add(this.buttonSetBackupFolder);
        this.groupBoxBackup.Controls.Add(this.labelBackupFolder);
        this.groupBoxBackup.Location = new System.Drawing.Point(6, 40);
        this.groupBoxBackup.Name = "groupBoxBackup";
        this.groupBoxBackup.Size = new System.Drawing.Size(600, 50);
        this.groupBoxBackup.Text = "Backup";
        // 
        // buttonSetBackupFolder
        // 
        this.buttonSetBackupFolder.Location = new System.Drawing.Point(6, 17);
        this.buttonSetBackupFolder.Name = "buttonSetBackupFolder";
        this.buttonSetBackupFolder.Size = new System.Drawing.Size(150, 23);
        this.buttonSetBackupFolder.Text = "Backup Folder";
        this.buttonSetBackupFolder.UseVisualStyleBackColor = true;
        this.buttonSetBackupFolder.Click += new System.EventHandler(this.buttonSetBackupFolder_Click);
        // 
        // labelBackupFolder
        // 
        this.labelBackupFolder.Location = new System.Drawing.Point(162, 22);
        this.labelBackupFolder.Name = "labelBackupFolder";
        this.labelBackupFolder.Text = "Not Set";
        this.labelBackupFolder.AutoSize = true;
        // 
        // groupBoxDim
        // 
        this.groupBoxDim.Controls.Add(this.groupBoxDefaultDataSource);
        this.groupBoxDim.Controls.Add(this.buttonSetPathManifestFilesFolder);
        this.groupBoxDim.Controls.Add(this.labelPathManifestFilesFolder);
        this.groupBoxDim.Controls.Add(this.buttonImportManifestFiles);
        this.groupBoxDim.Location = new System.Drawing.Point(6, 96);
        this.groupBoxDim.Name = "groupBoxDim";
        this.groupBoxDim.Size = new System.Drawing.Size(600, 130);
        this.groupBoxDim.Text = "DIM";
        // 
        // groupBoxDefaultDataSource
        // 
        this.groupBoxDefaultDataSource.Controls.Add(this.radioButtonDataSourceManifestFiles);
        this.groupBoxDefaultDataSource.Controls.Add(this.radioButtonDataSourceDatabase);
        this.groupBoxDefaultDataSource.Location = new System.Drawing.Point(6, 17);
        this.groupBoxDefaultDataSource.Name = "groupBoxDefaultDataSource";
        this.groupBoxDefaultDataSource.Size = new System.Drawing.Size(250, 70);
        this.groupBoxDefaultDataSource.Text = "Default Data Source";
        // 
        // radioButtonDataSourceManifestFiles
        // 
        this.radioButtonDataSourceManifestFiles.Location = new System.Drawing.Point(6, 19);
        this.radioButtonDataSourceManifestFiles.Name = "radioButtonDataSourceManifestFiles";
        this.radioButtonDataSourceManifestFiles.Size = new System.Drawing.Size(150, 17);
        this.radioButtonDataSourceManifestFiles.Text = "Manifest Files Folder";
        this.radioButtonDataSourceManifestFiles.AutoSize = true;
        this.radioButtonDataSourceManifestFiles.UseVisualStyleBackColor = true;
        this.radioButtonDataSourceManifestFiles.Checked = true;
        this.radioButtonDataSourceManifestFiles.Click += new System.EventHandler(this.radioButtonDataSourceManifestFiles_Click);
        // 
        // radioButtonDataSourceDatabase
        // 
        this.radioButtonDataSourceDatabase.Location = new System.Drawing.Point(6, 42);
        this.radioButtonDataSourceDatabase.Name = "radioButtonDataSourceDatabase";
        this.radioButtonDataSourceDatabase.Size = new System.Drawing.Size(150, 17);
        this.radioButtonDataSourceDatabase.Text = "Imported Files";
        this.radioButtonDataSourceDatabase.AutoSize = true;
        this.radioButtonDataSourceDatabase.UseVisualStyleBackColor = true;
        this.radioButtonDataSourceDatabase.Click += new System.EventHandler(this.radioButtonDataSourceDatabase_Click);
        // 
        // buttonSetPathManifestFilesFolder
        // 
        this.buttonSetPathManifestFilesFolder.Location = new System.Drawing.Point(262, 19);
        this.buttonSetPathManifestFilesFolder.Name = "buttonSetPathManifestFilesFolder";
        this.buttonSetPathManifestFilesFolder.Size = new System.Drawing.Size(150, 23);
        this.buttonSetPathManifestFilesFolder.Text = "Manifest Files Folder";
        this.buttonSetPathManifestFilesFolder.UseVisualStyleBackColor = true;
        this.buttonSetPathManifestFilesFolder.Click += new System.EventHandler(this.buttonSetPathManifestFilesFolder_Click_1);
        // 
        // labelPathManifestFilesFolder
        // 
        this.labelPathManifestFilesFolder.Location = new System.Drawing.Point(262, 47);
        this.labelPathManifestFilesFolder.Name = "labelPathManifestFilesFolder";
        this.labelPathManifestFilesFolder.Text = "Not Set";
        this.labelPathManifestFilesFolder.AutoSize = true;
        // 
        // buttonImportManifestFiles
        // 
        this.buttonImportManifestFiles.Location = new System.Drawing.Point(262, 70);
        this.buttonImportManifestFiles.Name = "buttonImportManifestFiles";
        this.buttonImportManifestFiles.Size = new System.Drawing.Size(150, 23);
        this.buttonImportManifestFiles.Text = "Import Manifest Files";
        this.buttonImportManifestFiles.UseVisualStyleBackColor = true;
        this.buttonImportManifestFiles.Click += new System.EventHandler(this.buttonImportManifestFiles_Click);
        // 
        // checkBoxCheckForUpdatesOnProgramStart
        // 
        this.checkBoxCheckForUpdatesOnProgramStart.Location = new System.Drawing.Point(6, 235);
        this.checkBoxCheckForUpdatesOnProgramStart.Name = "checkBoxCheckForUpdatesOnProgramStart";
        this.checkBoxCheckForUpdatesOnProgramStart.Size = new System.Drawing.Size(220, 17);
        this.checkBoxCheckForUpdatesOnProgramStart.Text = "Check for updates on program start";
        this.checkBoxCheckForUpdatesOnProgramStart.AutoSize = true;
        this.checkBoxCheckForUpdatesOnProgramStart.UseVisualStyleBackColor = true;
        this.checkBoxCheckForUpdatesOnProgramStart.Click += new System.EventHandler(this.checkBoxCheckForUpdatesOnStartup_Click);
        // 
        // buttonSetBrowserCompatibility
        // 
        this.buttonSetBrowserCompatibility.Location = new System.Drawing.Point(6, 260);
        this.buttonSetBrowserCompatibility.Name = "buttonSetBrowserCompatibility";
        this.buttonSetBrowserCompatibility.Size = new System.Drawing.Size(150, 23);
        this.buttonSetBrowserCompatibility.Text = "Set Browser Compatibility";
        this.buttonSetBrowserCompatibility.UseVisualStyleBackColor = true;
        this.buttonSetBrowserCompatibility.Click += new System.EventHandler(this.buttonSetBrowserCompatibility_Click);
        // 
        // checkBoxStayOnTop
        // 
        this.checkBoxStayOnTop.Location = new System.Drawing.Point(6, 292);
        this.checkBoxStayOnTop.Name = "checkBoxStayOnTop";
        this.checkBoxStayOnTop.Size = new System.Drawing.Size(160, 17);
        this.checkBoxStayOnTop.Text = "Stay on Top";
        this.checkBoxStayOnTop.AutoSize = true;
        this.checkBoxStayOnTop.UseVisualStyleBackColor = true;
        this.checkBoxStayOnTop.CheckedChanged += new System.EventHandler(this.checkBoxStayOnTop_CheckedChanged);
        // 
        // FormMain
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1048, 680);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.statusStripMain);
        this.Controls.Add(this.menuStripMain);
        this.MainMenuStrip = this.menuStripMain;
        this.Name = "FormMain";
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "FormMain";
        this.Load += new System.EventHandler(this.formMain_Load);
        this.Shown += new System.EventHandler(this.formMain_Shown);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formMain_FormClosing);
        this.ResizeEnd += new System.EventHandler(this.formMain_ResizeEnd);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
        this.menuStripMain.ResumeLayout(false);
        this.menuStripMain.PerformLayout();
        this.statusStripMain.ResumeLayout(false);
        this.statusStripMain.PerformLayout();
        this.tabControl1.ResumeLayout(false);
        this.tabHistory.ResumeLayout(false);
        this.tabHistory.PerformLayout();
        this.tabMisc.ResumeLayout(false);
        this.tabMisc.PerformLayout();
        this.tabSettings.ResumeLayout(false);
        this.tabSettings.PerformLayout();
        this.groupBoxSearch.ResumeLayout(false);
        this.groupBoxSearch.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.groupBoxOfflineMode.ResumeLayout(false);
        this.groupBoxOfflineMode.PerformLayout();
        this.groupBoxTest.ResumeLayout(false);
        this.groupBoxTest.PerformLayout();
        this.groupBoxWorkArounds.ResumeLayout(false);
        this.groupBoxWorkArounds.PerformLayout();
        this.groupBoxSql.ResumeLayout(false);
        this.groupBoxSql.PerformLayout();
        this.groupBoxBackup.ResumeLayout(false);
        this.groupBoxBackup.PerformLayout();
        this.groupBoxDim.ResumeLayout(false);
        this.groupBoxDim.PerformLayout();
        this.groupBoxDefaultDataSource.ResumeLayout(false);
        this.groupBoxDefaultDataSource.PerformLayout();
        this.contextMenuStripListViewMain.ResumeLayout(false);
        this.contextMenuStripWebBrowserMain.ResumeLayout(false);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageSize)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJsonTotalRecordsOffset)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
