/*
 * Shows each row of Globals.productsWithMissingData as a checked list item and lets the user pick
 * products to download. A row is a quoted, comma-separated record of seven fields, split into
 * seven columns. Download adds each checked product to
 * UpdateProductData.strArrayListProductsToDownload as a "sku§|§name" key, sets the static
 * downloadOk flag and closes the window. Cancel clears the flag and closes. The context menu
 * checks or unchecks every row, or adds the checked products to
 * arrayListSkuForManageProductDataList in quoted form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    public class FormListProductDataFields : Form
    {
        private string mode;

        /// <summary>
        /// Static, so it outlives the form and holds only the choice made in the most recently
        /// closed dialog.
        /// </summary>
        public static bool downloadOk;

        private System.ComponentModel.IContainer components = null;
        private ListView listViewProductDataFields;
        private ColumnHeader columnHeaderProductName;
        private ColumnHeader columnHeaderSku;
        private ColumnHeader columnHeaderOrderDate;
        private ColumnHeader columnHeaderOrderNumber;
        private ColumnHeader columnHeaderBundle;
        private ColumnHeader columnHeaderDim;
        private ColumnHeader columnHeaderLicense;
        private Button buttonDownload;
        private Button buttonCancel;
        private Panel panelInfo;
        private Label label1;
        private ContextMenuStrip contextMenuStripListViewProductDataFields;
        private ToolStripMenuItem checkAllToolStripMenuItem;
        private ToolStripMenuItem uncheckAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem addCheckedProductsToManageProductDataListToolStripMenuItem;
        private Label labelNumberOfProducts;

        public FormListProductDataFields(string mode)
        {
            InitializeComponent();

            this.mode = mode;
            // Each dialog starts without a choice, so one closed with the window's close button
            // reads as no download.
            downloadOk = false;
        }

        private void FormListProductDataFields_Shown(object sender, EventArgs e)
        {
            TopMost = true; //only way to force form to show in front

            // Holds back repainting until EndUpdate, so the rows and their check marks are drawn
            // once rather than after each add.
            listViewProductDataFields.BeginUpdate();

            for (int i = 0; i < Globals.productsWithMissingData.Count; i++)
            {
                // Splitting on the quote-comma-quote sequence leaves a stray quote on the first
                // and last pieces only. For example, "A","B","C","D","E","F","G" splits into seven
                // pieces, with the first as "A (leading quote) and the last as G" (trailing
                // quote). A row needs at least seven pieces, or the indexing below throws.
                string[] rowFields = Globals.productsWithMissingData[i].Split(new string[] { "\",\"" }, StringSplitOptions.None);

                // Field 1 becomes the first column (product name). Field 0 goes to the second
                // column (SKU), so the order is swapped from the source row.
                ListViewItem lvItem = listViewProductDataFields.Items.Add(rowFields[1]);
                // For a first piece of "A (with its quote), Substring(1, 1) returns A. A piece
                // with nothing after the quote would give a negative length and throw.
                lvItem.SubItems.Add(rowFields[0].Substring(1, rowFields[0].Length - 1)); //remove start "
                lvItem.SubItems.Add(rowFields[2]);
                lvItem.SubItems.Add(rowFields[3]);
                lvItem.SubItems.Add(rowFields[4]);
                lvItem.SubItems.Add(rowFields[5]);
                lvItem.SubItems.Add(rowFields[6].Substring(0, rowFields[6].Length - 1)); //remove end "
            }

            // Every row starts checked, so Download with no changes takes all listed products.
            foreach (ListViewItem itemChecked in listViewProductDataFields.Items)
            {
                itemChecked.Checked = true;
            }

            listViewProductDataFields.EndUpdate();

            // Number Of Products
            labelNumberOfProducts.Text = "Products with Incomplete Data: " + Globals.productsWithMissingData.Count.ToString();
        }
        private void contextMenuItemAddCheckedProductsToDownloadList_Click(object sender, EventArgs e)
        {
            if (listViewProductDataFields.CheckedItems.Count <= 0)
            {
                MessageBox.Show("No products are checked!", FormMain.ApplicationTitle);
                return;
            }

            // If 'strArrayListProductsToDownload' is null, create it
            if (UpdateProductData.strArrayListProductsToDownload == null)
            {
                UpdateProductData.strArrayListProductsToDownload = new List<string>();
            }

            foreach (ListViewItem itemChecked in listViewProductDataFields.CheckedItems)
            {
                string sku = itemChecked.SubItems[1].Text;
                string name = itemChecked.SubItems[0].Text;
                if (!UpdateProductData.strArrayListProductsToDownload.Contains(sku + "§|§" + name))
                {
                    UpdateProductData.strArrayListProductsToDownload.Add(sku + "§|§" + name);
                }
            }
        }
        private void buttonGetDataForCheckedItems_Click(object sender, EventArgs e)
        {
            // With nothing checked, the form stays open and downloadOk keeps the false value set
            // in the constructor.
            if (listViewProductDataFields.CheckedItems.Count <= 0)
            {
                MessageBox.Show("No products are checked!", FormMain.ApplicationTitle);
                return;
            }

            // If 'strArrayListProductsToDownload' is null, create it
            if (UpdateProductData.strArrayListProductsToDownload == null)
            {
                UpdateProductData.strArrayListProductsToDownload = new List<string>();
            }

            // The keys are built from column 1 (SKU) and column 0 (name). For example, SKU X1 and
            // name Lamp give X1§|§Lamp. The list is static, so the Contains check stops a product
            // added in an earlier dialog from being added twice.
            foreach (ListViewItem itemChecked in listViewProductDataFields.CheckedItems)
            {
                string sku = itemChecked.SubItems[1].Text;
                string name = itemChecked.SubItems[0].Text;
                if (!UpdateProductData.strArrayListProductsToDownload.Contains(sku + "§|§" + name))
                {
                    UpdateProductData.strArrayListProductsToDownload.Add(sku + "§|§" + name);
                }
            }

            // downloadOk is static; the constructor clears it, and Download sets it before Close.
            downloadOk = true;

            Close();
        }
        /// <summary>
        /// Also runs when Escape is pressed, because InitializeComponent sets this button as the
        /// form's CancelButton.
        /// </summary>
        private void buttonCancelDataRetrieval_Click(object sender, EventArgs e)
        {
            downloadOk = false;

            Close();
        }
        private void contextMenuItemCheckAll_Click(object sender, EventArgs e)
        {
            listViewProductDataFields.BeginUpdate();
            foreach (ListViewItem itemChecked in listViewProductDataFields.Items)
            {
                itemChecked.Checked = true;
            }
            listViewProductDataFields.EndUpdate();
        }
        private void contextMenuItemUncheckAll_Click(object sender, EventArgs e)
        {
            listViewProductDataFields.BeginUpdate();
            foreach (ListViewItem itemChecked in listViewProductDataFields.Items)
            {
                itemChecked.Checked = false;
            }
            listViewProductDataFields.EndUpdate();
        }
        /// <summary>
        /// This writes to arrayListSkuForManageProductDataList. Entries are in quoted
        /// form, "SKU","name", each held once, as the main window's own handlers keep the list.
        /// </summary>
        private void contextMenuItemAddCheckedProductsToManageProductDataList_Click(object sender, EventArgs e)
        {
            // If 'arrayListSkuForManageProductDataList' is null, create it
            if (UpdateProductData.arrayListSkuForManageProductDataList == null)
            {
                UpdateProductData.arrayListSkuForManageProductDataList = new List<string>();
            }

            // The name and SKU are added to the list without a duplicate check here.
            foreach (ListViewItem itemChecked in listViewProductDataFields.CheckedItems)
            {
                UpdateProductData.arrayListSkuForManageProductDataList.Add("\"" + itemChecked.SubItems[1].Text + "\",\"" + itemChecked.SubItems[0].Text + "\"");
            }

            // Distinct then removes every repeat, both new ones and ones already in the list. The
            // static list is replaced by a new List object.
            UpdateProductData.arrayListSkuForManageProductDataList = UpdateProductData.arrayListSkuForManageProductDataList.Distinct().ToList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The columns are added in the order name, SKU, and so on. The handlers rely on this when
        /// they read SubItems[0] as the name and SubItems[1] as the SKU, so reordering the columns
        /// changes which values go into the lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewProductDataFields = new ListView();
            this.columnHeaderProductName = new ColumnHeader();
            this.columnHeaderSku = new ColumnHeader();
            this.columnHeaderOrderDate = new ColumnHeader();
            this.columnHeaderOrderNumber = new ColumnHeader();
            this.columnHeaderBundle = new ColumnHeader();
            this.columnHeaderDim = new ColumnHeader();
            this.columnHeaderLicense = new ColumnHeader();
            this.contextMenuStripListViewProductDataFields = new ContextMenuStrip(this.components);
            this.checkAllToolStripMenuItem = new ToolStripMenuItem();
            this.uncheckAllToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.addCheckedProductsToManageProductDataListToolStripMenuItem = new ToolStripMenuItem();
            this.buttonDownload = new Button();
            this.buttonCancel = new Button();
            this.panelInfo = new Panel();
            this.label1 = new Label();
            this.labelNumberOfProducts = new Label();
            this.contextMenuStripListViewProductDataFields.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewProductDataFields
            // 
            this.listViewProductDataFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listViewProductDataFields.BackColor = Color.LightSteelBlue;
            this.listViewProductDataFields.CheckBoxes = true;
            this.listViewProductDataFields.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderProductName,
                this.columnHeaderSku,
                this.columnHeaderOrderDate,
                this.columnHeaderOrderNumber,
                this.columnHeaderBundle,
                this.columnHeaderDim,
                this.columnHeaderLicense});
            this.listViewProductDataFields.ContextMenuStrip = this.contextMenuStripListViewProductDataFields;
            this.listViewProductDataFields.FullRowSelect = true;
            this.listViewProductDataFields.HideSelection = false;
            this.listViewProductDataFields.Location = new Point(1, 27);
            this.listViewProductDataFields.Name = "listViewProductDataFields";
            this.listViewProductDataFields.Size = new Size(763, 362);
            this.listViewProductDataFields.TabIndex = 0;
            this.listViewProductDataFields.UseCompatibleStateImageBehavior = false;
            this.listViewProductDataFields.View = View.Details;
            // 
            // columnHeaderProductName
            // 
            this.columnHeaderProductName.Text = "Product Name";
            this.columnHeaderProductName.Width = 303;
            // 
            // columnHeaderSku
            // 
            this.columnHeaderSku.Text = "SKU";
            // 
            // columnHeaderOrderDate
            // 
            this.columnHeaderOrderDate.Text = "OrderDate";
            this.columnHeaderOrderDate.Width = 88;
            // 
            // columnHeaderOrderNumber
            // 
            this.columnHeaderOrderNumber.Text = "Order #";
            this.columnHeaderOrderNumber.Width = 78;
            // 
            // columnHeaderBundle
            // 
            this.columnHeaderBundle.Text = "Bundle";
            this.columnHeaderBundle.Width = 55;
            // 
            // columnHeaderDim
            // 
            this.columnHeaderDim.Text = "DIM";
            this.columnHeaderDim.Width = 40;
            // 
            // columnHeaderLicense
            // 
            this.columnHeaderLicense.Text = "License";
            this.columnHeaderLicense.Width = 75;
            // 
            // contextMenuStripListViewProductDataFields
            // 
            this.contextMenuStripListViewProductDataFields.Items.AddRange(new ToolStripItem[] {
                this.checkAllToolStripMenuItem,
                this.uncheckAllToolStripMenuItem,
                this.toolStripSeparator1,
                this.addCheckedProductsToManageProductDataListToolStripMenuItem});
            this.contextMenuStripListViewProductDataFields.Name = "contextMenuStripListViewProductDataFields";
            this.contextMenuStripListViewProductDataFields.Size = new Size(355, 76);
            // 
            // checkAllToolStripMenuItem
            // 
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            this.checkAllToolStripMenuItem.Size = new Size(354, 22);
            this.checkAllToolStripMenuItem.Text = "Check All";
            this.checkAllToolStripMenuItem.Click += new EventHandler(this.contextMenuItemCheckAll_Click);
            // 
            // uncheckAllToolStripMenuItem
            // 
            this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
            this.uncheckAllToolStripMenuItem.Size = new Size(354, 22);
            this.uncheckAllToolStripMenuItem.Text = "Uncheck All";
            this.uncheckAllToolStripMenuItem.Click += new EventHandler(this.contextMenuItemUncheckAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(351, 6);
            // 
            // addCheckedProductsToManageProductDataListToolStripMenuItem
            // 
            this.addCheckedProductsToManageProductDataListToolStripMenuItem.Name = "addCheckedProductsToManageProductDataListToolStripMenuItem";
            this.addCheckedProductsToManageProductDataListToolStripMenuItem.Size = new Size(354, 22);
            this.addCheckedProductsToManageProductDataListToolStripMenuItem.Text = "Add Checked Products to 'Manage Product Data' List";
            this.addCheckedProductsToManageProductDataListToolStripMenuItem.Click += new EventHandler(this.contextMenuItemAddCheckedProductsToManageProductDataList_Click);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonDownload.FlatStyle = FlatStyle.Flat;
            this.buttonDownload.Location = new Point(559, 398);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new Size(109, 23);
            this.buttonDownload.TabIndex = 0;
            this.buttonDownload.Text = "Download";
            this.buttonDownload.UseVisualStyleBackColor = true;
            this.buttonDownload.Click += new EventHandler(this.buttonGetDataForCheckedItems_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Location = new Point(674, 398);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancelDataRetrieval_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = SystemColors.Control;
            this.panelInfo.Controls.Add(this.label1);
            this.panelInfo.Location = new Point(2, 1);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new Size(761, 26);
            this.panelInfo.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(752, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "YOU NEED TO DOWNLOAD LIBRARY DATA FOR THESE PRODUCTS TO COMPLETE THEIR DATA AND ENSURE FULL PROGRAM FUNCTIONALITY";
            // 
            // labelNumberOfProducts
            // 
            this.labelNumberOfProducts.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelNumberOfProducts.AutoSize = true;
            this.labelNumberOfProducts.Location = new Point(12, 403);
            this.labelNumberOfProducts.Name = "labelNumberOfProducts";
            this.labelNumberOfProducts.Size = new Size(0, 13);
            this.labelNumberOfProducts.TabIndex = 7;
            // 
            // FormListProductDataFields
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(765, 428);
            this.Controls.Add(this.labelNumberOfProducts);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.listViewProductDataFields);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormListProductDataFields";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Product Data Status";
            this.Shown += new EventHandler(this.FormListProductDataFields_Shown);
            this.contextMenuStripListViewProductDataFields.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
