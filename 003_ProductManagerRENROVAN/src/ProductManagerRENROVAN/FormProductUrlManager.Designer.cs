namespace ProductManagerRENROVAN
{
	public partial class FormProductUrlManager : global::System.Windows.Forms.Form
	{
		protected override void Dispose(bool disposing)
		{
			// Only components held in the container are disposed here; the context menu is one of
			// them, since it was created with this container.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The column order here fixes the subitem indexes the code reads: 0 name, 1 SKU, 2 URL, 3
		/// status.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.buttonClearListAndClose = new global::System.Windows.Forms.Button();
			this.buttonClose = new global::System.Windows.Forms.Button();
			this.listViewProductUrls = new global::System.Windows.Forms.ListView();
			this.productNames = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeaderSku = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeaderUrl = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeaderProductPageStatus = new global::System.Windows.Forms.ColumnHeader();
			this.contextMenuStripCopyProductUrls = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.checkAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.uncheckAllToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
			this.removeToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.removeAllNotActiveToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.reloadToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.pictureBoxThumbNail = new global::System.Windows.Forms.PictureBox();
			this.radioButtonSkuBasedUrl = new global::System.Windows.Forms.RadioButton();
			this.radioButtonCanonicalUrl = new global::System.Windows.Forms.RadioButton();
			this.checkBoxIncludeProductName = new global::System.Windows.Forms.CheckBox();
			this.checkBoxIncludeSku = new global::System.Windows.Forms.CheckBox();
			this.checkBoxIncludeUrl = new global::System.Windows.Forms.CheckBox();
			this.buttonCopyToClipboard = new global::System.Windows.Forms.Button();
			this.textBoxDelimiter = new global::System.Windows.Forms.TextBox();
			this.richTextBoxShowOutput = new global::System.Windows.Forms.RichTextBox();
			this.splitContainerUrlListManager = new global::System.Windows.Forms.SplitContainer();
			this.groupOutput = new global::System.Windows.Forms.GroupBox();
			this.labelDelimiter = new global::System.Windows.Forms.Label();
			this.contextMenuStripCopyProductUrls.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.splitContainerUrlListManager)).BeginInit();
			this.splitContainerUrlListManager.Panel1.SuspendLayout();
			this.splitContainerUrlListManager.Panel2.SuspendLayout();
			this.splitContainerUrlListManager.SuspendLayout();
			this.groupOutput.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonClearListAndClose
			// 
			this.buttonClearListAndClose.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right));
			this.buttonClearListAndClose.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.buttonClearListAndClose.Location = new global::System.Drawing.Point(863, 521);
			this.buttonClearListAndClose.Name = "buttonClearListAndClose";
			this.buttonClearListAndClose.Size = new global::System.Drawing.Size(125, 23);
			this.buttonClearListAndClose.TabIndex = 2;
			this.buttonClearListAndClose.Text = "Clear List and Close";
			this.buttonClearListAndClose.UseVisualStyleBackColor = true;
			this.buttonClearListAndClose.Click += new global::System.EventHandler(this.buttonClearListAndClose_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right));
			this.buttonClose.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.Location = new global::System.Drawing.Point(993, 521);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new global::System.Drawing.Size(58, 23);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new global::System.EventHandler(this.buttonClose_Click);
			// 
			// listViewProductUrls
			// 
			this.listViewProductUrls.BackColor = global::System.Drawing.Color.LightSteelBlue;
			this.listViewProductUrls.CheckBoxes = true;
			this.listViewProductUrls.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
										this.productNames,
										this.columnHeaderSku,
										this.columnHeaderUrl,
										this.columnHeaderProductPageStatus});
			this.listViewProductUrls.ContextMenuStrip = this.contextMenuStripCopyProductUrls;
			this.listViewProductUrls.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.listViewProductUrls.FullRowSelect = true;
			this.listViewProductUrls.HideSelection = false;
			this.listViewProductUrls.Location = new global::System.Drawing.Point(0, 0);
			this.listViewProductUrls.Name = "listViewProductUrls";
			this.listViewProductUrls.Size = new global::System.Drawing.Size(855, 300);
			this.listViewProductUrls.TabIndex = 0;
			this.listViewProductUrls.UseCompatibleStateImageBehavior = false;
			this.listViewProductUrls.View = global::System.Windows.Forms.View.Details;
			this.listViewProductUrls.ItemChecked += new global::System.Windows.Forms.ItemCheckedEventHandler(this.listViewProductUrls_ItemChecked);
			this.listViewProductUrls.SelectedIndexChanged += new global::System.EventHandler(this.listViewProductUrls_SelectedIndexChanged);
			// 
			// productNames
			// 
			this.productNames.Text = "Product Name";
			this.productNames.Width = 320;
			// 
			// columnHeaderSku
			// 
			this.columnHeaderSku.Text = "SKU";
			// 
			// columnHeaderUrl
			// 
			this.columnHeaderUrl.Text = "URL";
			this.columnHeaderUrl.Width = 360;
			// 
			// columnHeaderProductPageStatus
			// 
			this.columnHeaderProductPageStatus.Text = "Product Page";
			this.columnHeaderProductPageStatus.Width = 90;
			// 
			// contextMenuStripCopyProductUrls
			// 
			this.contextMenuStripCopyProductUrls.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
										this.checkAllToolStripMenuItem,
										this.uncheckAllToolStripMenuItem,
										this.toolStripSeparator1,
										this.removeToolStripMenuItem,
										this.removeAllNotActiveToolStripMenuItem,
										this.reloadToolStripMenuItem});
			this.contextMenuStripCopyProductUrls.Name = "contextMenuStripCopyProductUrls";
			this.contextMenuStripCopyProductUrls.Size = new global::System.Drawing.Size(183, 120);
			// 
			// checkAllToolStripMenuItem
			// 
			this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
			this.checkAllToolStripMenuItem.Size = new global::System.Drawing.Size(182, 22);
			this.checkAllToolStripMenuItem.Text = "Check All";
			this.checkAllToolStripMenuItem.Click += new global::System.EventHandler(this.checkAllToolStripMenuItem_Click);
			// 
			// uncheckAllToolStripMenuItem
			// 
			this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
			this.uncheckAllToolStripMenuItem.Size = new global::System.Drawing.Size(182, 22);
			this.uncheckAllToolStripMenuItem.Text = "Uncheck All";
			this.uncheckAllToolStripMenuItem.Click += new global::System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new global::System.Drawing.Size(179, 6);
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Size = new global::System.Drawing.Size(182, 22);
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new global::System.EventHandler(this.removeToolStripMenuItem_Click);
			// 
			// removeAllNotActiveToolStripMenuItem
			// 
			this.removeAllNotActiveToolStripMenuItem.Name = "removeAllNotActiveToolStripMenuItem";
			this.removeAllNotActiveToolStripMenuItem.Size = new global::System.Drawing.Size(182, 22);
			this.removeAllNotActiveToolStripMenuItem.Text = "Remove all \'Inactive\'";
			this.removeAllNotActiveToolStripMenuItem.Click += new global::System.EventHandler(this.removeAllNotActiveToolStripMenuItem_Click);
			// 
			// reloadToolStripMenuItem
			// 
			this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
			this.reloadToolStripMenuItem.Size = new global::System.Drawing.Size(182, 22);
			this.reloadToolStripMenuItem.Text = "Reload List";
			this.reloadToolStripMenuItem.Click += new global::System.EventHandler(this.reloadToolStripMenuItem_Click);
			// 
			// pictureBoxThumbNail
			// 
			this.pictureBoxThumbNail.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right));
			this.pictureBoxThumbNail.BackColor = global::System.Drawing.Color.Black;
			this.pictureBoxThumbNail.Location = new global::System.Drawing.Point(857, 2);
			this.pictureBoxThumbNail.Name = "pictureBoxThumbNail";
			this.pictureBoxThumbNail.Size = new global::System.Drawing.Size(200, 260);
			this.pictureBoxThumbNail.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxThumbNail.TabIndex = 6;
			this.pictureBoxThumbNail.TabStop = false;
			// 
			// radioButtonSkuBasedUrl
			// 
			this.radioButtonSkuBasedUrl.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right));
			this.radioButtonSkuBasedUrl.AutoSize = true;
			this.radioButtonSkuBasedUrl.Location = new global::System.Drawing.Point(868, 278);
			this.radioButtonSkuBasedUrl.Name = "radioButtonSkuBasedUrl";
			this.radioButtonSkuBasedUrl.Size = new global::System.Drawing.Size(104, 17);
			this.radioButtonSkuBasedUrl.TabIndex = 0;
			this.radioButtonSkuBasedUrl.Text = "SKU based URL";
			this.radioButtonSkuBasedUrl.UseVisualStyleBackColor = true;
			this.radioButtonSkuBasedUrl.CheckedChanged += new global::System.EventHandler(this.radioButtonSkuBasedUrl_CheckedChanged);
			// 
			// radioButtonCanonicalUrl
			// 
			this.radioButtonCanonicalUrl.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right));
			this.radioButtonCanonicalUrl.AutoSize = true;
			this.radioButtonCanonicalUrl.Checked = true;
			this.radioButtonCanonicalUrl.Location = new global::System.Drawing.Point(868, 301);
			this.radioButtonCanonicalUrl.Name = "radioButtonCanonicalUrl";
			this.radioButtonCanonicalUrl.Size = new global::System.Drawing.Size(97, 17);
			this.radioButtonCanonicalUrl.TabIndex = 1;
			this.radioButtonCanonicalUrl.TabStop = true;
			this.radioButtonCanonicalUrl.Text = "Canonical URL";
			this.radioButtonCanonicalUrl.UseVisualStyleBackColor = true;
			// 
			// checkBoxIncludeProductName
			// 
			this.checkBoxIncludeProductName.AutoSize = true;
			this.checkBoxIncludeProductName.Checked = true;
			this.checkBoxIncludeProductName.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeProductName.Location = new global::System.Drawing.Point(10, 22);
			this.checkBoxIncludeProductName.Name = "checkBoxIncludeProductName";
			this.checkBoxIncludeProductName.Size = new global::System.Drawing.Size(132, 17);
			this.checkBoxIncludeProductName.TabIndex = 0;
			this.checkBoxIncludeProductName.Text = "Include Product Name";
			this.checkBoxIncludeProductName.UseVisualStyleBackColor = true;
			this.checkBoxIncludeProductName.CheckedChanged += new global::System.EventHandler(this.checkBoxIncludeProductName_CheckedChanged);
			// 
			// checkBoxIncludeSku
			// 
			this.checkBoxIncludeSku.AutoSize = true;
			this.checkBoxIncludeSku.Location = new global::System.Drawing.Point(10, 45);
			this.checkBoxIncludeSku.Name = "checkBoxIncludeSku";
			this.checkBoxIncludeSku.Size = new global::System.Drawing.Size(86, 17);
			this.checkBoxIncludeSku.TabIndex = 1;
			this.checkBoxIncludeSku.Text = "Include SKU";
			this.checkBoxIncludeSku.UseVisualStyleBackColor = true;
			this.checkBoxIncludeSku.CheckedChanged += new global::System.EventHandler(this.checkBoxIncludeSku_CheckedChanged);
			// 
			// checkBoxIncludeUrl
			// 
			this.checkBoxIncludeUrl.AutoSize = true;
			this.checkBoxIncludeUrl.Checked = true;
			this.checkBoxIncludeUrl.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.checkBoxIncludeUrl.Location = new global::System.Drawing.Point(10, 68);
			this.checkBoxIncludeUrl.Name = "checkBoxIncludeUrl";
			this.checkBoxIncludeUrl.Size = new global::System.Drawing.Size(86, 17);
			this.checkBoxIncludeUrl.TabIndex = 2;
			this.checkBoxIncludeUrl.Text = "Include URL";
			this.checkBoxIncludeUrl.UseVisualStyleBackColor = true;
			this.checkBoxIncludeUrl.CheckedChanged += new global::System.EventHandler(this.checkBoxIncludeUrl_CheckedChanged);
			// 
			// buttonCopyToClipboard
			// 
			this.buttonCopyToClipboard.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.buttonCopyToClipboard.Location = new global::System.Drawing.Point(10, 123);
			this.buttonCopyToClipboard.Name = "buttonCopyToClipboard";
			this.buttonCopyToClipboard.Size = new global::System.Drawing.Size(75, 23);
			this.buttonCopyToClipboard.TabIndex = 4;
			this.buttonCopyToClipboard.Text = "Copy";
			this.buttonCopyToClipboard.UseVisualStyleBackColor = true;
			this.buttonCopyToClipboard.Click += new global::System.EventHandler(this.buttonCopyToClipboard_Click);
			// 
			// textBoxDelimiter
			// 
			this.textBoxDelimiter.Location = new global::System.Drawing.Point(61, 92);
			this.textBoxDelimiter.Name = "textBoxDelimiter";
			this.textBoxDelimiter.Size = new global::System.Drawing.Size(65, 20);
			this.textBoxDelimiter.TabIndex = 3;
			this.textBoxDelimiter.TextChanged += new global::System.EventHandler(this.textBoxDelimiter_TextChanged);
			// 
			// richTextBoxShowOutput
			// 
			this.richTextBoxShowOutput.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.richTextBoxShowOutput.Location = new global::System.Drawing.Point(0, 0);
			this.richTextBoxShowOutput.Name = "richTextBoxShowOutput";
			this.richTextBoxShowOutput.Size = new global::System.Drawing.Size(855, 258);
			this.richTextBoxShowOutput.TabIndex = 14;
			this.richTextBoxShowOutput.Text = "";
			// 
			// splitContainerUrlListManager
			// 
			this.splitContainerUrlListManager.Anchor = (global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
						| global::System.Windows.Forms.AnchorStyles.Left) 
						| global::System.Windows.Forms.AnchorStyles.Right));
			this.splitContainerUrlListManager.Location = new global::System.Drawing.Point(0, 0);
			this.splitContainerUrlListManager.Name = "splitContainerUrlListManager";
			this.splitContainerUrlListManager.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerUrlListManager.Panel1.Controls.Add(this.listViewProductUrls);
			this.splitContainerUrlListManager.Panel2.Controls.Add(this.richTextBoxShowOutput);
			this.splitContainerUrlListManager.Size = new global::System.Drawing.Size(855, 560);
			this.splitContainerUrlListManager.SplitterDistance = 300;
			this.splitContainerUrlListManager.SplitterWidth = 2;
			this.splitContainerUrlListManager.TabIndex = 15;
			// 
			// groupOutput
			// 
			this.groupOutput.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right));
			this.groupOutput.Controls.Add(this.labelDelimiter);
			this.groupOutput.Controls.Add(this.checkBoxIncludeSku);
			this.groupOutput.Controls.Add(this.checkBoxIncludeProductName);
			this.groupOutput.Controls.Add(this.buttonCopyToClipboard);
			this.groupOutput.Controls.Add(this.checkBoxIncludeUrl);
			this.groupOutput.Controls.Add(this.textBoxDelimiter);
			this.groupOutput.Location = new global::System.Drawing.Point(862, 330);
			this.groupOutput.Name = "groupOutput";
			this.groupOutput.Size = new global::System.Drawing.Size(190, 161);
			this.groupOutput.TabIndex = 0;
			this.groupOutput.TabStop = false;
			this.groupOutput.Text = "Output";
			// 
			// labelDelimiter
			// 
			this.labelDelimiter.AutoSize = true;
			this.labelDelimiter.Location = new global::System.Drawing.Point(7, 95);
			this.labelDelimiter.Name = "labelDelimiter";
			this.labelDelimiter.Size = new global::System.Drawing.Size(53, 13);
			this.labelDelimiter.TabIndex = 13;
			this.labelDelimiter.Text = "Delimiter: ";
			// 
			// FormProductUrlManager
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.SystemColors.ControlDarkDark;
			this.ClientSize = new global::System.Drawing.Size(1059, 561);
			this.Controls.Add(this.groupOutput);
			this.Controls.Add(this.splitContainerUrlListManager);
			this.Controls.Add(this.radioButtonCanonicalUrl);
			this.Controls.Add(this.radioButtonSkuBasedUrl);
			this.Controls.Add(this.pictureBoxThumbNail);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonClearListAndClose);
			this.MinimumSize = new global::System.Drawing.Size(1075, 600);
			this.Name = "FormProductUrlManager";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "URL List Manager";
			this.Shown += new global::System.EventHandler(this.FormProductUrlManager_Shown);
			this.contextMenuStripCopyProductUrls.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail)).EndInit();
			this.splitContainerUrlListManager.Panel1.ResumeLayout(false);
			this.splitContainerUrlListManager.Panel2.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.splitContainerUrlListManager)).EndInit();
			this.splitContainerUrlListManager.ResumeLayout(false);
			this.groupOutput.ResumeLayout(false);
			this.groupOutput.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Holds the components that need disposing along with the form, such as the context menu
		/// strip.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;
		private global::System.Windows.Forms.Button buttonClearListAndClose;
		private global::System.Windows.Forms.Button buttonClose;
		private global::System.Windows.Forms.ListView listViewProductUrls;
		private global::System.Windows.Forms.ColumnHeader productNames;
		/// <summary>
		/// Header of column 1, the SKU column, despite its name.
		/// </summary>
		private global::System.Windows.Forms.ColumnHeader columnHeaderSku;
		private global::System.Windows.Forms.PictureBox pictureBoxThumbNail;
		private global::System.Windows.Forms.ContextMenuStrip contextMenuStripCopyProductUrls;
		private global::System.Windows.Forms.ToolStripMenuItem checkAllToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem uncheckAllToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// Header of column 3, the product page status column.
		/// </summary>
		private global::System.Windows.Forms.ColumnHeader columnHeaderProductPageStatus;
		private global::System.Windows.Forms.ToolStripMenuItem removeAllNotActiveToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
		private global::System.Windows.Forms.ColumnHeader columnHeaderUrl;
		private global::System.Windows.Forms.RadioButton radioButtonSkuBasedUrl;
		private global::System.Windows.Forms.RadioButton radioButtonCanonicalUrl;
		private global::System.Windows.Forms.CheckBox checkBoxIncludeProductName;
		private global::System.Windows.Forms.CheckBox checkBoxIncludeSku;
		private global::System.Windows.Forms.CheckBox checkBoxIncludeUrl;
		private global::System.Windows.Forms.Button buttonCopyToClipboard;
		private global::System.Windows.Forms.RichTextBox richTextBoxShowOutput;
		private global::System.Windows.Forms.SplitContainer splitContainerUrlListManager;
		private global::System.Windows.Forms.TextBox textBoxDelimiter;
		private global::System.Windows.Forms.GroupBox groupOutput;
		private global::System.Windows.Forms.Label labelDelimiter;
	}
}
