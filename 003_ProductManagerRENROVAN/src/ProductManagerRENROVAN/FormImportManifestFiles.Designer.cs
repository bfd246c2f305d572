namespace ProductManagerRENROVAN
{
    using System;
    using System.Windows.Forms;

    public partial class FormImportManifestFiles : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button buttonImportManifestFiles;
        private System.Windows.Forms.Button buttonCancelImportManifestFiles;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.GroupBox groupBoxIfFileExists;
        private System.Windows.Forms.RadioButton radioButtonSkip;
        private System.Windows.Forms.RadioButton radioButtonOverwrite;
        private Label labelCountImportedManifestFiles;
        private Label labelStatus;
        private Button buttonClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.buttonImportManifestFiles = new System.Windows.Forms.Button();
            this.buttonCancelImportManifestFiles = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBoxIfFileExists = new System.Windows.Forms.GroupBox();
            this.radioButtonSkip = new System.Windows.Forms.RadioButton();
            this.radioButtonOverwrite = new System.Windows.Forms.RadioButton();
            this.labelCountImportedManifestFiles = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxIfFileExists.SuspendLayout();
            this.SuspendLayout();

            // backgroundWorker1
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ImportManifestFiles_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.ImportManifestFiles_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ImportManifestFiles_RunWorkerCompleted);

            // buttonImportManifestFiles
            this.buttonImportManifestFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImportManifestFiles.Location = new System.Drawing.Point(12, 154);
            this.buttonImportManifestFiles.Name = "buttonImportManifestFiles";
            this.buttonImportManifestFiles.Size = new System.Drawing.Size(65, 23);
            this.buttonImportManifestFiles.TabIndex = 3;
            this.buttonImportManifestFiles.Text = "Import";
            this.buttonImportManifestFiles.UseVisualStyleBackColor = true;
            this.buttonImportManifestFiles.Click += new System.EventHandler(this.ButtonImportManifestFiles_Click);

            // buttonCancelImportManifestFiles
            this.buttonCancelImportManifestFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancelImportManifestFiles.Location = new System.Drawing.Point(83, 154);
            this.buttonCancelImportManifestFiles.Name = "buttonCancelImportManifestFiles";
            this.buttonCancelImportManifestFiles.Size = new System.Drawing.Size(65, 23);
            this.buttonCancelImportManifestFiles.TabIndex = 4;
            this.buttonCancelImportManifestFiles.Text = "Cancel";
            this.buttonCancelImportManifestFiles.UseVisualStyleBackColor = true;
            this.buttonCancelImportManifestFiles.Click += new System.EventHandler(this.ButtonCancelImportManifestFiles_Click);

            // progressBar
            this.progressBar.Location = new System.Drawing.Point(12, 105);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(260, 13);
            this.progressBar.TabIndex = 5;

            // groupBoxIfFileExists
            this.groupBoxIfFileExists.Controls.Add(this.radioButtonSkip);
            this.groupBoxIfFileExists.Controls.Add(this.radioButtonOverwrite);
            this.groupBoxIfFileExists.Location = new System.Drawing.Point(12, 16);
            this.groupBoxIfFileExists.Name = "groupBoxIfFileExists";
            this.groupBoxIfFileExists.Size = new System.Drawing.Size(247, 68);
            this.groupBoxIfFileExists.TabIndex = 7;
            this.groupBoxIfFileExists.TabStop = false;
            this.groupBoxIfFileExists.Text = "If File Exists";

            // radioButtonSkip
            this.radioButtonSkip.AutoSize = true;
            this.radioButtonSkip.Checked = true;
            this.radioButtonSkip.Location = new System.Drawing.Point(7, 40);
            this.radioButtonSkip.Name = "radioButtonSkip";
            this.radioButtonSkip.Size = new System.Drawing.Size(46, 17);
            this.radioButtonSkip.TabIndex = 0;
            this.radioButtonSkip.TabStop = true;
            this.radioButtonSkip.Text = "Skip";
            this.radioButtonSkip.UseVisualStyleBackColor = true;

            // radioButtonOverwrite
            this.radioButtonOverwrite.AutoSize = true;
            this.radioButtonOverwrite.Location = new System.Drawing.Point(7, 17);
            this.radioButtonOverwrite.Name = "radioButtonOverwrite";
            this.radioButtonOverwrite.Size = new System.Drawing.Size(229, 17);
            this.radioButtonOverwrite.TabIndex = 0;
            this.radioButtonOverwrite.Text = "Overwrite (use if there are product updates)";
            this.radioButtonOverwrite.UseVisualStyleBackColor = true;

            // labelCountImportedManifestFiles
            this.labelCountImportedManifestFiles.AutoSize = true;
            this.labelCountImportedManifestFiles.Location = new System.Drawing.Point(279, 105);
            this.labelCountImportedManifestFiles.Name = "labelCountImportedManifestFiles";
            this.labelCountImportedManifestFiles.Size = new System.Drawing.Size(0, 13);
            this.labelCountImportedManifestFiles.TabIndex = 6;

            // labelStatus
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(13, 126);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(0, 13);
            this.labelStatus.TabIndex = 8;

            // buttonClose
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(323, 154);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(65, 23);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);

            // FormImportDimData
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 187);
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.groupBoxIfFileExists);
            this.Controls.Add(this.labelCountImportedManifestFiles);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonCancelImportManifestFiles);
            this.Controls.Add(this.buttonImportManifestFiles);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(416, 226);
            this.MinimumSize = new System.Drawing.Size(416, 226);
            this.Name = "FormImportDimData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Manifest Files";
            this.Shown += new System.EventHandler(this.FormImportManifestFiles_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormImportManifestFiles_FormClosing);
            this.groupBoxIfFileExists.ResumeLayout(false);
            this.groupBoxIfFileExists.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
