/*
 * Copies the .dsx manifest files found directly in the configured manifest folder into per-product
 * folders under the product data folder, using a BackgroundWorker so the window stays responsive.
 * The Import click lists the files and starts the worker. DoWork walks the list, derives each
 * target path from the file name, and either skips an existing target or overwrites it, reporting
 * a running count that ProgressChanged shows as "n / total". RunWorkerCompleted picks the final
 * status from the Cancelled flag, then from the worker error, and resets the flag; FormClosing
 * blocks closing while the worker runs.
 */
namespace ProductManagerRENROVAN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    public partial class FormImportManifestFiles : Form
    {
        private string[] DsxFiles;
        private List<string> ArticlesToAddIdsFor = new List<string>();
        private string ImportResult = "";
        /// <summary>
        /// Set by the Cancel button and read and cleared in RunWorkerCompleted; this flag, not the
        /// worker's own cancel result, decides the canceled status.
        /// </summary>
        private bool Cancelled;

        public FormImportManifestFiles()
        {
            this.InitializeComponent();
        }

        private void FormImportManifestFiles_Shown(object sender, EventArgs e)
        {
        }

        private void ButtonImportManifestFiles_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(AppSettings.ManifestFilesFolder))
            {
                this.DsxFiles = Directory.GetFiles(AppSettings.ManifestFilesFolder, "*.dsx", SearchOption.TopDirectoryOnly);
            }
            else
            {
                this.DsxFiles = null;
            }

            // DsxFiles is cleared if the import folder has since disappeared, so the list of an
            // earlier click is not imported again.
            if (this.DsxFiles != null && !this.backgroundWorker1.IsBusy)
            {
                // The maximum is the file count because the worker reports a count, not a
                // percentage; an empty folder gives 0 and the run ends at once with "Import
                // finished!".
                this.progressBar.Maximum = this.DsxFiles.Length;
                this.labelStatus.Text = "Importing files...";
                this.labelStatus.Refresh();
                this.backgroundWorker1.RunWorkerAsync();
            }
        }

        private void ButtonCancelImportManifestFiles_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorker1.WorkerSupportsCancellation && this.backgroundWorker1.IsBusy)
            {
                this.backgroundWorker1.CancelAsync();
                this.Cancelled = true;
            }
        }

        private void ImportManifestFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            this.ImportResult = "OK";
            // A new list for each run, so ids from an earlier import do not carry over.
            this.ArticlesToAddIdsFor = new List<string>();

            BackgroundWorker worker = sender as BackgroundWorker;
            int counter = 0;

            foreach (string file in this.DsxFiles)
            {
                // Cancellation is checked once per file, so the file being copied when Cancel is
                // pressed is still finished.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                string filename = Path.GetFileName(file);
                // Only names of at least 13 characters parse; a shorter name makes Substring
                // throw, and that exception ends the whole run. The part number (e.g. "01") is taken at
                // characters 11-12, which overlaps the end of articleId (characters 2-12).
                string articleId = filename.Substring(2, 11);
                string partNumber = filename.Substring(11, 2);
                // Example: for "abcdefghijklm.dsx", articleId is "cdefghijklm", partNumber is "lm"
                // and id is "efghij", giving the target ProductDataFolder\efghij\mf\lm with no
                // extension.
                string id = articleId.Substring(2, 6);

                string newParentDir = AppSettings.ProductDataFolder + @"\" + id;
                string manifestDir = newParentDir + @"\mf";
                string newFile = manifestDir + @"\" + partNumber;

                // In Skip mode an existing target is counted and reported like a copied file but
                // is not added to ArticlesToAddIdsFor.
                if (this.radioButtonSkip.Checked)
                {
                    if (File.Exists(newFile))
                    {
                        counter++;
                        worker.ReportProgress(counter);
                        continue;
                    }
                }

                if (!Directory.Exists(manifestDir))
                {
                    // CreateDirectory also creates the missing id folder above mf.
                    Directory.CreateDirectory(manifestDir);
                }

                // Overwrite is true, so in Overwrite mode an existing target is replaced; several
                // files with the same id land in one mf folder, one per part number, and each adds
                // its own "id|new" entry.
                File.Copy(file, newFile, true);
                this.ArticlesToAddIdsFor.Add(id + "|new");

                counter++;
                worker.ReportProgress(counter);
            }
        }

        private void ImportManifestFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the count passed to ReportProgress, which never exceeds
            // the Maximum set before the run.
            this.progressBar.Value = e.ProgressPercentage;
            this.progressBar.Refresh();
            this.labelCountImportedManifestFiles.Text = e.ProgressPercentage.ToString() + " / " + this.progressBar.Maximum.ToString();
            this.labelCountImportedManifestFiles.Refresh();
        }

        private void ImportManifestFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.Cancelled)
            {
                this.labelStatus.Text = "Import canceled...";
                this.labelStatus.Refresh();
            }
            else if (e.Error != null)
            {
                // An exception in the worker ends the run; it is shown instead of "Import finished!".
                this.labelStatus.Text = "Import failed: " + e.Error.Message;
                this.labelStatus.Refresh();
            }
            else
            {
                this.labelStatus.Text = "Import finished!";
                this.labelStatus.Refresh();
            }

            // Reset so the next run's status is not reported as canceled.
            this.Cancelled = false;
        }

        private void FormImportManifestFiles_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.backgroundWorker1.IsBusy)
            {
                MessageBox.Show("Please cancel import before closing this window...", "Info");
                // Cancelling the close keeps the form alive while the worker still uses its
                // controls and fields.
                e.Cancel = true;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
