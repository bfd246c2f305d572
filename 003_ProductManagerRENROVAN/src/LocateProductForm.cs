/*
 * Shows where a product's files land in the RENROVAN Studio and Poser content libraries, and lets
 * the user send a chosen folder to those programs, keep a "current group" of products and queue
 * products for the DIM install list. LoadProductPaths drives the view: it reads the product's
 * manifest files from either the ManifestFiles folder or the imported Product Data folder.
 * ProcessPaths turns each <File> entry into a "folder|type" record and tracks the shortest and
 * longest folder depth, and ReducePaths cuts each folder to the depth chosen in the up-down box
 * and fills the list. Clicking a row writes the folder into a .dsa script template, then either
 * runs it through rundsa.exe or saves it in the folder named by AppSettings.NetworkLibraryFile.
 * The group and install list live in AppSettings as "sku§|§name" strings; the group is mirrored to
 * data\current group.txt and the window bounds to settings\flpp.ini.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using AngleSharp.Text;
using System.Web;
using System.Drawing;
using ProductManagerRENROVAN;

public partial class LocateProductForm : Form {
    #region Member Variables

    /// <summary>
    /// Static, so a Ctrl-click caught in listViewListPaths_Click is seen by
    /// ListViewListPaths_MouseUp, which then closes the form; FormLocateProductInDs_Load resets it
    /// for each new window.
    /// </summary>
    public static bool CloseLocateProductForm = false;
    /// <summary>
    /// The nCmdShow value that maximizes a window; BringRenrovanStudioToFront passes it to
    /// ShowWindowAsync.
    /// </summary>
    public const int ShowWindowMaximized = 3;

    /// <summary>
    /// _combineManifestFileData collects one "folder|type" string per file entry found by
    /// ProcessPaths, duplicates included; _finalData holds the deduplicated, depth-trimmed rows
    /// that ReducePaths puts in listViewListPaths.
    /// </summary>
    List<string> _finalData, _combineManifestFileData;
    /// <summary>
    /// Folder-depth range over all collected paths, counted in '/'-separated sections; they bound
    /// the up-down box and are shown in the two depth labels.
    /// </summary>
    int _longestPath, _shortestPath;
    /// <summary>
    /// Static, so the current product is shared by every instance of the form and changes whenever
    /// a group row is picked or the group list is rebuilt.
    /// </summary>
    static string _sku, _productName, _select;
    /// <summary>
    /// True while LoadProductPaths runs, so the up-down value set there does not trigger a
    /// ReducePaths before the paths are ready.
    /// </summary>
    bool _processingProduct = false;
    /// <summary>
    /// Set when the user answers Yes to the start prompt; it skips further prompts and is cleared
    /// by the next mouse-up on the paths list.
    /// </summary>
    bool _renrovanStudioStarted = false;
    /// <summary>
    /// True when listViewListPaths shows message rows instead of folders, so clicking them sends no
    /// text to RENROVAN Studio or Poser.
    /// </summary>
    bool _disableListViewListPaths = false;
    /// <summary>
    /// Tags stored after the '|' and shown in the Type column; ListViewListPaths_MouseUp compares
    /// against them to pick the target program, and "??" rows launch nothing.
    /// </summary>
    string _typeRenrovan = "DS";
    string _typePoser = "PS";
    string _typeUnknown = "??";

    /// <summary>
    /// Win32 call that changes a window's show state without waiting for that window to process the
    /// request.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool ShowWindowAsync(HandleRef hWnd, int nCmdShow);

    /// <summary>
    /// Win32 call that brings the given window to the foreground.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool SetForegroundWindow(IntPtr WindowHandle);
    #endregion Member Variables

    #region Constructors

    /// <summary>
    /// select is kept in _select; any value other than "single" makes
    /// UpdateListViewProductGroupsProduct select the group's first product and make it current.
    /// </summary>
    public LocateProductForm(string sku, string productName, string select) {
        this.InitializeComponent();

        // The designer sets StartPosition to Manual, so saved bounds are used as they are; without
        // the file the form is centered on its parent.
        if (File.Exists(AppSettings.ApplicationPath + "\\settings\\flpp.ini")) {
            // Holds x, y, width and height in that order, as SaveSizeAndPosition wrote them.
            int[] location = GetSizeAndPosition();

            this.Location = new Point(location[0], location[1]);
            this.Width = location[2];
            this.Height = location[3];
        } else { this.StartPosition = FormStartPosition.CenterParent; }

        _sku = sku;
        _productName = productName;
        _select = select;

        // Fixes the thread culture, which governs number conversions here and the culture-aware
        // string comparison that sorts the group list.
        Thread.CurrentThread.CurrentCulture = AppSettings.EnUsCultureInfo;
    }

    #endregion Constructors

    #region Form Handlers

    private void FormLocateProductInDs_Load(object sender, EventArgs e) {
        // With a network library set, scripts are written to that folder instead of being run, so
        // the controls that drive a local RENROVAN Studio are hidden.
        if (!string.IsNullOrEmpty(AppSettings.NetworkLibraryFile)) {
            this.buttonDsToFront.Visible = false;
            this.checkBoxRENROVANStudioLegacy.Visible = false;
        }

        CloseLocateProductForm = false;

        // Populate Current Group list from saved file
        if (File.Exists(AppSettings.ApplicationPath + @"\data\current group.txt")) {
            // The file is read only while the in-memory group is null, so a group already held in
            // AppSettings survives closing and reopening this form; an empty file leaves it null.
            if (AppSettings.CurrentGroupProducts == null) {
                string[] groupLines = File.ReadAllLines(AppSettings.ApplicationPath + @"\data\current group.txt");
                
                if (groupLines.Length != 0) {
                    AppSettings.CurrentGroupProducts = new List<string>(groupLines);
                }
            }
        }
    }

    private void FormLocateProductInDs_Shown(object sender, EventArgs e) {

        // The ManifestFiles button starts checked, so choosing "ImportedFiles" unchecks it, and
        // its CheckedChanged handler loads the paths once before the load at the end of this
        // method.
        if (AppSettings.DataSourceType == "ManifestFilesFolder") {
            this.radioButtonDataSourceManifestFiles.Checked = true;
        }
        else if (AppSettings.DataSourceType == "ImportedFiles") {
            this.radioButtonDataSourceDatabase.Checked = true;
        }

        if (File.Exists(AppSettings.ApplicationPath + @"\settings\dslg.ini")) {
            string legacySetting = File.ReadAllText(AppSettings.ApplicationPath + @"\settings\dslg.ini");
            // Skips the 9 characters of "DsLegacy=" written by
            // checkBoxRENROVANStudioLegacy_CheckedChanged, and unreadable text gives false. Setting
            // Checked fires that handler, which writes the same value back.
            legacySetting = legacySetting.Substring(9, legacySetting.Length - 9);
            this.checkBoxRENROVANStudioLegacy.Checked = legacySetting.ToBoolean(defaultValue: false);
        }

        // With _select other than "single" this makes the group's first product current, so the
        // LoadProductPaths below shows that product rather than the one passed to the constructor.
        if (AppSettings.CurrentGroupProducts != null && AppSettings.CurrentGroupProducts.Count > 0) {
            UpdateListViewProductGroupsProduct();
        }

        // The groups list only holds a placeholder row.
        this.listViewProductGroups.Items.Clear();
        this.listViewProductGroups.Items.Add("Not functional yet...");

        LoadProductPaths(_sku);
    }

    public void ApplyProductSelection(string sku, string productName, string select) {
    }

    /// <summary>
    /// Order matters: ProcessPaths fills _combineManifestFileData and the depth range, the up-down
    /// box is then bounded by that range, and ReducePaths builds the rows from both.
    /// </summary>
    public void LoadProductPaths(string sku) {
        _disableListViewListPaths = false;
        // Re-enables the menu that AddToDIMInstallListFromProductGroupToolStripMenuItem_Click
        // switches off.
        this.contextMenuStripListViewListPaths.Enabled = true;
        this.listViewListPaths.Items.Clear();
        // Placeholder row, painted at once by Refresh because the loading below runs on the UI
        // thread.
        this.listViewListPaths.Items.Add("Please wait...");
        this.listViewListPaths.Refresh();

        _processingProduct = true;

        _combineManifestFileData = new List<string>();
        this.labelSku.Text = sku;
        this.labelProductName.Text = _productName;

        // The "000000" sku gets a 0..0 range; every other sku starts with shortest above longest,
        // so the first real path narrows both.
        if (sku == "000000") {
            _longestPath = 0;
            _shortestPath = 0;
        }
        else {
            _longestPath = 1;
            _shortestPath = 10;
        }

        this.labelShortestPath.Text = "";
        this.labelShortestPath.Refresh();
        this.labelLongestPath.Text = "";
        this.labelLongestPath.Refresh();

        string funcReturnValue = "";

        if (this.radioButtonDataSourceManifestFiles.Checked) {
            // Checking the other button unchecks this one, and its CheckedChanged handler reloads
            // the paths from the imported files before this call returns.
            if (AppSettings.ManifestFilesFolder == "Not Set") {
                MessageBox.Show("You need to set the DIM ManifestFiles Folder path (Settings Tab > Default Data Source) before using this feature...", FormMain.ApplicationTitle);

                this.radioButtonDataSourceDatabase.Checked = true;
                return;
            }

            if (!Directory.Exists(AppSettings.ManifestFilesFolder)) {
                MessageBox.Show("The DIM ManifestFiles Folder\r\n\r\n" + AppSettings.ManifestFilesFolder + "\r\n\r\nis inaccessible!  Please select a valid folder (Settings > Misc)...", FormMain.ApplicationTitle);

                this.radioButtonDataSourceDatabase.Checked = true;
                return;
            }

            // Only files whose name holds the sku at Substring(4, 6) are read; funcReturnValue
            // keeps the last result, so it is "plugin" once any file was processed and "" if none
            // matched.
            foreach (var foundFile in Directory.GetFiles(AppSettings.ManifestFilesFolder, "*", SearchOption.TopDirectoryOnly)) {
                if (Path.GetFileName(foundFile).Substring(4, 6) == sku) {
                    funcReturnValue = this.ProcessPaths(foundFile);
                }
            }
        }
        else if (this.radioButtonDataSourceDatabase.Checked) {

            // Imported manifests are all files in ProductData\<sku>\mf.
            string path = AppSettings.ProductDataFolder + @"\" + sku + @"\mf";

            if (Directory.Exists(path)) {
                string[] processFiles = Directory.GetFiles(path);

                for (int i = 0; i < processFiles.Length; i++) {
                    funcReturnValue = this.ProcessPaths(processFiles[i]);
                }
            }
        }

        // Get Product Thumbnail
        this.ShowThumbnail(sku);

        this.labelShortestPath.Text = _shortestPath.ToString();
        this.labelShortestPath.Refresh();
        this.labelLongestPath.Text = _longestPath.ToString();
        this.labelLongestPath.Refresh();

        // Maximum, Minimum, Maximum is needed because NumericUpDown raises Maximum when Minimum
        // exceeds it; with no paths found (longest 1, shortest 10), Minimum 10 lifts Maximum to 10
        // and the second Maximum 1 pulls both back to 1.
        this.numericUpDownPathSectionsSelected.Maximum = _longestPath;
        this.numericUpDownPathSectionsSelected.Minimum = _shortestPath;
        this.numericUpDownPathSectionsSelected.Maximum = _longestPath;
        // Starts at full depth; the ValueChanged this raises is skipped because _processingProduct
        // is still true.
        this.numericUpDownPathSectionsSelected.Value = _longestPath;

        this.ReducePaths(funcReturnValue);
        _processingProduct = false;

        this.Select();
    }

    /// <summary>
    /// Scans one manifest: each "&lt;File" line in scope adds its folder to
    /// _combineManifestFileData with a type tag, widening the depth range as it goes.
    /// </summary>
    private string ProcessPaths(string filename) {
        // An empty name reads nothing and reports "", the same as when no file matched.
        if (filename == "") {
            return "";
        }

        bool inUserDataSection = false;
        string[] manifestLines = File.ReadAllLines(filename);
        string manifestData = "";

        foreach (string line in manifestLines) {
            string tempPath = line.Trim();

            // The section is never closed, so every later line of the file is in scope.
            if (tempPath.StartsWith("<UserInstallPath")) {
                inUserDataSection = true;
            }

            if (inUserDataSection) {
                manifestData += line + "\r\n";

                if (tempPath.StartsWith("<File")) {
                    // Removes these two attributes so they do not end up inside the VALUE match.
                    tempPath = tempPath.Replace(" ACTION=\"Install\"", "");
                    tempPath = tempPath.Replace(" TARGET=\"Content\"", "");

                    // Greedy and case-insensitive, so the match runs to the last quote on the
                    // line.
                    Match m = Regex.Match(tempPath, "VALUE=\".+\"", RegexOptions.IgnoreCase);

                    if (m.Success) {
                        // Drops the first 15 characters of the match and the closing quote, then
                        // keeps only the folder; e.g. a remainder "People/A/B/x.duf" gives
                        // "People/A/B", three sections, with the Replace turning any backslashes
                        // from GetDirectoryName back into '/'.
                        string path = Path.GetDirectoryName(m.ToString().Substring(15, m.ToString().Length - 16)).Replace(@"\", "/");
                        string[] pathParts = path.Split('/');
                        // The match is unanchored and case-insensitive, so a first section that
                        // merely contains one of these words also counts as a RENROVAN Studio path.
                        Match renrovanFolderMatch = Regex.Match(pathParts[0], "AniBlocks|Animals|Camera Presets|Environments|Figures|Light Presets|Lights|People|Presets|Props|Render Presets|Scene Builder|Scenes|Scripts|Shader Presets|Shaders|Vehicles", RegexOptions.IgnoreCase);

                        if (renrovanFolderMatch.Success) {
                            if (pathParts.Length < _shortestPath) {
                                _shortestPath = pathParts.Length;
                            }
                            if (pathParts.Length > _longestPath) {
                                _longestPath = pathParts.Length;
                            }

                            _combineManifestFileData.Add(path + "|" + _typeRenrovan);
                        }
                        // Poser
                        else if (Regex.Match(path, @"Runtime/Libraries/", RegexOptions.IgnoreCase).Success) {
                            // Only these library kinds are kept; other folders under
                            // Runtime/Libraries/ are left out.
                            Match poserFolderMatch = Regex.Match(path, "Runtime/Libraries/(Camera|Character|Face|Hair|Hand|Light|Materials|Pose|Props|Scene)", RegexOptions.IgnoreCase);

                            if (poserFolderMatch.Success) {
                                // The earlier match can sit anywhere in the path, so the prefix is
                                // cut only when the path begins with it; depth is then counted
                                // without it, e.g. "runtime/libraries/pose/a" counts 2.
                                if (path.Substring(0, 18).ToLower() == "runtime/libraries/")
                                    path = path.Substring(18, path.Length - 18);

                                string[] pathPartsPS = path.Split('/');

                                if (pathPartsPS.Length < _shortestPath) {
                                    _shortestPath = pathPartsPS.Length;
                                }
                                if (pathPartsPS.Length > _longestPath) {
                                    _longestPath = pathPartsPS.Length;
                                }

                                _combineManifestFileData.Add(path + "|" + _typePoser);
                            }
                        }
                        else {
                            // Folders that match neither library layout go in as "??" unless their
                            // first section is "data" or "runtime" or contains "readme".
                            string[] splitPath = path.Split('/');

                            if (splitPath[0].ToLower() == "data" || splitPath[0].ToLower() == "runtime" || splitPath[0].ToLower().Contains("readme")) {
                                continue;
                            }
                            else if (splitPath.Length > 1 && splitPath[0].ToLower() == "runtime" && splitPath[1].ToLower() != "libraries") {
                                continue;
                            }
                            else {
                                if (path != "") {
                                    // Depth here comes from the split of the whole path, as for
                                    // RENROVAN Studio folders.
                                    if (pathParts.Length < _shortestPath) {
                                        _shortestPath = pathParts.Length;
                                    }
                                    if (pathParts.Length > _longestPath) {
                                        _longestPath = pathParts.Length;
                                    }

                                    _combineManifestFileData.Add(path + "|" + _typeUnknown);
                                }
                            }
                        }
                    }
                }
            }
        }

        // Every processed file reports "plugin"; ReducePaths uses it to choose the message when no
        // folder qualifies.
        return "plugin";
    }

    /// <summary>
    /// Rebuilds listViewListPaths from _combineManifestFileData at the depth in the up-down box; it
    /// runs after each load and again on every user change of the depth.
    /// </summary>
    private void ReducePaths(string type) {
        addToGroupToolStripMenuItem.Enabled = true;
        addToDIMInstallListToolStripMenuItem.Enabled = true;

        // Each stored entry is "folder|type"; duplicates from several files or lines are dropped
        // first.
        List<string> distinctEntries = _combineManifestFileData.Distinct().ToList();
        List<string> tempDataToDisplay = new List<string>();

        foreach (string combinedManifestFileData in distinctEntries) {
            string[] combinedManifestFileDataParts = combinedManifestFileData.Split('|');
            string currentType = combinedManifestFileDataParts[1];
            string[] combinedManifestFileDataPathParts = combinedManifestFileDataParts[0].Split('/');
            string tempPath = "";

            for (int j = 0; j < combinedManifestFileDataPathParts.Length; j++) {
                // Capitalizes each section, so paths differing only in a section's first letter
                // merge after trimming.
                combinedManifestFileDataPathParts[j] = CapitalizeFirst(combinedManifestFileDataPathParts[j]);
            }

            // Keeps the first N sections, N being the up-down value; e.g. "people/a/b|DS" at depth
            // 2 becomes "People/A/" and then "People/A" with its type "DS".
            for (int j = 0; j < combinedManifestFileDataPathParts.Length; j++) {
                if (Convert.ToInt32(numericUpDownPathSectionsSelected.Value) >= j + 1)
                    tempPath += combinedManifestFileDataPathParts[j] + "/";
            }

            tempPath = tempPath.Substring(0, tempPath.Length - 1);
            // Decodes HTML entities left in the manifest text, e.g. "&amp;" to "&".
            tempPath = HttpUtility.HtmlDecode(tempPath);

            tempDataToDisplay.Add(tempPath + "|" + currentType);
        }

        // Trimming makes deeper folders collapse into their shared parent, so the rows are
        // deduplicated again.
        _finalData = tempDataToDisplay.Distinct().ToList();

        // With no rows for a real sku, the depth labels are cleared and message rows are shown;
        // each ends in '|' so its split yields an empty Type cell.
        if (_finalData.Count == 0 && _sku != "000000") {
            _shortestPath = 0;
            _longestPath = 0;
            this.labelShortestPath.Text = "";
            this.labelShortestPath.Refresh();
            this.labelLongestPath.Text = "";
            this.labelLongestPath.Refresh();

            // "plugin" means a manifest was read but gave no usable folder; otherwise the message
            // depends on which data source found nothing.
            if (type == "plugin") {
                _finalData.Add("This product appears not to have any files in the RENROVAN Studio Product Library.|");
                _finalData.Add("If it's a product for RENROVAN Studio it's most likely a plugin, please check the|");
                _finalData.Add("product's documentation for instructions for how to use it.|");
                _disableListViewListPaths = true;
            }
            else if (this.radioButtonDataSourceManifestFiles.Checked) {
                _finalData.Add("No data file found for this product in the ManifestFiles folder.  If the file has|");
                _finalData.Add("been imported into the Product Data folder, you can select \"Imported Files\"|");
                _finalData.Add("in the \"Data Source\" box instead.  Otherwise you can add the product to|");
                _finalData.Add("the DIM Install List from the Context Menus.|");
                _disableListViewListPaths = true;
            }
            else if (this.radioButtonDataSourceDatabase.Checked) {
                _finalData.Add("No data file found for this product in the Product Data folder.  If it's not in the|");
                _finalData.Add("ManifestFiles folder you can add it to DIM Install List from the Context Menus.|");
                _finalData.Add("If it exists in the ManifestFiles folder you can import it into the Product Data|");
                _finalData.Add("folder under\"RENROVAN Install Manager Data\" on the Settings tab.|");
                _disableListViewListPaths = true;
            }
        }

        this.listViewListPaths.Items.Clear();
        this.listViewListPaths.BeginUpdate();

        foreach (string items in _finalData) {
            string[] itemParts = items.Split('|');

            // The first part fills the path column, the second the Type column.
            this.listViewListPaths.Items.Add(itemParts[0]).SubItems.Add(itemParts[1]);
        }

        this.listViewListPaths.EndUpdate();

        // With nothing listed, the group and install-list actions are switched off; message rows
        // count as items, so those actions stay on when messages are shown.
        if (this.listViewListPaths.Items.Count <= 0) {
            addToGroupToolStripMenuItem.Enabled = false;
            addToDIMInstallListToolStripMenuItem.Enabled = false;
        }
    }
    #endregion Form Handlers

    #region Utility Methods

    /// <summary>
    /// Upper-cases only the first character and leaves the rest, e.g. "hair" gives "Hair"; null and
    /// empty input throw.
    /// </summary>
    public static string CapitalizeFirst(string input) {
        switch (input) {
            case null:
            throw new ArgumentNullException(nameof(input));
            case "":
            throw new ArgumentException($"{nameof(input)} cannot be empty", nameof(input));
            default:
            return input.First().ToString().ToUpper() + input.Substring(1);
        }
    }

    #endregion Utility Methods

    private void ShowThumbnail(string sku) {
        // Pads the sku to six digits to match the Product Data folder names, e.g. "42" becomes
        // "000042".
        sku = string.Format("{0:000000}", Convert.ToInt32(sku));
        // The previous picture is disposed, so its GDI bitmap is freed and its file unlocked.
        if (this.pictureBoxPromoPicture.Image != null) {
            this.pictureBoxPromoPicture.Image.Dispose();
            this.pictureBoxPromoPicture.Image = null;
        }
        // The picture paths get the system's separator: GDI+ opens the file itself, where Mono's
        // mapping of "\" does not reach.

        if (File.Exists(AppSettings.ProductDataFolder + @"\" + sku + @"\thumb.jpg")) {
            this.pictureBoxPromoPicture.Image = Image.FromFile((AppSettings.ProductDataFolder + @"\" + sku + @"\thumb.jpg").Replace('\\', Path.DirectorySeparatorChar));
            this.pictureBoxPromoPicture.Refresh();
        }
        else {
            // Without a thumb.jpg for the sku, the not-found image named in AppSettings is shown.
            this.pictureBoxPromoPicture.Image = Image.FromFile(AppSettings.NotFoundImagePath.Replace('\\', Path.DirectorySeparatorChar));
        }
    }

    /// <summary>
    /// Only changes made outside LoadProductPaths re-trim the list.
    /// </summary>
    private void NumericUpDownPathSectionsSelected_ValueChanged(object sender, EventArgs e) {
        if (!_processingProduct) {
            ReducePaths("");
        }
    }
    /// <summary>
    /// Puts the folder into the quoted argument of the "})( "…" );" call in the ds.dsa template and
    /// saves the script where the current mode wants it.
    /// </summary>
    private void RenrovanStudioPath(string renrovanPath) {
        string contents = File.ReadAllText(AppSettings.ApplicationPath + @"\bin\ds.dsa");
        string replacement = @"})( """ + renrovanPath + @""" );";

        // The replacement keeps the "})( "…" );" shape, so the overwritten ds.dsa still matches on
        // the next call and each call replaces the previous folder.
        contents = Regex.Replace(contents, @"}\)\( "".*"" \);", replacement);

        // Legacy mode only writes dp.dsa; nothing is started and the form stays open.
        if (this.checkBoxRENROVANStudioLegacy.Checked) {
            File.WriteAllText(AppSettings.ApplicationPath + @"\bin\dp.dsa", contents);
            return;
        }

        if (string.IsNullOrEmpty(AppSettings.NetworkLibraryFile)) {
            File.WriteAllText(AppSettings.ApplicationPath + @"\bin\ds.dsa", contents);
        }
        else {
            // With a chosen RENROVAN Studio folder the script is written there as "locate product.dsa",
            // and rundsa is not started.
            File.WriteAllText(Path.Combine(AppSettings.NetworkLibraryFile, "locate product.dsa"), contents);
            return;
        }

        // Runs the saved script through rundsa.exe with the argument "ds".
        Process.Start(AppSettings.ApplicationPath + @"\bin\rundsa.exe", "ds");

        // "Close After Selection" is hidden in the designer, so the form stays open unless that
        // box gets checked.
        if (this.checkBoxCloseAfterSelection.Checked) {
            Close();
        }
    }

    /// <summary>
    /// Same flow as RenrovanStudioPath, but with the ps.dsa template and "ps" passed to rundsa.exe.
    /// </summary>
    private void PoserPath(string poserPath) {
        // The Replace is case-sensitive, so only a lower-case prefix is removed.
        poserPath = poserPath.Replace("runtime/libraries/", "");
        string contents = File.ReadAllText(AppSettings.ApplicationPath + @"\bin\ps.dsa");
        string replacement = @"})( """ + poserPath + @""" );";

        contents = Regex.Replace(contents, @"}\)\( "".*"" \);", replacement);

        if (this.checkBoxRENROVANStudioLegacy.Checked) {
            File.WriteAllText(AppSettings.ApplicationPath + @"\bin\dp.dsa", contents);
            return;
        }

        if (string.IsNullOrEmpty(AppSettings.NetworkLibraryFile)) {
            File.WriteAllText(AppSettings.ApplicationPath + @"\bin\ps.dsa", contents);
        }
        else {
            File.WriteAllText(Path.Combine(AppSettings.NetworkLibraryFile, "locate product.dsa"), contents);
            return;
        }

        Process.Start(AppSettings.ApplicationPath + @"\bin\rundsa.exe", "ps");

        if (this.checkBoxCloseAfterSelection.Checked) {
            Close();
        }
    }

    /// <summary>
    /// Writes the folder, with a leading '/', into other.dsa in the application folder and opens
    /// that file through the shell, so the program associated with .dsa files handles it.
    /// </summary>
    private void UnknownPath(string otherPath) {
        string contents = File.ReadAllText(AppSettings.ApplicationPath + @"\other.dsa");
        string replacement = @"})( ""/" + otherPath + @""" );";

        contents = Regex.Replace(contents, @"}\)\( "".*"" \);", replacement);

        File.WriteAllText(AppSettings.ApplicationPath + @"\other.dsa", contents);

        Process.Start(AppSettings.ApplicationPath + @"\other.dsa");
    }
    
    /// <summary>
    /// Context-menu route to RenrovanStudioPath for the selected row, whatever its Type.
    /// </summary>
    private void TryDsExeFromContextMenu(object sender, EventArgs e) {
        if (this.listViewListPaths.SelectedItems.Count > 0) {
            
            // The start prompt appears only with no network library, no running process found by
            // that name, no earlier Yes, and legacy mode off; No cancels, and Yes only sets the
            // flag and carries on.
            if (string.IsNullOrEmpty(AppSettings.NetworkLibraryFile) && !CheckIfProgramIsRunning("RENROVANStudio") && _renrovanStudioStarted == false) {
                if (!checkBoxRENROVANStudioLegacy.Checked) {
                    DialogResult dialogResult = MessageBox.Show("RENROVAN Studio is not running, do you want to start it?", FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dialogResult == DialogResult.Yes)
                        _renrovanStudioStarted = true;
                    else
                        return;
                }
            }

            // Sends the depth-trimmed path text shown in the selected row.
            string renrovanPath = this.listViewListPaths.SelectedItems[0].SubItems[0].Text;
            this.RenrovanStudioPath(renrovanPath);
        }
    }

    /// <summary>
    /// Same checks as TryDsExeFromContextMenu, but sends the row to PoserPath.
    /// </summary>
    private void TryPsExeFromContextMenu(object sender, EventArgs e) {
        if (this.listViewListPaths.SelectedItems.Count > 0) {
            
            if (string.IsNullOrEmpty(AppSettings.NetworkLibraryFile) && !CheckIfProgramIsRunning("RENROVANStudio") && _renrovanStudioStarted == false) {
                if (!checkBoxRENROVANStudioLegacy.Checked) {
                    DialogResult dialogResult = MessageBox.Show("RENROVAN Studio is not running, do you want to start it?", FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dialogResult == DialogResult.Yes)
                        _renrovanStudioStarted = true;
                    else
                        return;
                }
            }

            string poserPath = this.listViewListPaths.SelectedItems[0].SubItems[0].Text;
            this.PoserPath(poserPath);
        }
    }

    private void buttonClose_Click(object sender, EventArgs e) {
        Close();
    }

    /// <summary>
    /// Mirrors the check box into TopMost; the box itself is hidden in the designer.
    /// </summary>
    private void CheckBoxStayOnTop_CheckedChanged(object sender, EventArgs e) {
        if (this.checkBoxStayOnTop.Checked) {
            this.TopMost = true;
        }
        else {
            this.TopMost = false;
        }
    }

    /// <summary>
    /// Ctrl held while clicking a path marks the form to close once the folder has been sent.
    /// </summary>
    private void listViewListPaths_Click(object sender, EventArgs e) {
        if (Control.ModifierKeys == Keys.Control) {
            CloseLocateProductForm = true;
        }
    }

    /// <summary>
    /// With no row selected, a right-click disables the two "Try" items before the menu opens.
    /// </summary>
    private void ListViewListPaths_MouseDown(object sender, MouseEventArgs e) {
        if (this.listViewListPaths.SelectedItems.Count <= 0) {
            if (e.Button == MouseButtons.Right) {
                this.tryRENROVANStudioToolStripMenuItem.Enabled = false;
                this.tryPoserToolStripMenuItem.Enabled = false;
            }
        }
    }

    /// <summary>
    /// A left click on a row sends it to the program matching its Type; a Ctrl-click also closes
    /// the form.
    /// </summary>
    private void ListViewListPaths_MouseUp(object sender, MouseEventArgs e) {
        // The first mouse-up after a Yes to the start prompt only clears the flag and does nothing
        // else.
        if (_renrovanStudioStarted) {
            _renrovanStudioStarted = false;
            return;
        }

        if (this.listViewListPaths.SelectedItems.Count <= 0) {
            this.tryRENROVANStudioToolStripMenuItem.Enabled = false;
            this.tryPoserToolStripMenuItem.Enabled = false;
            return;
        }
        else {
            this.tryRENROVANStudioToolStripMenuItem.Enabled = true;
            this.tryPoserToolStripMenuItem.Enabled = true;
        }

        // Message rows still enable the menu items but never launch anything.
        if (this._disableListViewListPaths) {
            return;
        }

        string path = this.listViewListPaths.SelectedItems[0].SubItems[0].Text;
        string type = this.listViewListPaths.SelectedItems[0].SubItems[1].Text;

        if (e.Button == MouseButtons.Left) {
            if (type == this._typeRenrovan) {
                if (string.IsNullOrEmpty(AppSettings.NetworkLibraryFile) && !CheckIfProgramIsRunning("RENROVANStudio") && _renrovanStudioStarted == false) {
                    if (!checkBoxRENROVANStudioLegacy.Checked) {
                        DialogResult dialogResult = MessageBox.Show("RENROVAN Studio is not running, do you want to start it?", FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dialogResult == DialogResult.Yes)
                            _renrovanStudioStarted = true;
                        else
                            return;
                    }
                }
                this.RenrovanStudioPath(path);
            }

            if (type == this._typePoser) {
                if (string.IsNullOrEmpty(AppSettings.NetworkLibraryFile) && !CheckIfProgramIsRunning("RENROVANStudio") && _renrovanStudioStarted == false) {
                    if (!checkBoxRENROVANStudioLegacy.Checked) {
                        DialogResult dialogResult = MessageBox.Show("RENROVAN Studio is not running, do you want to start it?", FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dialogResult == DialogResult.Yes)
                            _renrovanStudioStarted = true;
                        else
                            return;
                    }
                }
                this.PoserPath(path);
            }
        }

        if (CloseLocateProductForm) {
            Close();
        }

        // Switching TopMost on and back lifts this form above the launched program, then restores
        // the Stay on Top choice.
        this.TopMost = true;
        this.TopMost = this.checkBoxStayOnTop.Checked;
        return;
    }

    /// <summary>
    /// Process.ToString() ends with the process name in parentheses, so this is true when a found
    /// process's name contains the given name in the same letter case; the array is also kept in
    /// AppSettings.RunningProcesses.
    /// </summary>
    private bool CheckIfProgramIsRunning(string name) {
        AppSettings.RunningProcesses = Process.GetProcessesByName(name);

        foreach (Process p in AppSettings.RunningProcesses) {
            if (p.ToString().Contains(name)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Adds the current product as "sku§|§name"; an identical entry already in the group ends the
    /// call, and the menu item is disabled after an add.
    /// </summary>
    private void AddToGroupToolStripMenuItem_Click(object sender, EventArgs e) {
        if (this.listViewListPaths.Items.Count <= 0) {
            return;
        }

        string addToGroup = _sku + "\u00a7|\u00a7" + _productName;

        if (AppSettings.CurrentGroupProducts == null) {
            AppSettings.CurrentGroupProducts = new List<string>();
        }

        foreach (var groupEntry in AppSettings.CurrentGroupProducts) {
            if (groupEntry == addToGroup) {
                return;
            }
        }

        AppSettings.CurrentGroupProducts.Add(addToGroup);

        UpdateListViewProductGroupsProduct();

        addToGroupToolStripMenuItem.Enabled = false;
    }

    /// <summary>
    /// Rebuilds the group list sorted by product name, shows the name with the sku in the second
    /// column, and saves the unsorted AppSettings list to data\current group.txt, one entry per
    /// line.
    /// </summary>
    private void UpdateListViewProductGroupsProduct()
    {
        this.listViewProductGroupProducts.Items.Clear();

        string[][] tempArray = new string[AppSettings.CurrentGroupProducts.Count][];

        for (int i = 0; i < AppSettings.CurrentGroupProducts.Count; i++)
        {
            // Each entry splits on "§|§" into the sku and the name.
            string[] line = AppSettings.CurrentGroupProducts[i].Split(new string[] { "§|§" }, StringSplitOptions.None);

            tempArray[i] = new string[2];
            tempArray[i][0] = line[0];
            tempArray[i][1] = line[1];
        }

        // CompareTo uses the current culture, which the constructor set.
        Array.Sort(tempArray, delegate (string[] x, string[] y) { return x[1].CompareTo(y[1]); });

        this.listViewProductGroupProducts.BeginUpdate();

        for (int i = 0; i < tempArray.Length; i++)
        {
            this.listViewProductGroupProducts.Items.Add(tempArray[i][1]).SubItems.Add(tempArray[i][0]);
        }

        this.listViewProductGroupProducts.EndUpdate();

        // Any _select other than "single" selects the first row and makes it the current product,
        // without reloading its paths.
        if (_select != "single")
        {
            if (listViewProductGroupProducts.Items.Count > 0)
            {
                listViewProductGroupProducts.Items[0].Selected = true;
                listViewProductGroupProducts.Select();

                _sku = listViewProductGroupProducts.Items[0].SubItems[1].Text;
                _productName = listViewProductGroupProducts.Items[0].SubItems[0].Text;
            }
        }

        File.WriteAllLines(AppSettings.ApplicationPath + @"\data\current group.txt", AppSettings.CurrentGroupProducts);
    }

    /// <summary>
    /// Any key release with a selected row, such as an arrow key moving the selection, loads that
    /// row's product.
    /// </summary>
    private void ListViewProductGroupProducts_KeyUp(object sender, KeyEventArgs e) {
        if (this.listViewProductGroupProducts.SelectedItems.Count == 0) {
            return;
        }

        _sku = this.listViewProductGroupProducts.SelectedItems[0].SubItems[1].Text;
        _productName = this.listViewProductGroupProducts.SelectedItems[0].SubItems[0].Text;

        this.ShowThumbnail(_sku);
        this.LoadProductPaths(_sku);
    }

    private void ListViewProductGroupProducts_SelectedIndexChanged(object sender, EventArgs e) {
    }

    /// <summary>
    /// Fires both when this button is checked and when it is unchecked, so a switch either way
    /// reloads from the source now checked.
    /// </summary>
    private void RadioButtonDataSourceManifestFiles_CheckedChanged(object sender, EventArgs e) {
        LoadProductPaths(_sku);
    }

    private void RemoveSelectedToolStripMenuItem_Click(object sender, EventArgs e) {
        if (this.listViewProductGroupProducts.SelectedItems.Count <= 0) {
            return;
        }

        // _sku is set to the removed product; if UpdateListViewProductGroupsProduct then makes the
        // first row current, LoadProductPaths shows that product instead.
        _sku = this.listViewProductGroupProducts.SelectedItems[0].SubItems[1].Text;
        string productName = this.listViewProductGroupProducts.SelectedItems[0].SubItems[0].Text;

        // Removes the exact "sku§|§name" entry; List.Remove drops only the first match.
        AppSettings.CurrentGroupProducts.Remove(_sku + "\u00a7|\u00a7" + productName);

        UpdateListViewProductGroupsProduct();

        LoadProductPaths(_sku);
    }

    /// <summary>
    /// Empties the group in memory, on disk and on screen, and shows the not-found image.
    /// </summary>
    private void RemoveAllToolStripMenuItem_Click(object sender, EventArgs e) {
        AppSettings.CurrentGroupProducts = new List<string>();
        // The emptied group is saved, so it stays empty after a restart.
        File.WriteAllLines(AppSettings.ApplicationPath + @"\data\current group.txt", AppSettings.CurrentGroupProducts);
        this.listViewProductGroupProducts.Items.Clear();
        this.listViewListPaths.Items.Clear();
        this.pictureBoxPromoPicture.Image = Image.FromFile(AppSettings.NotFoundImagePath.Replace('\\', Path.DirectorySeparatorChar));
    }

    /// <summary>
    /// A left click on a group row makes it the current product; errors are shown with the sku,
    /// name and exception text. Add-to-group is disabled since the product is already in the group.
    /// </summary>
    private void listViewProductGroupProducts_MouseUp(object sender, MouseEventArgs e) {
        if (this.listViewProductGroupProducts.SelectedItems.Count <= 0) {
            return;
        }

        if (e.Button == MouseButtons.Left) {
            try {
                _sku = this.listViewProductGroupProducts.SelectedItems[0].SubItems[1].Text;
                _productName = this.listViewProductGroupProducts.SelectedItems[0].SubItems[0].Text;

                this.ShowThumbnail(_sku);
                this.LoadProductPaths(_sku);
                this.addToGroupToolStripMenuItem.Enabled = false;
            }
            catch (Exception error) {
                MessageBox.Show(_sku + "\r\n" + _productName + "\r\n\r\n" + error);
            }
        }
    }

    /// <summary>
    /// Queues the current product in AppSettings.DIMInstallList using the same key format, skipping
    /// duplicates, and replaces the paths list with a confirmation that clicks then ignore.
    /// </summary>
    private void AddToDIMInstallListToolStripMenuItem_Click(object sender, EventArgs e) {
        if (AppSettings.DIMInstallList == null) {
            AppSettings.DIMInstallList = new List<string>();
        }

        if (!AppSettings.DIMInstallList.Contains(_sku + "\u00a7|\u00a7" + _productName)) {
            AppSettings.DIMInstallList.Add(_sku + "\u00a7|\u00a7" + _productName);
        }

        this.listViewListPaths.Items.Clear();
        this.listViewListPaths.Items.Add("Product added to DIM Install List:").SubItems.Add("");
        this.listViewListPaths.Items.Add(_sku + "    " + _productName).SubItems.Add("");

        this._disableListViewListPaths = true;
    }

    private void AddToDIMInstallListFromProductGroupToolStripMenuItem_Click(object sender, EventArgs e) {
        // Nothing happens unless at least one group row is checked.
        if (this.listViewProductGroupProducts.Items.Count <= 0 || this.listViewProductGroupProducts.CheckedItems.Count <= 0) {
            return;
        }

        if (AppSettings.DIMInstallList == null) {
            AppSettings.DIMInstallList = new List<string>();
        }

        this.listViewListPaths.Items.Clear();
        this.listViewProductGroupProducts.BeginUpdate();
        this.listViewListPaths.Items.Add("Products added to DIM Install List:").SubItems.Add("");

        foreach (ListViewItem lvi in this.listViewProductGroupProducts.CheckedItems)
        {
            string checkedItemSku = lvi.SubItems[1].Text;
            string checkedItemproductName = lvi.SubItems[0].Text;

            if (!AppSettings.DIMInstallList.Contains(checkedItemSku + "\u00a7|\u00a7" + checkedItemproductName))
            {
                AppSettings.DIMInstallList.Add(checkedItemSku + "\u00a7|\u00a7" + checkedItemproductName);
            }

            // Each checked product is listed, whether it was just added or already queued.
            this.listViewListPaths.Items.Add(checkedItemSku + "    " + checkedItemproductName);
        }

        this.listViewProductGroupProducts.EndUpdate();

        this._disableListViewListPaths = true;
        // The paths menu stays off until the next LoadProductPaths turns it back on.
        this.contextMenuStripListViewListPaths.Enabled = false;
    }

    /// <summary>
    /// Reuses an open form named "FormDimInstallList" if one exists; otherwise opens a new one
    /// modally.
    /// </summary>
    private void buttonOpenDimInstallList_Click(object sender, EventArgs e)
    {
        foreach (Form f in Application.OpenForms)
        {
            if (f.Name == "FormDimInstallList")
            {
                // Restores it and holds it on top for half a second so it shows above other
                // windows; the sleep blocks this UI thread meanwhile.
                if (f.WindowState == FormWindowState.Minimized || f.TopMost == false)
                {
                    f.WindowState = FormWindowState.Normal;
                    f.TopMost = true;
                    Thread.Sleep(500);
                    f.TopMost = false;
                }
                return;
            }
        }

        Form form = new FormDimInstallList();
        form.ShowDialog();
    }

    private void removeCheckedProductsToolStripMenuItem_Click(object sender, EventArgs e) {
        if (this.listViewProductGroupProducts.CheckedItems.Count <= 0) {
            return;
        }

        if (AppSettings.CurrentGroupProducts == null) {
            AppSettings.CurrentGroupProducts = new List<string>();
        }

        foreach (ListViewItem lvi in this.listViewProductGroupProducts.CheckedItems)
        {
            // A local sku, so the current product stays as it was.
            string sku = lvi.SubItems[1].Text;
            string productName = lvi.SubItems[0].Text;

            AppSettings.CurrentGroupProducts.Remove(sku + "\u00a7|\u00a7" + productName);
        }

        UpdateListViewProductGroupsProduct();
    }

    /// <summary>
    /// Pressing Ctrl drops the minimum to 1 so depths below the shortest path can be chosen; the
    /// next LoadProductPaths sets the minimum back.
    /// </summary>
    private void NumericUpDownPathSectionsSelected_KeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.ControlKey) {
            this.numericUpDownPathSectionsSelected.Minimum = 1;
        }
    }

    private void checkAllToolStripMenuItem_Click(object sender, EventArgs e) {
        foreach (ListViewItem lvi in this.listViewProductGroupProducts.Items)
        {
            lvi.Checked = true;
        }
    }

    private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e) {
        foreach (ListViewItem lvi in this.listViewProductGroupProducts.Items)
        {
            lvi.Checked = false;
        }
    }

    /// <summary>
    /// Saves the bounds once a move or resize ends.
    /// </summary>
    private void FormLocateProductInDs_ResizeEnd(object sender, EventArgs e) {
        SaveSizeAndPosition();
    }

    private void SaveSizeAndPosition() {
        // Maximized or minimized bounds are not saved, so the file keeps the last normal bounds.
        if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Minimized) {
            return;
        }

        int posx = Location.X;
        int posy = Location.Y;
        int width = Size.Width;
        int height = Size.Height;

        // Line order and key lengths must match GetSizeAndPosition, which reads the lines in this
        // order.
        using (StreamWriter outputFile = new StreamWriter(AppSettings.ApplicationPath + @"\settings\flpp.ini")) {
            outputFile.WriteLine("MainPosX=" + posx);
            outputFile.WriteLine("MainPosY=" + posy);
            outputFile.WriteLine("MainWidth=" + width);
            outputFile.WriteLine("MainHeight=" + height);
        }
    }

    /// <summary>
    /// Reads the four lines of flpp.ini and drops each key by length: 9 for "MainPosX=" and
    /// "MainPosY=", 10 for "MainWidth=", 11 for "MainHeight="; e.g. "MainWidth=1015" gives 1015.
    /// Conversion errors reach the constructor after the reader is disposed.
    /// </summary>
    private int[] GetSizeAndPosition() {
        int[] location = new int[4];

        StreamReader sr = new StreamReader(AppSettings.ApplicationPath + @"\settings\flpp.ini");

        //try to read the file
        try {
            string contents = sr.ReadLine();
            location[0] = Convert.ToInt32(contents.Substring(9, contents.Length - 9));
            contents = sr.ReadLine();
            location[1] = Convert.ToInt32(contents.Substring(9, contents.Length - 9));
            contents = sr.ReadLine();
            location[2] = Convert.ToInt32(contents.Substring(10, contents.Length - 10));
            contents = sr.ReadLine();
            location[3] = Convert.ToInt32(contents.Substring(11, contents.Length - 11));

        }
        finally {
            if (sr != null)
                sr.Dispose();
        }

        return location;
    }

    /// <summary>
    /// Looks the program up by process name; with none found it asks, then starts the executable at
    /// its fixed install path, otherwise it maximizes the first match's main window and brings it
    /// forward.
    /// </summary>
    private void BringRenrovanStudioToFront() {
        Process[] p = Process.GetProcessesByName("RenrovanStudio");

        if (p.Length == 0) {
            DialogResult dialogResult = MessageBox.Show("RENROVAN Studio is not running, do you want to start it?", FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
                _renrovanStudioStarted = true;
            else
                return;
            try {

                Process.Start(@"C:\Program Files\RENROVAN 3D\RENROVANStudio4\RENROVANStudio.exe");
            }
            catch (Exception error) {
                MessageBox.Show(error.Message, FormMain.ApplicationTitle);
            }
        }
        else {
            IntPtr intPtr = p[0].MainWindowHandle;
            LocateProductForm.ShowWindowAsync(new HandleRef(null, intPtr), ShowWindowMaximized);
            LocateProductForm.SetForegroundWindow(p[0].MainWindowHandle);
        }
    }

    private void buttonDsToFront_Click(object sender, EventArgs e) {
        BringRenrovanStudioToFront();
    }

    /// <summary>
    /// Opens the product-groups dialog modally; the button is hidden in the designer, so the groups
    /// context menu is the visible route to it.
    /// </summary>
    private void buttonCreateGroup_Click(object sender, EventArgs e) {
        Form form = new FormProductGroups();
        form.ShowDialog();
    }

    private void createNewGroupToolStripMenuItem_Click(object sender, EventArgs e) {
        Form form = new FormProductGroups();
        form.ShowDialog();
    }

    private void deleteGroupToolStripMenuItem_Click(object sender, EventArgs e) {
    }

    /// <summary>
    /// Writes "DsLegacy=true" or "DsLegacy=false", the text FormLocateProductInDs_Shown reads back.
    /// </summary>
    private void checkBoxRENROVANStudioLegacy_CheckedChanged(object sender, EventArgs e) {
        if (this.checkBoxRENROVANStudioLegacy.Checked) {
            File.WriteAllText(AppSettings.ApplicationPath + @"\settings\dslg.ini", @"DsLegacy=true");
        }
        else {
            File.WriteAllText(AppSettings.ApplicationPath + @"\settings\dslg.ini", @"DsLegacy=false");
        }
    }

    /// <summary>
    /// Flips the check mark on every row of the group list.
    /// </summary>
    private void reverseCheckmarksToolStripMenuItem_Click(object sender, EventArgs e) {
        foreach (ListViewItem lvi in this.listViewProductGroupProducts.Items)
        {
            if (lvi.Checked) {
                lvi.Checked = false;
            }
            else {
                lvi.Checked = true;
            }
        }
    }
}
