/*
 * Copies install files from a chosen source folder to a destination folder, limited to the
 * products left checked in a list. When the form is shown, it splits each entry of the shared
 * download list into a product id and a name, stores them in ProductManager.distributionInfo, and
 * fills the checked list from that array. Start Copy checks both folders, then saves the top-level
 * file paths and the checked ids into fields. It then runs a BackgroundWorker that filters and
 * copies the files, reporting one progress step per file. The option groups are disabled while the
 * worker runs, and closing the form is refused until it finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace ProductManagerRENROVAN
{
    public class FormCopyInstallFiles : Form
    {
        /// <summary>
        /// Number of files found in the source folder on the last start. It sets the progress bar
        /// maximum and is the denominator of the count label.
        /// </summary>
        private int fileCount = 0;
        private ListView.CheckedListViewItemCollection checkedItems;
        /// <summary>
        /// Filled on the UI thread just before the worker starts. The worker walks this array
        /// instead of reading the folder itself.
        /// </summary>
        private string[] sourceFilePaths;
        /// <summary>
        /// Rebuilt on every start from the second column of the checked rows, so the worker
        /// compares against a saved list rather than reading the ListView.
        /// </summary>
        private List<string> checkedProductIds = new List<string>();
        /// <summary>
        /// Both folders stay empty until a dialog returns OK, and Start Copy refuses to run while
        /// either is empty.
        /// </summary>
        private string sourceFolder = "";
        private string destinationFolder = "";

        private IContainer components = null;
        private BackgroundWorker backgroundWorkerCopyFiles;
        private ListView listViewInstallFiles;
        private ColumnHeader columnHeaderProductName;
        private ColumnHeader columnHeaderProductId;
        private Button buttonStartCopy;
        private Button buttonSourceFolder;
        private Button buttonDestinationFolder;
        private Label labelSourceFolder;
        private Label labelDestinationFolder;
        private FolderBrowserDialog folderBrowserDialogSource;
        private FolderBrowserDialog folderBrowserDialogDestination;
        private ProgressBar progressBarProgress;
        private GroupBox groupBoxExclude;
        private CheckBox checkBoxExcludeLegacy;
        private CheckBox checkBoxExcludeStudioCF;
        private CheckBox checkBoxExcludePoserCf;
        private CheckBox checkBoxExcludeDs;
        private CheckBox checkBoxExcludePs;
        private Button buttonCancel;
        private GroupBox groupBoxIfFileExists;
        private RadioButton radioButtonIfFileExistsOverwrite;
        private RadioButton radioButtonIfFileExistsSkip;
        private Label labelCountFiles;
        private CheckBox checkBoxExcludeDsx;

        public FormCopyInstallFiles()
        {
            InitializeComponent();
        }

        private void FormCopyInstallFiles_Shown(object sender, EventArgs e)
        {
            //Get Distribution info
            int rowCount = UpdateProductData.strArrayListProductsToDownload.Count;

            if (rowCount > 0)
            {
                // Replaces the shared array with one row per download entry: index 0 holds the id
                // and index 1 holds the name.
                ProductManager.distributionInfo = new string[rowCount][];

                for (var i = 0; i < rowCount; i++)
                {
                    // Each entry must contain the separator so the split yields at least two
                    // parts. Any text after a second separator is ignored.
                    var splitArr = UpdateProductData.strArrayListProductsToDownload[i].Split(new string[] { "§|§" }, StringSplitOptions.None);
                    ProductManager.distributionInfo[i] = new string[2];
                    ProductManager.distributionInfo[i][0] = splitArr[0]; // ProductId
                    ProductManager.distributionInfo[i][1] = splitArr[1]; // ProductName
                }
            }
            else
            {
                // The list stays empty, but the form remains open.
                MessageBox.Show("Download List is Empty! Download canceled...", FormMain.ApplicationTitle);
                return;
            }

            FillListViewInstallFiles();
        }

        /// <summary>
        /// Adds one checked row per distributionInfo entry, with the name in the first column and
        /// the id as a subitem. BeginUpdate and EndUpdate hold off repainting until the batch is
        /// done.
        /// </summary>
        private void FillListViewInstallFiles()
        {
            this.listViewInstallFiles.BeginUpdate();

            //List All Installer Files
            for (var i = 0; i < ProductManager.distributionInfo.Length; i++)
            {
                ListViewItem item = listViewInstallFiles.Items.Add(ProductManager.distributionInfo[i][1]);
                item.SubItems.Add(ProductManager.distributionInfo[i][0]);
                item.Checked = true;
            }

            this.listViewInstallFiles.EndUpdate();
        }

        private void buttonStartCopy_Click(object sender, EventArgs e)
        {
            // A click while a copy is running does nothing.
            if (backgroundWorkerCopyFiles.IsBusy)
            {
                return;
            }

            if (string.IsNullOrEmpty(sourceFolder) || string.IsNullOrEmpty(destinationFolder))
            {
                MessageBox.Show("Please select Source- and Destination folders", FormMain.ApplicationTitle);
                return;
            }

            if (!Directory.Exists(sourceFolder))
            {
                MessageBox.Show("Could not access Source Folder", FormMain.ApplicationTitle);
                return;
            }

            if (!Directory.Exists(destinationFolder))
            {
                MessageBox.Show("Could not access Destination Folder", FormMain.ApplicationTitle);
                return;
            }

            // Locked for the run, because the worker reads these checkboxes and radio buttons for
            // every file.
            groupBoxExclude.Enabled = false;
            groupBoxIfFileExists.Enabled = false;

            this.checkedProductIds = new List<string>();

            checkedItems = this.listViewInstallFiles.CheckedItems;

            // Only top-level files are taken, and subfolders are not searched.
            this.sourceFilePaths = Directory.GetFiles(this.sourceFolder, "*.*", SearchOption.TopDirectoryOnly);
            fileCount = this.sourceFilePaths.Length;

            // Progress reports carry a zero-based index plus one, so the bar reaches exactly this
            // maximum on the last file.
            progressBarProgress.Maximum = fileCount;
            labelCountFiles.Text = "";

            foreach (ListViewItem lvi in checkedItems)
            {
                // SubItems[1] is the Product ID column, which is matched against file names in the
                // worker.
                this.checkedProductIds.Add(lvi.SubItems[1].Text);
            }

            if (!backgroundWorkerCopyFiles.IsBusy)
            {
                backgroundWorkerCopyFiles.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Walks every source file in order. A file is skipped when an exclusion applies; otherwise
        /// it is copied once for each checked id that matches characters 4 to 9 of its name. Every
        /// file, whether copied, skipped or failed, advances the progress by one.
        /// </summary>
        private void backgroundWorkerCopyFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            int count = 0;

            foreach (var currentFile in sourceFilePaths)
            {
                Thread.Sleep(1);

                // Cancellation is checked only between files. Files already copied stay in the
                // destination.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                // The suffix tests use the name without its extension and are case-sensitive:
                // "ABCD123456Ps.zip" matches the PS box, but a name ending in "Ds" does not match
                // the DS box.
                string fNameWoExt = Path.GetFileNameWithoutExtension(currentFile);

                if (fNameWoExt.EndsWith("Ps") && checkBoxExcludePs.Checked)
                {
                    worker.ReportProgress(count);
                    count++;
                    continue;
                }
                else if (fNameWoExt.EndsWith("DS") && checkBoxExcludeDs.Checked)
                {
                    worker.ReportProgress(count);
                    count++;
                    continue;
                }
                else if (fNameWoExt.EndsWith("PoserCF") && checkBoxExcludePoserCf.Checked)
                {
                    worker.ReportProgress(count);
                    count++;
                    continue;
                }
                else if (fNameWoExt.EndsWith("StudioCF") && checkBoxExcludeStudioCF.Checked)
                {
                    worker.ReportProgress(count);
                    count++;
                    continue;
                }
                else if (fNameWoExt.EndsWith("Legacy") && checkBoxExcludeLegacy.Checked)
                {
                    worker.ReportProgress(count);
                    count++;
                    continue;
                }
                else if (checkBoxExcludeDsx.Checked) // .dsx files
                {
                    if (Path.GetExtension(currentFile).ToLower() == ".dsx")
                    {
                        worker.ReportProgress(count);
                        count++;
                        continue;
                    }
                }

                foreach (string item in checkedProductIds)
                {
                    string fName = Path.GetFileName(currentFile);
                    // Names shorter than 10 characters cannot hold the 6-character id at index 4,
                    // so they are never copied.
                    if (fName.Length < 10)
                    {
                        break;
                    }
                    // Characters 4 to 9 of the file name: for "ABCD123456Ps.zip" this gives
                    // "123456", which must equal a checked Product ID exactly.
                    var sub = fName.Substring(4, 6);
                    if (item == sub)
                    {
                        try
                        {
                            //Skip Existing files
                            if (radioButtonIfFileExistsSkip.Checked)
                            {
                                if (File.Exists(destinationFolder + "\\" + fName))
                                {
                                    // Leaves the id loop for this file, so no later ids are
                                    // compared once the destination file exists.
                                    break;
                                }
                                File.Copy(currentFile, destinationFolder + "\\" + fName);
                            }
                            else if (radioButtonIfFileExistsOverwrite.Checked)
                            {
                                // If neither radio button is checked, nothing is copied; Skip is
                                // preselected, so this needs a user change.
                                File.Copy(currentFile, destinationFolder + "\\" + fName, true);
                            }
                        }

                        catch (Exception ex)
                        {
                            // Shown from the worker thread, which waits here until the box is
                            // dismissed before moving on to the next file.
                            MessageBox.Show(currentFile + "\r\n\r\n" + ex.Message, FormMain.ApplicationTitle);
                        }
                    }
                }

                // count is the zero-based index of the file just handled.
                worker.ReportProgress(count);
                count++;
            }
        }

        private void backgroundWorkerCopyFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage holds the file index, not a percent. With 40 files, the last
            // report is 39, giving Value 40, which equals Maximum, and the label "40 / 40".
            progressBarProgress.Value = e.ProgressPercentage + 1;
            labelCountFiles.Text = (e.ProgressPercentage + 1).ToString() + " / " + fileCount.ToString();
            labelCountFiles.Refresh();
        }

        private void backgroundWorkerCopyFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after a normal finish, a cancellation or an exception, so the options always
            // unlock again.
            groupBoxExclude.Enabled = true;
            groupBoxIfFileExists.Enabled = true;
        }

        private void buttonSourceFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialogSource.ShowDialog() == DialogResult.OK)
            {
                this.sourceFolder = folderBrowserDialogSource.SelectedPath;
                this.labelSourceFolder.Text = this.sourceFolder;
            }
        }

        private void buttonDestinationFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialogDestination.ShowDialog() == DialogResult.OK)
            {
                this.destinationFolder = folderBrowserDialogDestination.SelectedPath;
                this.labelDestinationFolder.Text = this.destinationFolder;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only sets the pending flag; the worker stops when it next checks before a file.
            backgroundWorkerCopyFiles.CancelAsync();
        }

        private void FormCopyInstallFiles_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While busy, the user must press Cancel and wait for the worker to complete before
            // the window can close.
            if (backgroundWorkerCopyFiles.IsBusy)
            {
                MessageBox.Show("Please wait until copy has finished before closing this window...", FormMain.ApplicationTitle);
                e.Cancel = true;
                return;
            }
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
        /// Enables progress and cancellation on the worker and wires its three events along with
        /// the Shown and FormClosing handlers. Skip is preselected for existing files.
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorkerCopyFiles = new System.ComponentModel.BackgroundWorker();
            this.listViewInstallFiles = new System.Windows.Forms.ListView();
            this.columnHeaderProductName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProductId = new System.Windows.Forms.ColumnHeader();
            this.buttonStartCopy = new System.Windows.Forms.Button();
            this.buttonSourceFolder = new System.Windows.Forms.Button();
            this.buttonDestinationFolder = new System.Windows.Forms.Button();
            this.labelSourceFolder = new System.Windows.Forms.Label();
            this.labelDestinationFolder = new System.Windows.Forms.Label();
            this.folderBrowserDialogSource = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialogDestination = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBarProgress = new System.Windows.Forms.ProgressBar();
            this.groupBoxExclude = new System.Windows.Forms.GroupBox();
            this.checkBoxExcludeLegacy = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludeStudioCF = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludePoserCf = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludeDs = new System.Windows.Forms.CheckBox();
            this.checkBoxExcludePs = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxIfFileExists = new System.Windows.Forms.GroupBox();
            this.radioButtonIfFileExistsOverwrite = new System.Windows.Forms.RadioButton();
            this.radioButtonIfFileExistsSkip = new System.Windows.Forms.RadioButton();
            this.labelCountFiles = new System.Windows.Forms.Label();
            this.checkBoxExcludeDsx = new System.Windows.Forms.CheckBox();
            this.groupBoxExclude.SuspendLayout();
            this.groupBoxIfFileExists.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorkerCopyFiles
            // 
            this.backgroundWorkerCopyFiles.WorkerReportsProgress = true;
            this.backgroundWorkerCopyFiles.WorkerSupportsCancellation = true;
            this.backgroundWorkerCopyFiles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCopyFiles_DoWork);
            this.backgroundWorkerCopyFiles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerCopyFiles_ProgressChanged);
            this.backgroundWorkerCopyFiles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCopyFiles_RunWorkerCompleted);
            // 
            // listViewInstallFiles
            // 
            this.listViewInstallFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewInstallFiles.BackColor = System.Drawing.Color.LightSteelBlue;
            this.listViewInstallFiles.CheckBoxes = true;
            this.listViewInstallFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderProductName,
            this.columnHeaderProductId});
            this.listViewInstallFiles.HideSelection = false;
            this.listViewInstallFiles.Location = new System.Drawing.Point(3, 3);
            this.listViewInstallFiles.Name = "listViewInstallFiles";
            this.listViewInstallFiles.Size = new System.Drawing.Size(591, 331);
            this.listViewInstallFiles.TabIndex = 0;
            this.listViewInstallFiles.UseCompatibleStateImageBehavior = false;
            this.listViewInstallFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderProductName
            // 
            this.columnHeaderProductName.Text = "Product Name";
            this.columnHeaderProductName.Width = 480;
            // 
            // columnHeaderProductId
            // 
            this.columnHeaderProductId.Text = "Product ID";
            this.columnHeaderProductId.Width = 80;
            // 
            // buttonStartCopy
            // 
            this.buttonStartCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStartCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStartCopy.Location = new System.Drawing.Point(602, 262);
            this.buttonStartCopy.Name = "buttonStartCopy";
            this.buttonStartCopy.Size = new System.Drawing.Size(104, 23);
            this.buttonStartCopy.TabIndex = 1;
            this.buttonStartCopy.Text = "Start Copy";
            this.buttonStartCopy.UseVisualStyleBackColor = true;
            this.buttonStartCopy.Click += new System.EventHandler(this.buttonStartCopy_Click);
            // 
            // buttonSourceFolder
            // 
            this.buttonSourceFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSourceFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSourceFolder.Location = new System.Drawing.Point(8, 341);
            this.buttonSourceFolder.Name = "buttonSourceFolder";
            this.buttonSourceFolder.Size = new System.Drawing.Size(115, 23);
            this.buttonSourceFolder.TabIndex = 2;
            this.buttonSourceFolder.Text = "Source Folder";
            this.buttonSourceFolder.UseVisualStyleBackColor = true;
            this.buttonSourceFolder.Click += new System.EventHandler(this.buttonSourceFolder_Click);
            // 
            // buttonDestinationFolder
            // 
            this.buttonDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDestinationFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDestinationFolder.Location = new System.Drawing.Point(8, 370);
            this.buttonDestinationFolder.Name = "buttonDestinationFolder";
            this.buttonDestinationFolder.Size = new System.Drawing.Size(115, 23);
            this.buttonDestinationFolder.TabIndex = 2;
            this.buttonDestinationFolder.Text = "Destination Folder";
            this.buttonDestinationFolder.UseVisualStyleBackColor = true;
            this.buttonDestinationFolder.Click += new System.EventHandler(this.buttonDestinationFolder_Click);
            // 
            // labelSourceFolder
            // 
            this.labelSourceFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSourceFolder.AutoSize = true;
            this.labelSourceFolder.Location = new System.Drawing.Point(129, 346);
            this.labelSourceFolder.Name = "labelSourceFolder";
            this.labelSourceFolder.Size = new System.Drawing.Size(0, 13);
            this.labelSourceFolder.TabIndex = 3;
            // 
            // labelDestinationFolder
            // 
            this.labelDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDestinationFolder.AutoSize = true;
            this.labelDestinationFolder.Location = new System.Drawing.Point(126, 375);
            this.labelDestinationFolder.Name = "labelDestinationFolder";
            this.labelDestinationFolder.Size = new System.Drawing.Size(0, 13);
            this.labelDestinationFolder.TabIndex = 3;
            // 
            // progressBarProgress
            // 
            this.progressBarProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBarProgress.Location = new System.Drawing.Point(8, 403);
            this.progressBarProgress.Name = "progressBarProgress";
            this.progressBarProgress.Size = new System.Drawing.Size(364, 14);
            this.progressBarProgress.TabIndex = 4;
            // 
            // groupBoxExclude
            // 
            this.groupBoxExclude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxExclude.Controls.Add(this.checkBoxExcludeDsx);
            this.groupBoxExclude.Controls.Add(this.checkBoxExcludeLegacy);
            this.groupBoxExclude.Controls.Add(this.checkBoxExcludeStudioCF);
            this.groupBoxExclude.Controls.Add(this.checkBoxExcludePoserCf);
            this.groupBoxExclude.Controls.Add(this.checkBoxExcludeDs);
            this.groupBoxExclude.Controls.Add(this.checkBoxExcludePs);
            this.groupBoxExclude.Location = new System.Drawing.Point(602, 13);
            this.groupBoxExclude.Name = "groupBoxExclude";
            this.groupBoxExclude.Size = new System.Drawing.Size(104, 164);
            this.groupBoxExclude.TabIndex = 5;
            this.groupBoxExclude.TabStop = false;
            this.groupBoxExclude.Text = "Exclude";
            // 
            // checkBoxExcludeLegacy
            // 
            this.checkBoxExcludeLegacy.AutoSize = true;
            this.checkBoxExcludeLegacy.Location = new System.Drawing.Point(12, 113);
            this.checkBoxExcludeLegacy.Name = "checkBoxExcludeLegacy";
            this.checkBoxExcludeLegacy.Size = new System.Drawing.Size(61, 17);
            this.checkBoxExcludeLegacy.TabIndex = 0;
            this.checkBoxExcludeLegacy.Text = "Legacy";
            this.checkBoxExcludeLegacy.UseVisualStyleBackColor = true;
            // 
            // checkBoxExcludeStudioCF
            // 
            this.checkBoxExcludeStudioCF.AutoSize = true;
            this.checkBoxExcludeStudioCF.Location = new System.Drawing.Point(12, 90);
            this.checkBoxExcludeStudioCF.Name = "checkBoxExcludeStudioCF";
            this.checkBoxExcludeStudioCF.Size = new System.Drawing.Size(69, 17);
            this.checkBoxExcludeStudioCF.TabIndex = 0;
            this.checkBoxExcludeStudioCF.Text = "StudioCF";
            this.checkBoxExcludeStudioCF.UseVisualStyleBackColor = true;
            // 
            // checkBoxExcludePoserCf
            // 
            this.checkBoxExcludePoserCf.AutoSize = true;
            this.checkBoxExcludePoserCf.Location = new System.Drawing.Point(12, 67);
            this.checkBoxExcludePoserCf.Name = "checkBoxExcludePoserCf";
            this.checkBoxExcludePoserCf.Size = new System.Drawing.Size(66, 17);
            this.checkBoxExcludePoserCf.TabIndex = 0;
            this.checkBoxExcludePoserCf.Text = "PoserCF";
            this.checkBoxExcludePoserCf.UseVisualStyleBackColor = true;
            // 
            // checkBoxExcludeDs
            // 
            this.checkBoxExcludeDs.AutoSize = true;
            this.checkBoxExcludeDs.Location = new System.Drawing.Point(12, 44);
            this.checkBoxExcludeDs.Name = "checkBoxExcludeDs";
            this.checkBoxExcludeDs.Size = new System.Drawing.Size(41, 17);
            this.checkBoxExcludeDs.TabIndex = 0;
            this.checkBoxExcludeDs.Text = "DS";
            this.checkBoxExcludeDs.UseVisualStyleBackColor = true;
            // 
            // checkBoxExcludePs
            // 
            this.checkBoxExcludePs.AutoSize = true;
            this.checkBoxExcludePs.Location = new System.Drawing.Point(12, 21);
            this.checkBoxExcludePs.Name = "checkBoxExcludePs";
            this.checkBoxExcludePs.Size = new System.Drawing.Size(40, 17);
            this.checkBoxExcludePs.TabIndex = 0;
            this.checkBoxExcludePs.Text = "PS";
            this.checkBoxExcludePs.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(602, 291);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxIfFileExists
            // 
            this.groupBoxIfFileExists.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIfFileExists.Controls.Add(this.radioButtonIfFileExistsOverwrite);
            this.groupBoxIfFileExists.Controls.Add(this.radioButtonIfFileExistsSkip);
            this.groupBoxIfFileExists.Location = new System.Drawing.Point(602, 186);
            this.groupBoxIfFileExists.Name = "groupBoxIfFileExists";
            this.groupBoxIfFileExists.Size = new System.Drawing.Size(104, 64);
            this.groupBoxIfFileExists.TabIndex = 7;
            this.groupBoxIfFileExists.TabStop = false;
            this.groupBoxIfFileExists.Text = "If File Exists";
            // 
            // radioButtonIfFileExistsOverwrite
            // 
            this.radioButtonIfFileExistsOverwrite.AutoSize = true;
            this.radioButtonIfFileExistsOverwrite.Location = new System.Drawing.Point(12, 38);
            this.radioButtonIfFileExistsOverwrite.Name = "radioButtonIfFileExistsOverwrite";
            this.radioButtonIfFileExistsOverwrite.Size = new System.Drawing.Size(70, 17);
            this.radioButtonIfFileExistsOverwrite.TabIndex = 0;
            this.radioButtonIfFileExistsOverwrite.Text = "Overwrite";
            this.radioButtonIfFileExistsOverwrite.UseVisualStyleBackColor = true;
            // 
            // radioButtonIfFileExistsSkip
            // 
            this.radioButtonIfFileExistsSkip.AutoSize = true;
            this.radioButtonIfFileExistsSkip.Checked = true;
            this.radioButtonIfFileExistsSkip.Location = new System.Drawing.Point(12, 17);
            this.radioButtonIfFileExistsSkip.Name = "radioButtonIfFileExistsSkip";
            this.radioButtonIfFileExistsSkip.Size = new System.Drawing.Size(46, 17);
            this.radioButtonIfFileExistsSkip.TabIndex = 0;
            this.radioButtonIfFileExistsSkip.TabStop = true;
            this.radioButtonIfFileExistsSkip.Text = "Skip";
            this.radioButtonIfFileExistsSkip.UseVisualStyleBackColor = true;
            // 
            // labelCountFiles
            // 
            this.labelCountFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCountFiles.AutoSize = true;
            this.labelCountFiles.Location = new System.Drawing.Point(389, 403);
            this.labelCountFiles.Name = "labelCountFiles";
            this.labelCountFiles.Size = new System.Drawing.Size(0, 13);
            this.labelCountFiles.TabIndex = 8;
            // 
            // checkBoxExcludeDsx
            // 
            this.checkBoxExcludeDsx.AutoSize = true;
            this.checkBoxExcludeDsx.Location = new System.Drawing.Point(12, 137);
            this.checkBoxExcludeDsx.Name = "checkBoxExcludeDsx";
            this.checkBoxExcludeDsx.Size = new System.Drawing.Size(75, 17);
            this.checkBoxExcludeDsx.TabIndex = 1;
            this.checkBoxExcludeDsx.Text = ".DSX Files";
            this.checkBoxExcludeDsx.UseVisualStyleBackColor = true;
            // 
            // FormCopyInstallFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(714, 426);
            this.Controls.Add(this.labelCountFiles);
            this.Controls.Add(this.groupBoxIfFileExists);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxExclude);
            this.Controls.Add(this.progressBarProgress);
            this.Controls.Add(this.labelDestinationFolder);
            this.Controls.Add(this.labelSourceFolder);
            this.Controls.Add(this.buttonDestinationFolder);
            this.Controls.Add(this.buttonSourceFolder);
            this.Controls.Add(this.buttonStartCopy);
            this.Controls.Add(this.listViewInstallFiles);
            this.MinimumSize = new System.Drawing.Size(730, 465);
            this.Name = "FormCopyInstallFiles";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy Install Files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCopyInstallFiles_FormClosing);
            this.Shown += new System.EventHandler(this.FormCopyInstallFiles_Shown);
            this.groupBoxExclude.ResumeLayout(false);
            this.groupBoxExclude.PerformLayout();
            this.groupBoxIfFileExists.ResumeLayout(false);
            this.groupBoxIfFileExists.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
