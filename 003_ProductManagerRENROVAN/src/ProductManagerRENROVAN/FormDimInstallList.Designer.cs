namespace ProductManagerRENROVAN
{
    partial class FormDimInstallList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDimInstallList));
            this.labelDimInstallList2 = new System.Windows.Forms.Label();
            this.listViewDimInstallList = new System.Windows.Forms.ListView();
            this.columnHeaderProductId = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProductName = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripDimInstallList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonCopyDimExpressionString = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCloseAndClearList = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.buttonCopyAndStartDim = new System.Windows.Forms.Button();
            this.contextMenuStripDimInstallList.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDimInstallList2
            // 
            this.labelDimInstallList2.AutoSize = true;
            this.labelDimInstallList2.Location = new System.Drawing.Point(7, 9);
            this.labelDimInstallList2.Name = "labelDimInstallList2";
            this.labelDimInstallList2.Size = new System.Drawing.Size(426, 39);
            this.labelDimInstallList2.TabIndex = 0;
            this.labelDimInstallList2.Text = resources.GetString("labelDimInstallList2.Text");
            // 
            // listViewDimInstallList
            // 
            this.listViewDimInstallList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDimInstallList.BackColor = System.Drawing.Color.LightSteelBlue;
            this.listViewDimInstallList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderProductId,
            this.columnHeaderProductName});
            this.listViewDimInstallList.ContextMenuStrip = this.contextMenuStripDimInstallList;
            this.listViewDimInstallList.FullRowSelect = true;
            this.listViewDimInstallList.HideSelection = false;
            this.listViewDimInstallList.Location = new System.Drawing.Point(1, 57);
            this.listViewDimInstallList.Name = "listViewDimInstallList";
            this.listViewDimInstallList.Size = new System.Drawing.Size(432, 279);
            this.listViewDimInstallList.TabIndex = 1;
            this.listViewDimInstallList.UseCompatibleStateImageBehavior = false;
            this.listViewDimInstallList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderProductId
            // 
            this.columnHeaderProductId.Text = "Product ID";
            this.columnHeaderProductId.Width = 66;
            // 
            // columnHeaderProductName
            // 
            this.columnHeaderProductName.Text = "Product Name";
            this.columnHeaderProductName.Width = 400;
            // 
            // contextMenuStripDimInstallList
            // 
            this.contextMenuStripDimInstallList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeSelectedToolStripMenuItem});
            this.contextMenuStripDimInstallList.Name = "contextMenuStripDimInstallList";
            this.contextMenuStripDimInstallList.Size = new System.Drawing.Size(165, 26);
            // 
            // removeSelectedToolStripMenuItem
            // 
            this.removeSelectedToolStripMenuItem.Name = "removeSelectedToolStripMenuItem";
            this.removeSelectedToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.removeSelectedToolStripMenuItem.Text = "Remove Selected";
            this.removeSelectedToolStripMenuItem.Click += new System.EventHandler(this.removeSelectedToolStripMenuItem_Click);
            // 
            // buttonCopyDimExpressionString
            // 
            this.buttonCopyDimExpressionString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCopyDimExpressionString.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopyDimExpressionString.Location = new System.Drawing.Point(130, 343);
            this.buttonCopyDimExpressionString.Name = "buttonCopyDimExpressionString";
            this.buttonCopyDimExpressionString.Size = new System.Drawing.Size(64, 23);
            this.buttonCopyDimExpressionString.TabIndex = 2;
            this.buttonCopyDimExpressionString.Text = "Copy";
            this.buttonCopyDimExpressionString.UseVisualStyleBackColor = true;
            this.buttonCopyDimExpressionString.Click += new System.EventHandler(this.buttonCopyDimExpressionString_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(358, 343);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(64, 23);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCloseAndClearList
            // 
            this.buttonCloseAndClearList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCloseAndClearList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCloseAndClearList.Location = new System.Drawing.Point(238, 343);
            this.buttonCloseAndClearList.Name = "buttonCloseAndClearList";
            this.buttonCloseAndClearList.Size = new System.Drawing.Size(114, 23);
            this.buttonCloseAndClearList.TabIndex = 7;
            this.buttonCloseAndClearList.Text = "Close and Clear List";
            this.buttonCloseAndClearList.UseVisualStyleBackColor = true;
            this.buttonCloseAndClearList.Click += new System.EventHandler(this.buttonCloseAndClearList_Click);
            // 
            // buttonCopyAndStartDim
            // 
            this.buttonCopyAndStartDim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCopyAndStartDim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopyAndStartDim.Location = new System.Drawing.Point(12, 343);
            this.buttonCopyAndStartDim.Name = "buttonCopyAndStartDim";
            this.buttonCopyAndStartDim.Size = new System.Drawing.Size(112, 23);
            this.buttonCopyAndStartDim.TabIndex = 8;
            this.buttonCopyAndStartDim.Text = "Copy and Start DIM";
            this.buttonCopyAndStartDim.UseVisualStyleBackColor = true;
            this.buttonCopyAndStartDim.Click += new System.EventHandler(this.buttonCopyAndStartDim_Click);
            // 
            // FormDimInstallList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(434, 373);
            this.Controls.Add(this.buttonCopyAndStartDim);
            this.Controls.Add(this.buttonCloseAndClearList);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCopyDimExpressionString);
            this.Controls.Add(this.listViewDimInstallList);
            this.Controls.Add(this.labelDimInstallList2);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 412);
            this.Name = "FormDimInstallList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DIM Install List";
            this.Load += new System.EventHandler(this.FormDimInstallList_Load);
            this.contextMenuStripDimInstallList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelDimInstallList2;
        private System.Windows.Forms.ListView listViewDimInstallList;
        private System.Windows.Forms.ColumnHeader columnHeaderProductId;
        private System.Windows.Forms.ColumnHeader columnHeaderProductName;
        private System.Windows.Forms.Button buttonCopyDimExpressionString;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonCloseAndClearList;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button buttonCopyAndStartDim;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDimInstallList;
        private System.Windows.Forms.ToolStripMenuItem removeSelectedToolStripMenuItem;
    }
}
