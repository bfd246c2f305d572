/*
 * A dialog for viewing and editing the hidden-products list kept in settings\hidden.txt under the
 * application path, one quoted `"id","name","status"` line per product. When the form is shown,
 * CreateHiddenItemsList merges the file's lines into the static MainWindow.hiddenAssetsList,
 * removes duplicates and fills the checkbox list view. Saving rewrites the file from the checked
 * rows only, then reloads the list and the view. The `initialized` flag stops the ItemCheck events
 * raised while rows are being filled from counting as user edits. LoadHiddenProducts is a separate
 * static parser that turns the same file into MainWindow.hiddenAssetsListMap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MainWindow = ProductManagerRENROVAN.FormMain;

namespace ProductManagerRENROVAN
{
    public class FormManageHiddenProducts : Form
    {
        /// <summary>
        /// Set only after a save; the closing handler then tells the user the change applies after
        /// a history download.
        /// </summary>
        private bool changesSaved = false;
        /// <summary>
        /// Makes closing ask for confirmation; set by check changes and by file/memory merges.
        /// </summary>
        private bool _unsavedChanges = false;
        /// <summary>
        /// Holds "yes" only after addItemsToListView has finished filling and checking the rows.
        /// </summary>
        private string initialized = "no";
        private System.ComponentModel.IContainer components = null;
        private ListView listViewHiddenItemsList;
        private ColumnHeader columnHeaderProductId;
        private ColumnHeader columnHeaderProductName;
        private ColumnHeader columnHeaderStatus;
        private Button buttonClose;
        private Button buttonSaveChanges;
        private ContextMenuStrip contextMenuStripProductIgnoreList;
        private ToolStripMenuItem checkAllToolStripMenuItem;
        private ToolStripMenuItem uncheckAllToolStripMenuItem;

        public FormManageHiddenProducts()
        {
            InitializeComponent();
        }

        private void FormManageHiddenProducts_Shown(object sender, EventArgs e)
        {
            initialized = "no";
            buttonSaveChanges.Enabled = false;
            CreateHiddenItemsList();
        }
        /// <summary>
        /// If the static list already holds entries, the file's lines are appended rather than
        /// replacing them, and the result is marked unsaved. This is because the in-memory list may
        /// then differ from what is on disk.
        /// </summary>
        private void CreateHiddenItemsList()
        {
            changesSaved = false;
            if (File.Exists(AppSettings.ApplicationPath + "\\settings\\hidden.txt"))
            {
                string[] lines = File.ReadAllLines(AppSettings.ApplicationPath + "\\settings\\hidden.txt");
                if (lines.Length != 0)
                {
                    if (MainWindow.hiddenAssetsList == null)
                    {
                        MainWindow.hiddenAssetsList = new List<string>();
                        foreach (string line in lines)
                        {
                            MainWindow.hiddenAssetsList.Add(line);
                        }
                    }
                    else
                    {
                        foreach (string line in lines)
                        {
                            MainWindow.hiddenAssetsList.Add(line);
                        }
                        buttonSaveChanges.Enabled = true;
                        _unsavedChanges = true;
                    }
                }
                else
                {
                    if (MainWindow.hiddenAssetsList != null && MainWindow.hiddenAssetsList.Count > 0)
                    {
                        buttonSaveChanges.Enabled = true;
                        _unsavedChanges = true;
                    }
                }
            }
            else
            {
                if (MainWindow.hiddenAssetsList != null && MainWindow.hiddenAssetsList.Count > 0)
                {
                    buttonSaveChanges.Enabled = true;
                    _unsavedChanges = true;
                }
            }
            if (MainWindow.hiddenAssetsList != null && MainWindow.hiddenAssetsList.Count > 0)
            {
                // Merging can duplicate lines; for example, a line already in memory and also in
                // the file appears twice until Distinct keeps one copy.
                MainWindow.hiddenAssetsList = MainWindow.hiddenAssetsList.Distinct().ToList();
                addItemsToListView();
            }
        }
        private void SaveHiddenProductsFile()
        {
            // Clearing the list first makes CreateHiddenItemsList rebuild it from the freshly
            // written file alone.
            MainWindow.hiddenAssetsList.Clear();
            ListView.CheckedListViewItemCollection checkedItems = listViewHiddenItemsList.CheckedItems;
            string writeHiddenItems = "";
            foreach (ListViewItem item in checkedItems)
            {
                string pID = item.SubItems[0].Text;
                string pName = item.SubItems[1].Text;
                string pStatus = "hidden";
                // The status is always written as "hidden", whatever was shown in the row.
                writeHiddenItems = writeHiddenItems + "\"" + pID + "\",\"" + pName + "\",\"" + pStatus + "\"" + "\r\n";
            }
            File.WriteAllText(AppSettings.ApplicationPath + "\\settings\\hidden.txt", writeHiddenItems);
            CreateHiddenItemsList();
            // When nothing is checked, the file is written empty and CreateHiddenItemsList skips
            // the view refresh. This call is what clears the view in that case.
            addItemsToListView();
            // These resets must come after the reload, because the reload and the re-checking of
            // rows set the unsaved state again.
            buttonSaveChanges.Enabled = false;
            _unsavedChanges = false;
            changesSaved = true;
        }
        private void addItemsToListView()
        {
            listViewHiddenItemsList.Items.Clear();
            listViewHiddenItemsList.BeginUpdate();
            foreach (string item in MainWindow.hiddenAssetsList)
            {
                // Splitting on `","` turns `"00123","Widget","hidden"` into `"00123`, `Widget`,
                // `hidden"`; the substrings below remove the outer quotes. Every line must have
                // three fields, or the indexing throws.
                string[] lvLine = item.Split(new string[] { "\",\"" }, StringSplitOptions.None);
                ListViewItem currentItem = listViewHiddenItemsList.Items.Add(lvLine[0].Substring(1, lvLine[0].Length - 1));
                currentItem.SubItems.Add(lvLine[1]);
                currentItem.SubItems.Add(lvLine[2].Substring(0, lvLine[2].Length - 1));
            }
            // Each Checked change raises ItemCheck, so `initialized` becomes "yes" only after this
            // loop.
            foreach (ListViewItem item in listViewHiddenItemsList.Items)
            {
                item.Checked = true;
            }
            listViewHiddenItemsList.EndUpdate();
            initialized = "yes";
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void listViewHiddenItemsList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Ignores the checks made while filling the view, so only the user's clicks enable
            // saving.
            if (initialized == "yes")
            {
                _unsavedChanges = true;
                buttonSaveChanges.Enabled = true;
            }
        }
        private void buttonSaveChanges_Click(object sender, EventArgs e)
        {
            SaveHiddenProductsFile();
        }

        private void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewHiddenItemsList.Items)
            {
                item.Checked = true;
            }
        }

        private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewHiddenItemsList.Items)
            {
                item.Checked = false;
            }
        }
        private void FormManageHiddenProducts_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_unsavedChanges)
            {
                // The default button is No, so pressing Enter keeps the form open.
                if (MessageBox.Show("You have unsaved changes, do you want to close anyway?",
                    FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes) { e.Cancel = true; }
            }
            // This runs even when the close was just cancelled above.
            if (changesSaved)
            {
                MessageBox.Show("Changes to the Hidden Items List will first take effect after a History Download...", FormMain.ApplicationTitle);
            }
        }
        /// <summary>
        /// Parses each line into a two-element [id, name] array, for example `"00123`, which
        /// becomes `00123` and then `123` once leading zeros are trimmed. An empty file leaves the
        /// map null with a count of 0. A missing file leaves the map as it was but sets the count
        /// to 0.
        /// </summary>
        public static void LoadHiddenProducts()
        {
            if (File.Exists(AppSettings.ApplicationPath + "\\settings\\hidden.txt"))
            {
                string[] lines = File.ReadAllLines(AppSettings.ApplicationPath + "\\settings\\hidden.txt");
                MainWindow.hiddenAssetsListMap = null;
                if (lines.Length != 0)
                {
                    MainWindow.hiddenAssetsListMap = new string[lines.Length][];
                    for (int i = 0; i < (lines.Length); i++)
                    {
                        string[] lvLine = lines[i].Split(new string[] { "\",\"" }, StringSplitOptions.None);
                        MainWindow.hiddenAssetsListMap[i] = new string[2];
                        MainWindow.hiddenAssetsListMap[i][0] = lvLine[0].Substring(1, lvLine[0].Length - 1);
                        MainWindow.hiddenAssetsListMap[i][0] = MainWindow.hiddenAssetsListMap[i][0].TrimStart(new char[] { '0' });
                        MainWindow.hiddenAssetsListMap[i][1] = lvLine[1];
                    }
                    MainWindow.itemCountHiddenListMap = MainWindow.hiddenAssetsListMap.Length;
                }
                else
                {
                    MainWindow.itemCountHiddenListMap = 0;
                }
            }
            else
            {
                MainWindow.itemCountHiddenListMap = 0;
            }
        }

        /// <summary>
        /// Disposes the component container holding the context menu, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls and wires the Shown, FormClosing, ItemCheck and click handlers.
        /// Because buttonClose is the CancelButton, Esc also closes the form through the
        /// unsaved-changes check.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewHiddenItemsList = new System.Windows.Forms.ListView();
            this.columnHeaderProductId = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProductName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripProductIgnoreList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonSaveChanges = new System.Windows.Forms.Button();
            this.contextMenuStripProductIgnoreList.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewHiddenItemsList
            // 
            this.listViewHiddenItemsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewHiddenItemsList.BackColor = System.Drawing.Color.LightSteelBlue;
            this.listViewHiddenItemsList.CheckBoxes = true;
            this.listViewHiddenItemsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderProductId,
            this.columnHeaderProductName,
            this.columnHeaderStatus});
            this.listViewHiddenItemsList.ContextMenuStrip = this.contextMenuStripProductIgnoreList;
            this.listViewHiddenItemsList.FullRowSelect = true;
            this.listViewHiddenItemsList.HideSelection = false;
            this.listViewHiddenItemsList.Location = new System.Drawing.Point(1, 1);
            this.listViewHiddenItemsList.Name = "listViewHiddenItemsList";
            this.listViewHiddenItemsList.Size = new System.Drawing.Size(631, 327);
            this.listViewHiddenItemsList.TabIndex = 0;
            this.listViewHiddenItemsList.UseCompatibleStateImageBehavior = false;
            this.listViewHiddenItemsList.View = System.Windows.Forms.View.Details;
            this.listViewHiddenItemsList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listViewHiddenItemsList_ItemCheck);
            // 
            // columnHeaderProductId
            // 
            this.columnHeaderProductId.Text = "Product ID";
            this.columnHeaderProductId.Width = 70;
            // 
            // columnHeaderProductName
            // 
            this.columnHeaderProductName.Text = "Product Name";
            this.columnHeaderProductName.Width = 460;
            // 
            // columnHeaderStatus
            // 
            this.columnHeaderStatus.Text = "Status";
            // 
            // contextMenuStripProductIgnoreList
            // 
            this.contextMenuStripProductIgnoreList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAllToolStripMenuItem,
            this.uncheckAllToolStripMenuItem});
            this.contextMenuStripProductIgnoreList.Name = "contextMenuStripProductIgnoreList";
            this.contextMenuStripProductIgnoreList.Size = new System.Drawing.Size(181, 70);
            // 
            // checkAllToolStripMenuItem
            // 
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            this.checkAllToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.checkAllToolStripMenuItem.Text = "Check All";
            this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.checkAllToolStripMenuItem_Click);
            // 
            // uncheckAllToolStripMenuItem
            // 
            this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
            this.uncheckAllToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.uncheckAllToolStripMenuItem.Text = "Uncheck All";
            this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(537, 334);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSaveChanges
            // 
            this.buttonSaveChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveChanges.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSaveChanges.Location = new System.Drawing.Point(400, 334);
            this.buttonSaveChanges.Name = "buttonSaveChanges";
            this.buttonSaveChanges.Size = new System.Drawing.Size(116, 23);
            this.buttonSaveChanges.TabIndex = 0;
            this.buttonSaveChanges.Text = "Save Changes";
            this.buttonSaveChanges.UseVisualStyleBackColor = true;
            this.buttonSaveChanges.Click += new System.EventHandler(this.buttonSaveChanges_Click);
            // 
            // FormManageHiddenProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(634, 361);
            this.Controls.Add(this.buttonSaveChanges);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.listViewHiddenItemsList);
            this.MinimumSize = new System.Drawing.Size(650, 400);
            this.Name = "FormManageHiddenProducts";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hidden Items List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormManageHiddenProducts_FormClosing);
            this.Shown += new System.EventHandler(this.FormManageHiddenProducts_Shown);
            this.contextMenuStripProductIgnoreList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
