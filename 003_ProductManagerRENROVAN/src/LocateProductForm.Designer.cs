partial class LocateProductForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.labelSku = new System.Windows.Forms.Label();
        this.numericUpDownPathSectionsSelected = new System.Windows.Forms.NumericUpDown();
        this.listViewListPaths = new System.Windows.Forms.ListView();
        this.colLocateProductListPath = new System.Windows.Forms.ColumnHeader();
        this.colLocateProductListType = new System.Windows.Forms.ColumnHeader();
        this.contextMenuStripListViewListPaths = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tryRENROVANStudioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.tryPoserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.addToGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addToDIMInstallListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.buttonClose = new System.Windows.Forms.Button();
        this.checkBoxCloseAfterSelection = new System.Windows.Forms.CheckBox();
        this.checkBoxStayOnTop = new System.Windows.Forms.CheckBox();
        this.labelProductName = new System.Windows.Forms.Label();
        this.groupBoxDataSource = new System.Windows.Forms.GroupBox();
        this.radioButtonDataSourceDatabase = new System.Windows.Forms.RadioButton();
        this.radioButtonDataSourceManifestFiles = new System.Windows.Forms.RadioButton();
        this.labelShortestPath = new System.Windows.Forms.Label();
        this.labelLongestPath = new System.Windows.Forms.Label();
        this.listViewProductGroupProducts = new System.Windows.Forms.ListView();
        this.colDsLocateProductGroupsProductsProductName = new System.Windows.Forms.ColumnHeader();
        this.colDsLocateProductGroupsProductsId = new System.Windows.Forms.ColumnHeader();
        this.contextMenuStripListViewProductGroupsProducts = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.addToDIMInstallListFromProductGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.removeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.removeCheckedProductsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.reverseCheckmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.listViewProductGroups = new System.Windows.Forms.ListView();
        this.colDsLocateProductGroupsGroup = new System.Windows.Forms.ColumnHeader();
        this.contextMenuStripListViewProductGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.deleteGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveChangesToCurrentGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.createNewGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.labelFolderLevels = new System.Windows.Forms.Label();
        this.pictureBoxPromoPicture = new System.Windows.Forms.PictureBox();
        this.splitContainerLocateProducts1 = new System.Windows.Forms.SplitContainer();
        this.splitContainerLocateProducts2 = new System.Windows.Forms.SplitContainer();
        this.buttonOpenDimInstallList = new System.Windows.Forms.Button();
        this.buttonDsToFront = new System.Windows.Forms.Button();
        this.buttonCreateGroup = new System.Windows.Forms.Button();
        this.checkBoxRENROVANStudioLegacy = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPathSectionsSelected)).BeginInit();
        this.contextMenuStripListViewListPaths.SuspendLayout();
        this.groupBoxDataSource.SuspendLayout();
        this.contextMenuStripListViewProductGroupsProducts.SuspendLayout();
        this.contextMenuStripListViewProductGroups.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPromoPicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerLocateProducts1)).BeginInit();
        this.splitContainerLocateProducts1.Panel1.SuspendLayout();
        this.splitContainerLocateProducts1.Panel2.SuspendLayout();
        this.splitContainerLocateProducts1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerLocateProducts2)).BeginInit();
        this.splitContainerLocateProducts2.Panel1.SuspendLayout();
        this.splitContainerLocateProducts2.Panel2.SuspendLayout();
        this.splitContainerLocateProducts2.SuspendLayout();
        this.SuspendLayout();
        // 
        // labelSku
        // 
        this.labelSku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.labelSku.AutoSize = true;
        this.labelSku.Location = new System.Drawing.Point(8, 461);
        this.labelSku.Name = "labelSku";
        this.labelSku.Size = new System.Drawing.Size(0, 13);
        this.labelSku.TabIndex = 0;
        // 
        // numericUpDownPathSectionsSelected
        // 
        this.numericUpDownPathSectionsSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.numericUpDownPathSectionsSelected.Location = new System.Drawing.Point(908, 348);
        this.numericUpDownPathSectionsSelected.Name = "numericUpDownPathSectionsSelected";
        this.numericUpDownPathSectionsSelected.Size = new System.Drawing.Size(37, 20);
        this.numericUpDownPathSectionsSelected.TabIndex = 1;
        this.numericUpDownPathSectionsSelected.ValueChanged += new System.EventHandler(this.NumericUpDownPathSectionsSelected_ValueChanged);
        this.numericUpDownPathSectionsSelected.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDownPathSectionsSelected_KeyDown);
        // 
        // listViewListPaths
        // 
        this.listViewListPaths.BackColor = System.Drawing.Color.LightSteelBlue;
        this.listViewListPaths.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colLocateProductListPath,
        this.colLocateProductListType});
        this.listViewListPaths.ContextMenuStrip = this.contextMenuStripListViewListPaths;
        this.listViewListPaths.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listViewListPaths.FullRowSelect = true;
        this.listViewListPaths.HideSelection = false;
        this.listViewListPaths.Location = new System.Drawing.Point(0, 0);
        this.listViewListPaths.MultiSelect = false;
        this.listViewListPaths.Name = "listViewListPaths";
        this.listViewListPaths.Size = new System.Drawing.Size(471, 447);
        this.listViewListPaths.TabIndex = 5;
        this.listViewListPaths.UseCompatibleStateImageBehavior = false;
        this.listViewListPaths.View = System.Windows.Forms.View.Details;
        this.listViewListPaths.Click += new System.EventHandler(this.listViewListPaths_Click);
        this.listViewListPaths.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListViewListPaths_MouseDown);
        this.listViewListPaths.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListViewListPaths_MouseUp);
        // 
        // colLocateProductListPath
        // 
        this.colLocateProductListPath.DisplayIndex = 1;
        this.colLocateProductListPath.Text = "   CLICK ON PATH TO OPEN FOLDER IN RENROVAN STUDIO CONTENT LIBRARY";
        this.colLocateProductListPath.Width = 700;
        // 
        // colLocateProductListType
        // 
        this.colLocateProductListType.DisplayIndex = 0;
        this.colLocateProductListType.Text = "Type";
        this.colLocateProductListType.Width = 38;
        // 
        // contextMenuStripListViewListPaths
        // 
        this.contextMenuStripListViewListPaths.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tryRENROVANStudioToolStripMenuItem,
        this.tryPoserToolStripMenuItem,
        this.toolStripSeparator1,
        this.addToGroupToolStripMenuItem,
        this.addToDIMInstallListToolStripMenuItem});
        this.contextMenuStripListViewListPaths.Name = "contextMenuStripListViewListPaths";
        this.contextMenuStripListViewListPaths.Size = new System.Drawing.Size(191, 98);
        // 
        // tryRENROVANStudioToolStripMenuItem
        // 
        this.tryRENROVANStudioToolStripMenuItem.Name = "tryRENROVANStudioToolStripMenuItem";
        this.tryRENROVANStudioToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.tryRENROVANStudioToolStripMenuItem.Text = "Try RENROVAN Studio";
        this.tryRENROVANStudioToolStripMenuItem.Click += new System.EventHandler(this.TryDsExeFromContextMenu);
        // 
        // tryPoserToolStripMenuItem
        // 
        this.tryPoserToolStripMenuItem.Name = "tryPoserToolStripMenuItem";
        this.tryPoserToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.tryPoserToolStripMenuItem.Text = "Try Poser";
        this.tryPoserToolStripMenuItem.Click += new System.EventHandler(this.TryPsExeFromContextMenu);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
        // 
        // addToGroupToolStripMenuItem
        // 
        this.addToGroupToolStripMenuItem.Name = "addToGroupToolStripMenuItem";
        this.addToGroupToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.addToGroupToolStripMenuItem.Text = "Add to Current Group";
        this.addToGroupToolStripMenuItem.Click += new System.EventHandler(this.AddToGroupToolStripMenuItem_Click);
        // 
        // addToDIMInstallListToolStripMenuItem
        // 
        this.addToDIMInstallListToolStripMenuItem.Name = "addToDIMInstallListToolStripMenuItem";
        this.addToDIMInstallListToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
        this.addToDIMInstallListToolStripMenuItem.Text = "Add to DIM Install List";
        this.addToDIMInstallListToolStripMenuItem.Click += new System.EventHandler(this.AddToDIMInstallListToolStripMenuItem_Click);
        // 
        // buttonClose
        // 
        this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonClose.Location = new System.Drawing.Point(908, 445);
        this.buttonClose.Name = "buttonClose";
        this.buttonClose.Size = new System.Drawing.Size(88, 23);
        this.buttonClose.TabIndex = 9;
        this.buttonClose.Text = "Close";
        this.buttonClose.UseVisualStyleBackColor = true;
        this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
        // 
        // checkBoxCloseAfterSelection
        // 
        this.checkBoxCloseAfterSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.checkBoxCloseAfterSelection.AutoSize = true;
        this.checkBoxCloseAfterSelection.Location = new System.Drawing.Point(872, 369);
        this.checkBoxCloseAfterSelection.Name = "checkBoxCloseAfterSelection";
        this.checkBoxCloseAfterSelection.Size = new System.Drawing.Size(124, 17);
        this.checkBoxCloseAfterSelection.TabIndex = 10;
        this.checkBoxCloseAfterSelection.Text = "Close After Selection";
        this.checkBoxCloseAfterSelection.UseVisualStyleBackColor = true;
        this.checkBoxCloseAfterSelection.Visible = false;
        // 
        // checkBoxStayOnTop
        // 
        this.checkBoxStayOnTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.checkBoxStayOnTop.AutoSize = true;
        this.checkBoxStayOnTop.Location = new System.Drawing.Point(811, 368);
        this.checkBoxStayOnTop.Name = "checkBoxStayOnTop";
        this.checkBoxStayOnTop.Size = new System.Drawing.Size(84, 17);
        this.checkBoxStayOnTop.TabIndex = 11;
        this.checkBoxStayOnTop.Text = "Stay on Top";
        this.checkBoxStayOnTop.UseVisualStyleBackColor = true;
        this.checkBoxStayOnTop.Visible = false;
        this.checkBoxStayOnTop.CheckedChanged += new System.EventHandler(this.CheckBoxStayOnTop_CheckedChanged);
        // 
        // labelProductName
        // 
        this.labelProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.labelProductName.AutoSize = true;
        this.labelProductName.Location = new System.Drawing.Point(54, 461);
        this.labelProductName.Name = "labelProductName";
        this.labelProductName.Size = new System.Drawing.Size(0, 13);
        this.labelProductName.TabIndex = 13;
        // 
        // groupBoxDataSource
        // 
        this.groupBoxDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBoxDataSource.Controls.Add(this.radioButtonDataSourceDatabase);
        this.groupBoxDataSource.Controls.Add(this.radioButtonDataSourceManifestFiles);
        this.groupBoxDataSource.Location = new System.Drawing.Point(813, 272);
        this.groupBoxDataSource.Name = "groupBoxDataSource";
        this.groupBoxDataSource.Size = new System.Drawing.Size(151, 64);
        this.groupBoxDataSource.TabIndex = 15;
        this.groupBoxDataSource.TabStop = false;
        this.groupBoxDataSource.Text = "Data Source";
        // 
        // radioButtonDataSourceDatabase
        // 
        this.radioButtonDataSourceDatabase.AutoSize = true;
        this.radioButtonDataSourceDatabase.Location = new System.Drawing.Point(11, 38);
        this.radioButtonDataSourceDatabase.Name = "radioButtonDataSourceDatabase";
        this.radioButtonDataSourceDatabase.Size = new System.Drawing.Size(90, 17);
        this.radioButtonDataSourceDatabase.TabIndex = 0;
        this.radioButtonDataSourceDatabase.Text = "Imported Files";
        this.radioButtonDataSourceDatabase.UseVisualStyleBackColor = true;
        // 
        // radioButtonDataSourceManifestFiles
        // 
        this.radioButtonDataSourceManifestFiles.AutoSize = true;
        this.radioButtonDataSourceManifestFiles.Checked = true;
        this.radioButtonDataSourceManifestFiles.Location = new System.Drawing.Point(11, 17);
        this.radioButtonDataSourceManifestFiles.Name = "radioButtonDataSourceManifestFiles";
        this.radioButtonDataSourceManifestFiles.Size = new System.Drawing.Size(118, 17);
        this.radioButtonDataSourceManifestFiles.TabIndex = 0;
        this.radioButtonDataSourceManifestFiles.TabStop = true;
        this.radioButtonDataSourceManifestFiles.Text = "ManifestFiles Folder";
        this.radioButtonDataSourceManifestFiles.UseVisualStyleBackColor = true;
        this.radioButtonDataSourceManifestFiles.CheckedChanged += new System.EventHandler(this.RadioButtonDataSourceManifestFiles_CheckedChanged);
        // 
        // labelShortestPath
        // 
        this.labelShortestPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.labelShortestPath.AutoSize = true;
        this.labelShortestPath.Location = new System.Drawing.Point(889, 350);
        this.labelShortestPath.Name = "labelShortestPath";
        this.labelShortestPath.Size = new System.Drawing.Size(13, 13);
        this.labelShortestPath.TabIndex = 16;
        this.labelShortestPath.Text = "0";
        // 
        // labelLongestPath
        // 
        this.labelLongestPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.labelLongestPath.AutoSize = true;
        this.labelLongestPath.Location = new System.Drawing.Point(951, 350);
        this.labelLongestPath.Name = "labelLongestPath";
        this.labelLongestPath.Size = new System.Drawing.Size(13, 13);
        this.labelLongestPath.TabIndex = 16;
        this.labelLongestPath.Text = "0";
        // 
        // listViewProductGroupProducts
        // 
        this.listViewProductGroupProducts.BackColor = System.Drawing.Color.LightSteelBlue;
        this.listViewProductGroupProducts.CheckBoxes = true;
        this.listViewProductGroupProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colDsLocateProductGroupsProductsProductName,
        this.colDsLocateProductGroupsProductsId});
        this.listViewProductGroupProducts.ContextMenuStrip = this.contextMenuStripListViewProductGroupsProducts;
        this.listViewProductGroupProducts.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listViewProductGroupProducts.FullRowSelect = true;
        this.listViewProductGroupProducts.HideSelection = false;
        this.listViewProductGroupProducts.Location = new System.Drawing.Point(0, 0);
        this.listViewProductGroupProducts.Name = "listViewProductGroupProducts";
        this.listViewProductGroupProducts.Size = new System.Drawing.Size(326, 304);
        this.listViewProductGroupProducts.TabIndex = 18;
        this.listViewProductGroupProducts.UseCompatibleStateImageBehavior = false;
        this.listViewProductGroupProducts.View = System.Windows.Forms.View.Details;
        this.listViewProductGroupProducts.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListViewProductGroupProducts_KeyUp);
        this.listViewProductGroupProducts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewProductGroupProducts_MouseUp);
        // 
        // colDsLocateProductGroupsProductsProductName
        // 
        this.colDsLocateProductGroupsProductsProductName.Text = "Product Name";
        this.colDsLocateProductGroupsProductsProductName.Width = 460;
        // 
        // colDsLocateProductGroupsProductsId
        // 
        this.colDsLocateProductGroupsProductsId.Text = "ID / SKU";
        this.colDsLocateProductGroupsProductsId.Width = 64;
        // 
        // contextMenuStripListViewProductGroupsProducts
        // 
        this.contextMenuStripListViewProductGroupsProducts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.addToDIMInstallListFromProductGroupToolStripMenuItem,
        this.toolStripSeparator4,
        this.removeSelectedToolStripMenuItem,
        this.removeCheckedProductsToolStripMenuItem,
        this.toolStripSeparator3,
        this.checkAllToolStripMenuItem,
        this.uncheckAllToolStripMenuItem,
        this.toolStripSeparator2,
        this.reverseCheckmarksToolStripMenuItem});
        this.contextMenuStripListViewProductGroupsProducts.Name = "contextMenuStripListViewProductGroupsProducts";
        this.contextMenuStripListViewProductGroupsProducts.Size = new System.Drawing.Size(290, 154);
        // 
        // addToDIMInstallListFromProductGroupToolStripMenuItem
        // 
        this.addToDIMInstallListFromProductGroupToolStripMenuItem.Name = "addToDIMInstallListFromProductGroupToolStripMenuItem";
        this.addToDIMInstallListFromProductGroupToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
        this.addToDIMInstallListFromProductGroupToolStripMenuItem.Text = "Add Checked Products to DIM Install List";
        this.addToDIMInstallListFromProductGroupToolStripMenuItem.Click += new System.EventHandler(this.AddToDIMInstallListFromProductGroupToolStripMenuItem_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(286, 6);
        // 
        // removeSelectedToolStripMenuItem
        // 
        this.removeSelectedToolStripMenuItem.Name = "removeSelectedToolStripMenuItem";
        this.removeSelectedToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
        this.removeSelectedToolStripMenuItem.Text = "Remove Selected Product";
        this.removeSelectedToolStripMenuItem.Click += new System.EventHandler(this.RemoveSelectedToolStripMenuItem_Click);
        // 
        // removeCheckedProductsToolStripMenuItem
        // 
        this.removeCheckedProductsToolStripMenuItem.Name = "removeCheckedProductsToolStripMenuItem";
        this.removeCheckedProductsToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
        this.removeCheckedProductsToolStripMenuItem.Text = "Remove Checked Products";
        this.removeCheckedProductsToolStripMenuItem.Click += new System.EventHandler(this.removeCheckedProductsToolStripMenuItem_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(286, 6);
        // 
        // checkAllToolStripMenuItem
        // 
        this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
        this.checkAllToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
        this.checkAllToolStripMenuItem.Text = "Check All";
        this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.checkAllToolStripMenuItem_Click);
        // 
        // uncheckAllToolStripMenuItem
        // 
        this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
        this.uncheckAllToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
        this.uncheckAllToolStripMenuItem.Text = "Uncheck All";
        this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(286, 6);
        // 
        // reverseCheckmarksToolStripMenuItem
        // 
        this.reverseCheckmarksToolStripMenuItem.Name = "reverseCheckmarksToolStripMenuItem";
        this.reverseCheckmarksToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
        this.reverseCheckmarksToolStripMenuItem.Text = "Inverse Checkmarks";
        this.reverseCheckmarksToolStripMenuItem.Click += new System.EventHandler(this.reverseCheckmarksToolStripMenuItem_Click);
        // 
        // listViewProductGroups
        // 
        this.listViewProductGroups.BackColor = System.Drawing.Color.LightSteelBlue;
        this.listViewProductGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colDsLocateProductGroupsGroup});
        this.listViewProductGroups.ContextMenuStrip = this.contextMenuStripListViewProductGroups;
        this.listViewProductGroups.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listViewProductGroups.HideSelection = false;
        this.listViewProductGroups.Location = new System.Drawing.Point(0, 0);
        this.listViewProductGroups.Name = "listViewProductGroups";
        this.listViewProductGroups.Size = new System.Drawing.Size(326, 140);
        this.listViewProductGroups.TabIndex = 19;
        this.listViewProductGroups.UseCompatibleStateImageBehavior = false;
        this.listViewProductGroups.View = System.Windows.Forms.View.Details;
        // 
        // colDsLocateProductGroupsGroup
        // 
        this.colDsLocateProductGroupsGroup.Text = "Product Groups";
        this.colDsLocateProductGroupsGroup.Width = 640;
        // 
        // contextMenuStripListViewProductGroups
        // 
        this.contextMenuStripListViewProductGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.deleteGroupToolStripMenuItem,
        this.saveChangesToCurrentGroupToolStripMenuItem,
        this.createNewGroupToolStripMenuItem});
        this.contextMenuStripListViewProductGroups.Name = "contextMenuStripListViewProductGroups";
        this.contextMenuStripListViewProductGroups.Size = new System.Drawing.Size(241, 70);
        // 
        // deleteGroupToolStripMenuItem
        // 
        this.deleteGroupToolStripMenuItem.Enabled = false;
        this.deleteGroupToolStripMenuItem.Name = "deleteGroupToolStripMenuItem";
        this.deleteGroupToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
        this.deleteGroupToolStripMenuItem.Text = "Delete Group";
        this.deleteGroupToolStripMenuItem.Click += new System.EventHandler(this.deleteGroupToolStripMenuItem_Click);
        // 
        // saveChangesToCurrentGroupToolStripMenuItem
        // 
        this.saveChangesToCurrentGroupToolStripMenuItem.Enabled = false;
        this.saveChangesToCurrentGroupToolStripMenuItem.Name = "saveChangesToCurrentGroupToolStripMenuItem";
        this.saveChangesToCurrentGroupToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
        this.saveChangesToCurrentGroupToolStripMenuItem.Text = "Save Changes to Current Group";
        // 
        // createNewGroupToolStripMenuItem
        // 
        this.createNewGroupToolStripMenuItem.Name = "createNewGroupToolStripMenuItem";
        this.createNewGroupToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
        this.createNewGroupToolStripMenuItem.Text = "Create New Group";
        this.createNewGroupToolStripMenuItem.Click += new System.EventHandler(this.createNewGroupToolStripMenuItem_Click);
        // 
        // labelFolderLevels
        // 
        this.labelFolderLevels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.labelFolderLevels.AutoSize = true;
        this.labelFolderLevels.Location = new System.Drawing.Point(810, 350);
        this.labelFolderLevels.Name = "labelFolderLevels";
        this.labelFolderLevels.Size = new System.Drawing.Size(73, 13);
        this.labelFolderLevels.TabIndex = 20;
        this.labelFolderLevels.Text = "Folder Levels:";
        // 
        // pictureBoxPromoPicture
        // 
        this.pictureBoxPromoPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBoxPromoPicture.BackColor = System.Drawing.Color.Black;
        this.pictureBoxPromoPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBoxPromoPicture.Location = new System.Drawing.Point(803, 2);
        this.pictureBoxPromoPicture.Name = "pictureBoxPromoPicture";
        this.pictureBoxPromoPicture.Size = new System.Drawing.Size(200, 260);
        this.pictureBoxPromoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBoxPromoPicture.TabIndex = 22;
        this.pictureBoxPromoPicture.TabStop = false;
        // 
        // splitContainerLocateProducts1
        // 
        this.splitContainerLocateProducts1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.splitContainerLocateProducts1.Location = new System.Drawing.Point(2, 2);
        this.splitContainerLocateProducts1.Name = "splitContainerLocateProducts1";
        // 
        // splitContainerLocateProducts1.Panel1
        // 
        this.splitContainerLocateProducts1.Panel1.Controls.Add(this.listViewListPaths);
        // 
        // splitContainerLocateProducts1.Panel2
        // 
        this.splitContainerLocateProducts1.Panel2.Controls.Add(this.splitContainerLocateProducts2);
        this.splitContainerLocateProducts1.Size = new System.Drawing.Size(800, 447);
        this.splitContainerLocateProducts1.SplitterDistance = 471;
        this.splitContainerLocateProducts1.SplitterWidth = 3;
        this.splitContainerLocateProducts1.TabIndex = 23;
        // 
        // splitContainerLocateProducts2
        // 
        this.splitContainerLocateProducts2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainerLocateProducts2.Location = new System.Drawing.Point(0, 0);
        this.splitContainerLocateProducts2.Name = "splitContainerLocateProducts2";
        this.splitContainerLocateProducts2.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // splitContainerLocateProducts2.Panel1
        // 
        this.splitContainerLocateProducts2.Panel1.Controls.Add(this.listViewProductGroups);
        // 
        // splitContainerLocateProducts2.Panel2
        // 
        this.splitContainerLocateProducts2.Panel2.Controls.Add(this.listViewProductGroupProducts);
        this.splitContainerLocateProducts2.Size = new System.Drawing.Size(326, 447);
        this.splitContainerLocateProducts2.SplitterDistance = 140;
        this.splitContainerLocateProducts2.SplitterWidth = 3;
        this.splitContainerLocateProducts2.TabIndex = 0;
        // 
        // buttonOpenDimInstallList
        // 
        this.buttonOpenDimInstallList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonOpenDimInstallList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonOpenDimInstallList.Location = new System.Drawing.Point(811, 416);
        this.buttonOpenDimInstallList.Name = "buttonOpenDimInstallList";
        this.buttonOpenDimInstallList.Size = new System.Drawing.Size(91, 23);
        this.buttonOpenDimInstallList.TabIndex = 24;
        this.buttonOpenDimInstallList.Text = "DIM Install List";
        this.buttonOpenDimInstallList.UseVisualStyleBackColor = true;
        this.buttonOpenDimInstallList.Click += new System.EventHandler(this.buttonOpenDimInstallList_Click);
        // 
        // buttonDsToFront
        // 
        this.buttonDsToFront.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonDsToFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonDsToFront.Location = new System.Drawing.Point(811, 445);
        this.buttonDsToFront.Name = "buttonDsToFront";
        this.buttonDsToFront.Size = new System.Drawing.Size(91, 23);
        this.buttonDsToFront.TabIndex = 26;
        this.buttonDsToFront.Text = "DS to Front";
        this.buttonDsToFront.UseVisualStyleBackColor = true;
        this.buttonDsToFront.Click += new System.EventHandler(this.buttonDsToFront_Click);
        // 
        // buttonCreateGroup
        // 
        this.buttonCreateGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonCreateGroup.Location = new System.Drawing.Point(909, 416);
        this.buttonCreateGroup.Name = "buttonCreateGroup";
        this.buttonCreateGroup.Size = new System.Drawing.Size(87, 23);
        this.buttonCreateGroup.TabIndex = 27;
        this.buttonCreateGroup.Text = "Create Group";
        this.buttonCreateGroup.UseVisualStyleBackColor = true;
        this.buttonCreateGroup.Visible = false;
        this.buttonCreateGroup.Click += new System.EventHandler(this.buttonCreateGroup_Click);
        // 
        // checkBoxRENROVANStudioLegacy
        // 
        this.checkBoxRENROVANStudioLegacy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.checkBoxRENROVANStudioLegacy.AutoSize = true;
        this.checkBoxRENROVANStudioLegacy.Location = new System.Drawing.Point(811, 389);
        this.checkBoxRENROVANStudioLegacy.Name = "checkBoxRENROVANStudioLegacy";
        this.checkBoxRENROVANStudioLegacy.Size = new System.Drawing.Size(119, 17);
        this.checkBoxRENROVANStudioLegacy.TabIndex = 28;
        this.checkBoxRENROVANStudioLegacy.Text = "RENROVAN Studio Legacy";
        this.checkBoxRENROVANStudioLegacy.UseVisualStyleBackColor = true;
        this.checkBoxRENROVANStudioLegacy.CheckedChanged += new System.EventHandler(this.checkBoxRENROVANStudioLegacy_CheckedChanged);
        // 
        // LocateProductForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        this.CancelButton = this.buttonClose;
        this.ClientSize = new System.Drawing.Size(1004, 486);
        this.Controls.Add(this.checkBoxRENROVANStudioLegacy);
        this.Controls.Add(this.buttonCreateGroup);
        this.Controls.Add(this.buttonDsToFront);
        this.Controls.Add(this.buttonOpenDimInstallList);
        this.Controls.Add(this.splitContainerLocateProducts1);
        this.Controls.Add(this.pictureBoxPromoPicture);
        this.Controls.Add(this.labelFolderLevels);
        this.Controls.Add(this.labelLongestPath);
        this.Controls.Add(this.labelShortestPath);
        this.Controls.Add(this.groupBoxDataSource);
        this.Controls.Add(this.labelProductName);
        this.Controls.Add(this.checkBoxStayOnTop);
        this.Controls.Add(this.checkBoxCloseAfterSelection);
        this.Controls.Add(this.buttonClose);
        this.Controls.Add(this.numericUpDownPathSectionsSelected);
        this.Controls.Add(this.labelSku);
        this.MaximizeBox = false;
        this.MinimumSize = new System.Drawing.Size(1015, 525);
        this.Name = "FormLocateProductInDs";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Locate Products in RENROVAN Studio";
        this.Load += new System.EventHandler(this.FormLocateProductInDs_Load);
        this.Shown += new System.EventHandler(this.FormLocateProductInDs_Shown);
        this.ResizeEnd += new System.EventHandler(this.FormLocateProductInDs_ResizeEnd);
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPathSectionsSelected)).EndInit();
        this.contextMenuStripListViewListPaths.ResumeLayout(false);
        this.groupBoxDataSource.ResumeLayout(false);
        this.groupBoxDataSource.PerformLayout();
        this.contextMenuStripListViewProductGroupsProducts.ResumeLayout(false);
        this.contextMenuStripListViewProductGroups.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPromoPicture)).EndInit();
        this.splitContainerLocateProducts1.Panel1.ResumeLayout(false);
        this.splitContainerLocateProducts1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerLocateProducts1)).EndInit();
        this.splitContainerLocateProducts1.ResumeLayout(false);
        this.splitContainerLocateProducts2.Panel1.ResumeLayout(false);
        this.splitContainerLocateProducts2.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerLocateProducts2)).EndInit();
        this.splitContainerLocateProducts2.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label labelSku;
    private System.Windows.Forms.NumericUpDown numericUpDownPathSectionsSelected;
    private System.Windows.Forms.ListView listViewListPaths;
    private System.Windows.Forms.ColumnHeader colLocateProductListType;
    private System.Windows.Forms.ColumnHeader colLocateProductListPath;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripListViewListPaths;
    private System.Windows.Forms.ToolStripMenuItem tryRENROVANStudioToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tryPoserToolStripMenuItem;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.CheckBox checkBoxCloseAfterSelection;
    private System.Windows.Forms.CheckBox checkBoxStayOnTop;
    private System.Windows.Forms.Label labelProductName;
    private System.Windows.Forms.GroupBox groupBoxDataSource;
    private System.Windows.Forms.RadioButton radioButtonDataSourceDatabase;
    private System.Windows.Forms.RadioButton radioButtonDataSourceManifestFiles;
    private System.Windows.Forms.Label labelShortestPath;
    private System.Windows.Forms.Label labelLongestPath;
    private System.Windows.Forms.ListView listViewProductGroupProducts;
    private System.Windows.Forms.ColumnHeader colDsLocateProductGroupsProductsId;
    private System.Windows.Forms.ColumnHeader colDsLocateProductGroupsProductsProductName;
    private System.Windows.Forms.ToolStripMenuItem addToGroupToolStripMenuItem;
    private System.Windows.Forms.ListView listViewProductGroups;
    private System.Windows.Forms.ColumnHeader colDsLocateProductGroupsGroup;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripListViewProductGroupsProducts;
    private System.Windows.Forms.ToolStripMenuItem removeSelectedToolStripMenuItem;
    private System.Windows.Forms.Label labelFolderLevels;
    private System.Windows.Forms.PictureBox pictureBoxPromoPicture;
    private System.Windows.Forms.SplitContainer splitContainerLocateProducts1;
    private System.Windows.Forms.SplitContainer splitContainerLocateProducts2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem addToDIMInstallListToolStripMenuItem;
    private System.Windows.Forms.Button buttonOpenDimInstallList;
    private System.Windows.Forms.ToolStripMenuItem addToDIMInstallListFromProductGroupToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeCheckedProductsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem checkAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem uncheckAllToolStripMenuItem;
    private System.Windows.Forms.Button buttonDsToFront;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripListViewProductGroups;
    private System.Windows.Forms.Button buttonCreateGroup;
    private System.Windows.Forms.ToolStripMenuItem deleteGroupToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveChangesToCurrentGroupToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem createNewGroupToolStripMenuItem;
    private System.Windows.Forms.CheckBox checkBoxRENROVANStudioLegacy;
    private System.Windows.Forms.ToolStripMenuItem reverseCheckmarksToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
}
