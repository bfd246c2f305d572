/*
 * Loads three DIM CSV files into one 12-column table, lists it, and compares it with the newest
 * history snapshot to find products that have no DIM row. The load button fills _csvData through
 * ReadDimCsv, and the compare button reads _historyData. The compare step then builds _diff (name,
 * ID, bundle) from history rows whose ID matches no CSV product ID. Loading must happen before
 * comparing; the compare handler refuses to run while _csvData is null. Column clicks re-sort
 * either array in place and rebuild its list, and checked rows of the second list can be exported
 * to a CSV file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ProductManagerRENROVAN;

public class CompareDimDataForm : Form
{
    // DIM CSV
    private string[][] _csvData;
    /// <summary>
    /// Rows of the last .his file read; column 0 is the product ID matched against _csvData column
    /// 1, column 1 is the name and column 6 the bundle flag.
    /// </summary>
    private string[][] _historyData;
    /// <summary>
    /// Products missing from the DIM data, each row holding name, ID and bundle flag in the order
    /// of listViewProductsNotInDim's columns.
    /// </summary>
    private string[][] _diff;

    /// <summary>
    /// Owns the context menu strip created with it, so Dispose releases that menu too.
    /// </summary>
    private IContainer components;
    private ListView listViewDimData;
    private ColumnHeader colProductName;
    private ColumnHeader colProductId;
    private ColumnHeader colPackageId;
    private ColumnHeader colGuid;
    private ColumnHeader colPackageSize;
    private ColumnHeader colPackageDate;
    private ColumnHeader colTags;
    private ColumnHeader colOrderId;
    private ColumnHeader colOrderDate;
    private ColumnHeader colInstallDate;
    private ColumnHeader colInstalledBy;
    private ColumnHeader colInstalledTo;
    private Button buttonLoadDimData;
    private Button buttonCompareAccountDataWithDimData;
    private TabControl tabControlManageFileData;
    private TabPage tabPageDimFileData;
    private TabPage tabLibraryData;
    private ListView listViewProductsNotInDim;
    private ColumnHeader colLibProductName;
    private ColumnHeader colLibProductId;
    private ColumnHeader colLibBundle;
    private CheckBox checkBoxListDimFileDataAfterLoad;
    private CheckBox checkBoxIncludeBundles;
    private ContextMenuStrip contextMenuStripListViewProductsNotInDim;
    private ToolStripMenuItem checkedProductsToCSVToolStripMenuItem;
    private ToolStripMenuItem checkAllToolStripMenuItem;
    private ToolStripMenuItem uncheckAllToolStripMenuItem;
    private SaveFileDialog saveFileDialogDimCsv;
    private SplitContainer splitContainerProductsNotInDim;

    public CompareDimDataForm()
    {
        InitializeComponent();
    }

    private void FormCompareDimDataWithAccount_Load(object sender, EventArgs e)
    {

    }

    private void buttonLoadDimData_Click(object sender, EventArgs e)
    {
        // Shows the DIM data tab so the reload prompt and listing happen where the rows appear.
        tabControlManageFileData.SelectedIndex = 0;

        // Reload 
        if (_csvData != null)
        {
            // Answering No keeps the loaded rows, so the read below is skipped; Yes clears both
            // list and data so ReadDimCsv runs again.
            if (MessageBox.Show("Reload DIM File Data?", FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Erase any results there could be in results tab
                if (listViewDimData.Items.Count > 0)
                {
                    listViewDimData.Items.Clear();
                    listViewDimData.Refresh();
                }
                _csvData = null;
            }
        }

        // Read DIM Data
        try
        {
            // ReadDimCsv runs only while nothing is loaded; on "error" it has already shown its
            // own message, so no success message appears.
            if (_csvData == null && ReadDimCsv() == "ok")
            {
                MessageBox.Show("DIM File Data Loaded!", FormMain.ApplicationTitle);
            }
        }
        catch (Exception ex)
        {
            // A line of the ready or staged file that does not parse drops the rows read so far,
            // as the installed file's own catch does.
            MessageBox.Show(ex.ToString());
            _csvData = null;
        }

        // List Results
        if (_csvData != null && listViewDimData.Items.Count == 0 && checkBoxListDimFileDataAfterLoad.Checked == true)
        {
            // Rows are sorted by product name only on this listing path; with the checkbox
            // unchecked they stay in file order until a column is clicked.
            Array.Sort(_csvData, delegate (string[] x, string[] y) { return x[0].CompareTo(y[0]); });

            UpdateListViewDimData();
        }
    }

    private string ReadDimCsv()
    {

        // All three files must exist; they are checked in this order, and the first missing one
        // stops the load before _csvData is touched.
        string fileReady = AppSettings.PathData + "\\Install Manager Ready to Download.csv";
        string fileStaged = AppSettings.PathData + "\\Install Manager Ready to Install.csv";
        string fileInstalled = AppSettings.PathData + "\\Install Manager Installed.csv";

        if (!File.Exists(fileReady))
        {
            MessageBox.Show("Could not access file: \r\n\r\n" + fileReady);
            return "error";
        }
        if (!File.Exists(fileStaged))
        {
            MessageBox.Show("Could not access file: \r\n\r\n" + fileStaged);
            return "error";
        }
        if (!File.Exists(fileInstalled))
        {
            MessageBox.Show("Could not access file: \r\n\r\n" + fileInstalled);
            return "error";
        }

        string[] linesReady = File.ReadAllLines(fileReady);
        string[] linesStaged = File.ReadAllLines(fileStaged);
        string[] linesInstalled = File.ReadAllLines(fileInstalled);

        int totalLines = linesReady.Length + linesStaged.Length + linesInstalled.Length;
        // Every line of each file becomes one row, so the sum of the line counts sizes the array
        // exactly and csvLine ends at totalLines on success.
        _csvData = new string[totalLines][];

        int csvLine = 0;

        foreach (string line in linesReady)
        {
            // Parsing strips the outer quotes and splits on quote-comma-quote, e.g. "A","1234","x"
            // becomes A, 1234 and x; a line with fewer than 12 fields throws.
            string tLine = line.Trim();
            tLine = tLine.Substring(1, tLine.Length - 2);
            string[] lData = tLine.Split(new string[] { "\",\"" }, StringSplitOptions.None);
            // Twelve columns, one for each header of listViewDimData, by index.
            _csvData[csvLine] = new string[12];
            for (int j = 0; j < 12; j++)
            {
                // Make sure 6 zeros for product id
                if (j == 1)
                {
                    // Padding makes the ID match history IDs by plain string equality in the
                    // compare step, e.g. "1234" becomes "001234". A non-numeric value throws; outside
                    // the installed loop the load button's handler catches it.
                    _csvData[csvLine][j] = string.Format("{0:000000}", Convert.ToInt32(lData[j]));
                }
                else if (j == 5 && !string.IsNullOrEmpty(lData[j]))
                {
                    // Reformat date
                    _csvData[csvLine][j] = lData[j].Replace("T", " ").Remove(lData[j].Length - 1, 1);
                }
                else if (j == 7 && lData[j].Length < 9 && !string.IsNullOrEmpty(lData[j]))
                {
                    // Column 7 values shorter than nine characters are padded to nine digits, e.g.
                    // "12345" becomes "000012345"; empty values and those of nine or more
                    // characters are copied unchanged.
                    _csvData[csvLine][j] = string.Format("{0:000000000}", Convert.ToInt32(lData[j]));
                }
                else if (j == 8)
                {
                    // Replace keeps the length, so removing at the original length minus one drops
                    // the final character; unlike column 5 there is no empty check, so an empty
                    // value makes Remove throw.
                    _csvData[csvLine][j] = lData[j].Replace("T", " ").Remove(lData[j].Length - 1, 1);
                }
                else
                {
                    _csvData[csvLine][j] = lData[j];
                }
            }
            csvLine++;
        }

        // Parsed exactly like the ready file; csvLine carries on, so staged rows follow the ready
        // rows.
        foreach (string line in linesStaged)
        {
            string tLine = line.Trim();
            tLine = tLine.Substring(1, tLine.Length - 2);
            string[] lData = tLine.Split(new string[] { "\",\"" }, StringSplitOptions.None);
            _csvData[csvLine] = new string[12];
            for (int j = 0; j < 12; j++)
            {
                // Make sure 6 zeros for product id
                if (j == 1)
                {
                    _csvData[csvLine][j] = string.Format("{0:000000}", Convert.ToInt32(lData[j]));
                }
                else if (j == 5 && !string.IsNullOrEmpty(lData[j]))
                {
                    // Reformat date
                    _csvData[csvLine][j] = lData[j].Replace("T", " ").Remove(lData[j].Length - 1, 1);
                }
                else if (j == 7 && lData[j].Length < 9 && !string.IsNullOrEmpty(lData[j]))
                {
                    _csvData[csvLine][j] = string.Format("{0:000000000}", Convert.ToInt32(lData[j]));
                }
                else if (j == 8)
                {
                    _csvData[csvLine][j] = lData[j].Replace("T", " ").Remove(lData[j].Length - 1, 1);
                }
                else
                {
                    _csvData[csvLine][j] = lData[j];
                }
            }
            csvLine++;
        }

        // INSTALLED !!!!!!!!
        foreach (string line in linesInstalled)
        {
            // Trimming and splitting sit outside the try below, so a line that fails here reaches
            // the load button's catch instead of this one.
            string tLine = line.Trim();
            tLine = tLine.Substring(1, tLine.Length - 2);
            string[] lData = tLine.Split(new string[] { "\",\"" }, StringSplitOptions.None);
            // The catch reports csvLine, the index across all three files, e.g. with 10 ready and
            // 5 staged lines a failing third installed line shows 17.
            try
            {
                _csvData[csvLine] = new string[12];
                for (int j = 0; j < 12; j++)
                {
                    // Make sure 6 zeros for product id
                    if (j == 1)
                    {
                        _csvData[csvLine][j] = string.Format("{0:000000}", Convert.ToInt32(lData[j]));
                    }
                    else if (j == 5 && !string.IsNullOrEmpty(lData[j]))
                    {
                        // Reformat date
                        _csvData[csvLine][j] = lData[j].Replace("T", " ").Remove(lData[j].Length - 1, 1);
                    }
                    else if (j == 7 && lData[j].Length < 9 && !string.IsNullOrEmpty(lData[j]))
                    {
                        _csvData[csvLine][j] = string.Format("{0:000000000}", Convert.ToInt32(lData[j]));
                    }
                    else if (j == 8)
                    {
                        _csvData[csvLine][j] = lData[j].Replace("T", " ").Remove(lData[j].Length - 1, 1);
                    }
                    else
                    {
                        _csvData[csvLine][j] = lData[j];
                    }
                }
                csvLine++;
            }
            catch (Exception ex)
            {
                MessageBox.Show(csvLine.ToString() + "\r\n\r\n" + ex.ToString());
                // The rows read so far are dropped, so no half-filled data is listed or compared.
                _csvData = null;
                return "error";
            }

        }

        // The caller compares this exact string to decide whether to show the success message.
        return "ok";
    }

    /// <summary>
    /// Rebuilds the list from _csvData in its current order, using column 0 as item text and
    /// columns 1 to 11 as subitems; _csvData must not be null.
    /// </summary>
    private void UpdateListViewDimData()
    {
        // update listview, make zero here
        listViewDimData.Items.Clear();
        // BeginUpdate and EndUpdate stop the list redrawing after each added row.
        listViewDimData.BeginUpdate();

        for (int i = 0; i < _csvData.Length; i++)
        {
            var lvItem = listViewDimData.Items.Add(_csvData[i][0]);
            for (int j = 1; j < 12; j++)
            {
                lvItem.SubItems.Add(_csvData[i][j]);
            }
        }

        listViewDimData.EndUpdate();
    }

    /// <summary>
    /// Rebuilding discards check marks, so toggling the bundle filter or sorting unchecks every
    /// row.
    /// </summary>
    private void UpdateListViewProductsNotInDim()
    {
        // update listview, make zero here
        listViewProductsNotInDim.Items.Clear();
        listViewProductsNotInDim.BeginUpdate();

        for (int i = 0; i < _diff.Length; i++)
        {
            // Only a bundle value of exactly "yes" is hidden when bundles are excluded; any other
            // value is always shown.
            if (checkBoxIncludeBundles.Checked == true || _diff[i][2] != "yes")
            {
                var lvItem = listViewProductsNotInDim.Items.Add(_diff[i][0]);
                lvItem.SubItems.Add(_diff[i][1]);
                lvItem.SubItems.Add(_diff[i][2]);
            }

        }

        listViewProductsNotInDim.EndUpdate();
    }

    /// <summary>
    /// Sorting is always ascending on the clicked column's strings, so clicking the same column
    /// again does not reverse the order.
    /// </summary>
    private void listViewDimData_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        int comparer = 0;

        if (_csvData == null || _csvData.Length < 1)
        {
            return;
        }

        listViewDimData.Items.Clear();
        listViewDimData.Refresh();

        // string.CompareTo uses the thread's current culture, so fixing it keeps the sort order
        // the same on every machine; the setting stays on this thread afterwards.
        Thread.CurrentThread.CurrentCulture = AppSettings.EnUsCultureInfo;
        var comparerProduct = e.Column;

        comparer = 1;
        // The chain maps header index 0 to 11 straight to the same row index.
        if (comparerProduct == 0)
        {
            comparer = 0;
        }
        if (comparerProduct == 1)
        {
            comparer = 1;
        }
        if (comparerProduct == 2)
        {
            comparer = 2;
        }
        if (comparerProduct == 3)
        {
            comparer = 3;
        }
        if (comparerProduct == 4)
        {
            comparer = 4;
        }
        if (comparerProduct == 5)
        {
            comparer = 5;
        }
        if (comparerProduct == 6)
        {
            comparer = 6;
        }
        if (comparerProduct == 7)
        {
            comparer = 7;
        }
        if (comparerProduct == 8)
        {
            comparer = 8;
        }
        if (comparerProduct == 9)
        {
            comparer = 9;
        }
        if (comparerProduct == 10)
        {
            comparer = 10;
        }
        if (comparerProduct == 11)
        {
            comparer = 11;
        }

        Array.Sort(_csvData, delegate (string[] x, string[] y) { return x[comparer].CompareTo(y[comparer]); }); // string sort

        UpdateListViewDimData();
    }

    /// <summary>
    /// Same scheme as the DIM list, over the three columns of _diff.
    /// </summary>
    private void listViewProductsNotInDim_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        int comparer = 0;

        if (_diff == null || _diff.Length < 1)
        {
            return;
        }

        listViewProductsNotInDim.Items.Clear();
        listViewProductsNotInDim.Refresh();

        Thread.CurrentThread.CurrentCulture = AppSettings.EnUsCultureInfo;
        var comparerProduct = e.Column;

        comparer = 1;
        if (comparerProduct == 0)
        {
            comparer = 0;
        }
        if (comparerProduct == 1)
        {
            comparer = 1;
        }
        if (comparerProduct == 2)
        {
            comparer = 2;
        }

        Array.Sort(_diff, delegate (string[] x, string[] y) { return x[comparer].CompareTo(y[comparer]); }); // string sort

        UpdateListViewProductsNotInDim();
    }

    private void buttonCompareAccountDataWithDimData_Click(object sender, EventArgs e)
    {

       if (_csvData == null)
        {
            MessageBox.Show("Please 'Load DIM File Data' first...", FormMain.ApplicationTitle);
            return;
        }

        // The list is cleared before the checks below, so an early return leaves it empty.
        listViewProductsNotInDim.Items.Clear();

        tabControlManageFileData.SelectedIndex = 1;
        tabControlManageFileData.Refresh();

        // Get product versions
        string[] historyFiles = Directory.GetFiles(AppSettings.ApplicationPath + "\\his");
        // Sorted by name (yyyyMMddHHmmss), so the last one is the newest.
        Array.Sort(historyFiles, StringComparer.Ordinal);
        // Each .his file overwrites _historyData, so only the last one in ordinal order remains;
        // files with other endings are skipped.
        foreach (var file in historyFiles)
        {
            if (file.EndsWith(".his"))
            {

                _historyData = ProductManagerRENROVAN.History.ReadHistoryItems(file);

            }
        }

        // Without a history snapshot there is nothing to compare.
        if (_historyData == null)
        {
            MessageBox.Show("Please 'Get History Data' first...", FormMain.ApplicationTitle);
            return;
        }

        // Get differences

        var output = new List<string>();
        // An ID counts as present when any row from any of the three files has it in column 1;
        // this nested scan costs history rows times CSV rows.
        for (int i = 0; i < _historyData.Length; i++)
        {

            bool found = false;
            for (int jj = 0; jj < _csvData.Length; jj++)
            {
                if (_historyData[i][0] == _csvData[jj][1])
                {

                    found = true;
                    break;

                }
            }

            if (!found)
            {
                // A history ID that appears several times is added once for each occurrence.
                output.Add(_historyData[i][0]);
            }

        }


        _diff = new string[output.Count][];

        for (int ii = 0; ii < output.Count; ii++)
        {

            // When several history rows share an ID, the last one supplies the row; duplicate IDs
            // in output give duplicate rows.
            for (int i = 0; i < _historyData.Length; i++)
            {
                if (output[ii] == _historyData[i][0])
                {
                    _diff[ii] = new string[3];
                    _diff[ii][0] = _historyData[i][1];
                    _diff[ii][1] = _historyData[i][0];
                    _diff[ii][2] = _historyData[i][6];
                }
            }
        }


        // Default order is by product name, the first list column.
        Array.Sort(_diff, delegate (string[] x, string[] y) { return x[0].CompareTo(y[0]); });

        UpdateListViewProductsNotInDim();

    }

    /// <summary>
    /// Re-applies the bundle filter to the existing result without comparing again; before any
    /// compare, nothing is listed.
    /// </summary>
    private void checkBoxIncludeBundles_CheckedChanged(object sender, EventArgs e)
    {
        checkBoxIncludeBundles.Refresh();

        if (_diff != null)
        {
            tabControlManageFileData.SelectedIndex = 1;
            UpdateListViewProductsNotInDim();
        }
    }

    private void checkBoxListDimFileDataAfterLoad_CheckedChanged(object sender, EventArgs e)
    {
        // The checkbox is read only when the load button is clicked, so toggling it neither lists
        // nor clears data.
        checkBoxListDimFileDataAfterLoad.Refresh();
    }

    /// <summary>
    /// Only visible checked rows are exported, so bundles hidden by the filter are never written;
    /// values are quoted as they stand.
    /// </summary>
    private void checkedProductsToCSVToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (listViewProductsNotInDim.CheckedItems.Count <= 0)
        {
            MessageBox.Show("No products checked!", FormMain.ApplicationTitle);
            return;
        }

        var output = new List<string>();
        foreach (ListViewItem item in listViewProductsNotInDim.CheckedItems)
        {
            output.Add("\"" + item.SubItems[0].Text + "\",\"" + item.SubItems[1].Text + "\",\"" + item.SubItems[2].Text + "\"");
        }
        
        // Lines are built before the dialog opens; cancelling discards them, and OK overwrites any
        // existing file, writing the header first.
        if (saveFileDialogDimCsv.ShowDialog() == DialogResult.OK)
        {
            using (StreamWriter outputFile = new StreamWriter(saveFileDialogDimCsv.FileName))
            {
                outputFile.WriteLine("\"ProductName\",\"ProductId\",\"Bundle\"");
                foreach (string line in output)
                {
                    outputFile.WriteLine(line);
                }
            }
        }
    }

    /// <summary>
    /// Affects only rows currently listed, which the bundle filter may have reduced.
    /// </summary>
    private void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
        foreach (ListViewItem item in listViewProductsNotInDim.Items)
        {
            item.Checked = true;
        }
    }

    private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
        foreach (ListViewItem item in listViewProductsNotInDim.Items)
        {
            item.Checked = false;
        }
    }

    private void buttonWebViewNavigate_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Standard form disposal; disposing components also frees the context menu created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and wires every handler; the DIM list's 12 columns and the second list's
    /// 3 columns must stay in the index order the arrays use.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.listViewDimData = new ListView();
        this.colProductName = new ColumnHeader();
        this.colProductId = new ColumnHeader();
        this.colPackageId = new ColumnHeader();
        this.colGuid = new ColumnHeader();
        this.colPackageSize = new ColumnHeader();
        this.colPackageDate = new ColumnHeader();
        this.colTags = new ColumnHeader();
        this.colOrderId = new ColumnHeader();
        this.colOrderDate = new ColumnHeader();
        this.colInstallDate = new ColumnHeader();
        this.colInstalledBy = new ColumnHeader();
        this.colInstalledTo = new ColumnHeader();
        this.buttonLoadDimData = new Button();
        this.buttonCompareAccountDataWithDimData = new Button();
        this.tabControlManageFileData = new TabControl();
        this.tabPageDimFileData = new TabPage();
        this.tabLibraryData = new TabPage();
        this.splitContainerProductsNotInDim = new SplitContainer();
        this.listViewProductsNotInDim = new ListView();
        this.colLibProductName = new ColumnHeader();
        this.colLibProductId = new ColumnHeader();
        this.colLibBundle = new ColumnHeader();
        this.contextMenuStripListViewProductsNotInDim = new ContextMenuStrip(this.components);
        this.checkedProductsToCSVToolStripMenuItem = new ToolStripMenuItem();
        this.checkAllToolStripMenuItem = new ToolStripMenuItem();
        this.uncheckAllToolStripMenuItem = new ToolStripMenuItem();
        this.checkBoxListDimFileDataAfterLoad = new CheckBox();
        this.checkBoxIncludeBundles = new CheckBox();
        this.saveFileDialogDimCsv = new SaveFileDialog();
        this.tabControlManageFileData.SuspendLayout();
        this.tabPageDimFileData.SuspendLayout();
        this.tabLibraryData.SuspendLayout();
        ((ISupportInitialize)this.splitContainerProductsNotInDim).BeginInit();
        this.splitContainerProductsNotInDim.Panel1.SuspendLayout();
        this.splitContainerProductsNotInDim.SuspendLayout();
        this.contextMenuStripListViewProductsNotInDim.SuspendLayout();
        this.SuspendLayout();
        // 
        // listViewDimData
        // 
        this.listViewDimData.Columns.AddRange(new ColumnHeader[] {
            this.colProductName,
            this.colProductId,
            this.colPackageId,
            this.colGuid,
            this.colPackageSize,
            this.colPackageDate,
            this.colTags,
            this.colOrderId,
            this.colOrderDate,
            this.colInstallDate,
            this.colInstalledBy,
            this.colInstalledTo});
        this.listViewDimData.Dock = DockStyle.Fill;
        this.listViewDimData.FullRowSelect = true;
        this.listViewDimData.HideSelection = false;
        this.listViewDimData.Location = new Point(3, 3);
        this.listViewDimData.Name = "listViewDimData";
        this.listViewDimData.Size = new Size(895, 416);
        this.listViewDimData.TabIndex = 0;
        this.listViewDimData.UseCompatibleStateImageBehavior = false;
        this.listViewDimData.View = View.Details;
        this.listViewDimData.ColumnClick += new ColumnClickEventHandler(this.listViewDimData_ColumnClick);
        // 
        // colProductName
        // 
        this.colProductName.Text = "Product Name";
        this.colProductName.Width = 280;
        // 
        // colProductId
        // 
        this.colProductId.Text = "Product ID";
        this.colProductId.Width = 80;
        // 
        // colPackageId
        // 
        this.colPackageId.Text = "Package ID";
        this.colPackageId.Width = 80;
        // 
        // colGuid
        // 
        this.colGuid.Text = "GUID";
        // 
        // colPackageSize
        // 
        this.colPackageSize.Text = "Package Size";
        this.colPackageSize.Width = 80;
        // 
        // colPackageDate
        // 
        this.colPackageDate.Text = "Package Date";
        this.colPackageDate.Width = 100;
        // 
        // colTags
        // 
        this.colTags.Text = "Tags";
        // 
        // colOrderId
        // 
        this.colOrderId.Text = "Order ID";
        // 
        // colOrderDate
        // 
        this.colOrderDate.Text = "Order Date";
        this.colOrderDate.Width = 100;
        // 
        // colInstallDate
        // 
        this.colInstallDate.Text = "Install Date";
        this.colInstallDate.Width = 80;
        // 
        // colInstalledBy
        // 
        this.colInstalledBy.Text = "Installed By";
        this.colInstalledBy.Width = 80;
        // 
        // colInstalledTo
        // 
        this.colInstalledTo.Text = "Installed To";
        this.colInstalledTo.Width = 80;
        // 
        // buttonLoadDimData
        // 
        this.buttonLoadDimData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.buttonLoadDimData.FlatStyle = FlatStyle.Flat;
        this.buttonLoadDimData.Location = new Point(15, 459);
        this.buttonLoadDimData.Name = "buttonLoadDimData";
        this.buttonLoadDimData.Size = new Size(134, 23);
        this.buttonLoadDimData.TabIndex = 1;
        this.buttonLoadDimData.Text = "Load DIM File Data";
        this.buttonLoadDimData.UseVisualStyleBackColor = true;
        this.buttonLoadDimData.Click += new EventHandler(this.buttonLoadDimData_Click);
        // 
        // buttonCompareAccountDataWithDimData
        // 
        this.buttonCompareAccountDataWithDimData.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.buttonCompareAccountDataWithDimData.FlatStyle = FlatStyle.Flat;
        this.buttonCompareAccountDataWithDimData.Location = new Point(155, 459);
        this.buttonCompareAccountDataWithDimData.Name = "buttonCompareAccountDataWithDimData";
        this.buttonCompareAccountDataWithDimData.Size = new Size(149, 23);
        this.buttonCompareAccountDataWithDimData.TabIndex = 2;
        this.buttonCompareAccountDataWithDimData.Text = "List Products not in DIM";
        this.buttonCompareAccountDataWithDimData.UseVisualStyleBackColor = true;
        this.buttonCompareAccountDataWithDimData.Click += new EventHandler(this.buttonCompareAccountDataWithDimData_Click);
        // 
        // tabControlManageFileData
        // 
        this.tabControlManageFileData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.tabControlManageFileData.Controls.Add(this.tabPageDimFileData);
        this.tabControlManageFileData.Controls.Add(this.tabLibraryData);
        this.tabControlManageFileData.Location = new Point(3, 3);
        this.tabControlManageFileData.Name = "tabControlManageFileData";
        this.tabControlManageFileData.SelectedIndex = 0;
        this.tabControlManageFileData.Size = new Size(909, 448);
        this.tabControlManageFileData.TabIndex = 3;
        // 
        // tabPageDimFileData
        // 
        this.tabPageDimFileData.Controls.Add(this.listViewDimData);
        this.tabPageDimFileData.Location = new Point(4, 22);
        this.tabPageDimFileData.Name = "tabPageDimFileData";
        this.tabPageDimFileData.Padding = new Padding(3);
        this.tabPageDimFileData.Size = new Size(901, 422);
        this.tabPageDimFileData.TabIndex = 0;
        this.tabPageDimFileData.Text = "DIM File Data";
        this.tabPageDimFileData.UseVisualStyleBackColor = true;
        // 
        // tabLibraryData
        // 
        this.tabLibraryData.Controls.Add(this.splitContainerProductsNotInDim);
        this.tabLibraryData.Location = new Point(4, 22);
        this.tabLibraryData.Name = "tabLibraryData";
        this.tabLibraryData.Padding = new Padding(3);
        this.tabLibraryData.Size = new Size(901, 422);
        this.tabLibraryData.TabIndex = 1;
        this.tabLibraryData.Text = "Products not in DIM";
        this.tabLibraryData.UseVisualStyleBackColor = true;
        // 
        // splitContainerProductsNotInDim
        // 
        this.splitContainerProductsNotInDim.BackColor = Color.Gray;
        this.splitContainerProductsNotInDim.Dock = DockStyle.Fill;
        this.splitContainerProductsNotInDim.Location = new Point(3, 3);
        this.splitContainerProductsNotInDim.Name = "splitContainerProductsNotInDim";
        this.splitContainerProductsNotInDim.Panel1.Controls.Add(this.listViewProductsNotInDim);
        this.splitContainerProductsNotInDim.Size = new Size(895, 416);
        this.splitContainerProductsNotInDim.SplitterDistance = 601;
        this.splitContainerProductsNotInDim.TabIndex = 2;
        // 
        // listViewProductsNotInDim
        // 
        this.listViewProductsNotInDim.CheckBoxes = true;
        this.listViewProductsNotInDim.Columns.AddRange(new ColumnHeader[] {
            this.colLibProductName,
            this.colLibProductId,
            this.colLibBundle});
        this.listViewProductsNotInDim.ContextMenuStrip = this.contextMenuStripListViewProductsNotInDim;
        this.listViewProductsNotInDim.Dock = DockStyle.Fill;
        this.listViewProductsNotInDim.FullRowSelect = true;
        this.listViewProductsNotInDim.HideSelection = false;
        this.listViewProductsNotInDim.Location = new Point(0, 0);
        this.listViewProductsNotInDim.Name = "listViewProductsNotInDim";
        this.listViewProductsNotInDim.Size = new Size(601, 416);
        this.listViewProductsNotInDim.TabIndex = 0;
        this.listViewProductsNotInDim.UseCompatibleStateImageBehavior = false;
        this.listViewProductsNotInDim.View = View.Details;
        this.listViewProductsNotInDim.ColumnClick += new ColumnClickEventHandler(this.listViewProductsNotInDim_ColumnClick);
        // 
        // colLibProductName
        // 
        this.colLibProductName.Text = "Product Name";
        this.colLibProductName.Width = 440;
        // 
        // colLibProductId
        // 
        this.colLibProductId.Text = "Product ID";
        this.colLibProductId.Width = 70;
        // 
        // colLibBundle
        // 
        this.colLibBundle.Text = "Bundle";
        // 
        // contextMenuStripListViewProductsNotInDim
        // 
        this.contextMenuStripListViewProductsNotInDim.Items.AddRange(new ToolStripItem[] {
            this.checkedProductsToCSVToolStripMenuItem,
            this.checkAllToolStripMenuItem,
            this.uncheckAllToolStripMenuItem});
        this.contextMenuStripListViewProductsNotInDim.Name = "contextMenuStripListViewProductsNotInDim";
        this.contextMenuStripListViewProductsNotInDim.Size = new Size(245, 70);
        // 
        // checkedProductsToCSVToolStripMenuItem
        // 
        this.checkedProductsToCSVToolStripMenuItem.Name = "checkedProductsToCSVToolStripMenuItem";
        this.checkedProductsToCSVToolStripMenuItem.Size = new Size(244, 22);
        this.checkedProductsToCSVToolStripMenuItem.Text = "Export Checked Products to CSV";
        this.checkedProductsToCSVToolStripMenuItem.Click += new EventHandler(this.checkedProductsToCSVToolStripMenuItem_Click);
        // 
        // checkAllToolStripMenuItem
        // 
        this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
        this.checkAllToolStripMenuItem.Size = new Size(244, 22);
        this.checkAllToolStripMenuItem.Text = "Check All";
        this.checkAllToolStripMenuItem.Click += new EventHandler(this.checkAllToolStripMenuItem_Click);
        // 
        // uncheckAllToolStripMenuItem
        // 
        this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
        this.uncheckAllToolStripMenuItem.Size = new Size(244, 22);
        this.uncheckAllToolStripMenuItem.Text = "Uncheck All";
        this.uncheckAllToolStripMenuItem.Click += new EventHandler(this.uncheckAllToolStripMenuItem_Click);
        // 
        // checkBoxListDimFileDataAfterLoad
        // 
        this.checkBoxListDimFileDataAfterLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.checkBoxListDimFileDataAfterLoad.AutoSize = true;
        this.checkBoxListDimFileDataAfterLoad.Location = new Point(26, 486);
        this.checkBoxListDimFileDataAfterLoad.Name = "checkBoxListDimFileDataAfterLoad";
        this.checkBoxListDimFileDataAfterLoad.Size = new Size(120, 17);
        this.checkBoxListDimFileDataAfterLoad.TabIndex = 4;
        this.checkBoxListDimFileDataAfterLoad.Text = "List Data After Load";
        this.checkBoxListDimFileDataAfterLoad.UseVisualStyleBackColor = true;
        this.checkBoxListDimFileDataAfterLoad.CheckedChanged += new EventHandler(this.checkBoxListDimFileDataAfterLoad_CheckedChanged);
        // 
        // checkBoxIncludeBundles
        // 
        this.checkBoxIncludeBundles.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.checkBoxIncludeBundles.AutoSize = true;
        this.checkBoxIncludeBundles.Checked = true;
        this.checkBoxIncludeBundles.CheckState = CheckState.Checked;
        this.checkBoxIncludeBundles.Location = new Point(166, 486);
        this.checkBoxIncludeBundles.Name = "checkBoxIncludeBundles";
        this.checkBoxIncludeBundles.Size = new Size(102, 17);
        this.checkBoxIncludeBundles.TabIndex = 5;
        this.checkBoxIncludeBundles.Text = "Include Bundles";
        this.checkBoxIncludeBundles.UseVisualStyleBackColor = true;
        this.checkBoxIncludeBundles.CheckedChanged += new EventHandler(this.checkBoxIncludeBundles_CheckedChanged);
        // 
        // saveFileDialogDimCsv
        // 
        this.saveFileDialogDimCsv.FileName = "products_not_in_dim";
        this.saveFileDialogDimCsv.Filter = "csv|*.csv|txt|*.txt|All files|*.*";
        // 
        // CompareDimDataForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.ControlDarkDark;
        this.ClientSize = new Size(914, 511);
        this.Controls.Add(this.checkBoxIncludeBundles);
        this.Controls.Add(this.checkBoxListDimFileDataAfterLoad);
        this.Controls.Add(this.tabControlManageFileData);
        this.Controls.Add(this.buttonCompareAccountDataWithDimData);
        this.Controls.Add(this.buttonLoadDimData);
        this.MinimumSize = new Size(800, 500);
        this.Name = "FormCompareDimDataWithAccount";
        this.SizeGripStyle = SizeGripStyle.Show;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Manage File Data";
        this.Load += new EventHandler(this.FormCompareDimDataWithAccount_Load);
        this.tabControlManageFileData.ResumeLayout(false);
        this.tabPageDimFileData.ResumeLayout(false);
        this.tabLibraryData.ResumeLayout(false);
        this.splitContainerProductsNotInDim.Panel1.ResumeLayout(false);
        ((ISupportInitialize)this.splitContainerProductsNotInDim).EndInit();
        this.splitContainerProductsNotInDim.ResumeLayout(false);
        this.contextMenuStripListViewProductsNotInDim.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
