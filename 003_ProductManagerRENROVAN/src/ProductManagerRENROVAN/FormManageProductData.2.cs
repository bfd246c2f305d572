using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using System.Web;

using System.Diagnostics;

namespace ProductManagerRENROVAN
{
    public partial class FormManageProductData : Form
    {
        private void btn_importData_Click(object sender, EventArgs e)
        {
            // A second import cannot start while any worker run is active; the click is ignored.
            if (!backgroundWorker1.IsBusy)
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    txt_importRootPath = folderBrowserDialog1.SelectedPath;
                }
                else
                {
                    return;
                }

                // A path picked in the dialog can still fail here, for example when it has become
                // unreachable since it was chosen.
                if (!Directory.Exists(txt_importRootPath))
                {
                    MessageBox.Show("Could not access folder: " + txt_importRootPath, App.messageBoxHeader);
                    return;
                }

                progressBar1.Value = 0;
                progressBar1.Refresh();

                lbl_progressStatus.Text = "Please wait...";
                lbl_progressStatus.Refresh();

                // Get an array of subfolders in import folder
                subFolders = Directory.GetDirectories(txt_importRootPath, "*", SearchOption.TopDirectoryOnly);

                // Get a list of selected products
                selectedProductList = new List<string>();
                // SubItems[1] holds the product name that identifies each checked row; an empty
                // selection gives an empty list.
                foreach (ListViewItem listView in dataListView.CheckedItems)
                {
                    selectedProductList.Add(listView.SubItems[1].Text);
                }

                resetImportProductProcessing();

                // During an import, column 2 is reused for the import folder status and columns 3
                // to 8 are hidden by zero width.
                dataListView.Columns[2].Text = "Import Folder Status";
                dataListView.Columns[2].Width = 480;
                dataListView.Columns[3].Text = "";
                dataListView.Columns[3].Width = 0;
                dataListView.Columns[4].Text = "";
                dataListView.Columns[4].Width = 0;
                dataListView.Columns[5].Text = "";
                dataListView.Columns[5].Width = 0;
                dataListView.Columns[6].Text = "";
                dataListView.Columns[6].Width = 0;
                dataListView.Columns[7].Text = "";
                dataListView.Columns[7].Width = 0;
                dataListView.Columns[8].Text = "";
                dataListView.Columns[8].Width = 0;

                // RunWorkerCompleted reads runProcess to decide which buttons to re-enable, so it
                // must be set before the worker starts.
                runProcess = "importProductData";
                btn_pause.Enabled = true;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Negative ProgressPercentage values are signals rather than progress: -2 switches the
            // bar back to block style and -3 resets the bar and status text. Other negative values
            // are ignored.
            if (e.ProgressPercentage >= 0)
            {
                progressBar1.Value = e.ProgressPercentage + 1;
                progressBar1.Refresh();

                lbl_progressStatus.Text = "Processing " + (e.ProgressPercentage + 1) + " of " + Convert.ToInt32(e.UserState) + " products";
                lbl_progressStatus.Refresh();
            }
            else if (e.ProgressPercentage == -2)
            {
                progressBar1.Style = ProgressBarStyle.Blocks;
            }
            else if (e.ProgressPercentage == -3)
            {
                progressBar1.Value = 0;
                lbl_progressStatus.Text = "";
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This flag is set by the cancel button, not by the worker, so the status text keeps
            // the last progress line and gets the cancel note appended.
            if (backgroundWorkerCancelled)
            {
                lbl_progressStatus.Text = lbl_progressStatus.Text + "  (Canceled...)";
                lbl_progressStatus.Refresh();
                // Cleared here so a later run does not show the cancel note again.
                backgroundWorkerCancelled = false;
            }

            // Only the "checkStatus" run re-enables these buttons; after an import they stay as
            // they were.
            if (runProcess == "checkStatus")
            {
                btn_refreshList.Enabled = true;
                chk_clearWeightedTags.Enabled = true;
                chk_clearThumbs.Enabled = true;
                btn_importData.Enabled = true;
                btn_exportData.Enabled = true;
                btn_clearTable.Enabled = true;
                btn_restore.Enabled = true;
            }

            btn_pause.Text = "Pause";
            btn_pause.Enabled = false;
        }

        public static void DeleteDirectory(string target_dir)
        {
            try
            {
                // Both listings are taken before anything is deleted, so they reflect the folder
                // as it was at the start.
                string[] files = Directory.GetFiles(target_dir); // Get a list of files within target directory
                string[] dirs = Directory.GetDirectories(target_dir); // Get a list of directories within target directory

                // First remove all files
                foreach (string file in files)
                {
                    // File.Delete fails on read-only files, so the attribute is reset to Normal
                    // first.
                    File.SetAttributes(file, FileAttributes.Normal); // Make sure file is not flagged as read-only 
                    File.Delete(file); // Delete the file
                }

                // Now do the same for sub directories
                foreach (string dir in dirs)
                {
                    DeleteDirectory(dir); // Call this function again for each subdirectory
                }

                // At the end, delete the main/parent directory
                Directory.Delete(target_dir, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), App.messageBoxHeader);
            }
        }

        private void btn_cancel_Click(object Sender, EventArgs EventArguments)
        {
            // Pause is cleared first so that a paused worker can run on and notice the cancel
            // request.
            pauseImport = false;

            this.btn_pause.Text = "Pause";
            this.btn_pause.Enabled = false;

            backgroundWorker1.CancelAsync();
            // This is the flag RunWorkerCompleted checks to add the cancel note, since the
            // completed args are not checked.
            backgroundWorkerCancelled = true;
        }

        private void FormManageProductData_FormClosing(object Sender, FormClosingEventArgs EventArguments)
        {
            // Closing is blocked while the worker runs, so the form cannot go away under it.
            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("Please cancel the current operation before closing this window...", App.messageBoxHeader);
                EventArguments.Cancel = true;
                return;
            }

            if (FormMain.dataManageListBackup != null && FormMain.dataManageListBackup.Count > 0)
            {
                DialogResult result = MessageBox.Show("Do you want to clear 'Manage Product Data' list?", App.messageBoxHeader,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // Setting the backup to null is how the list is cleared; choosing No keeps it
                    // for the next time the window opens.
                    FormMain.dataManageListBackup = null;
                }
            }
        }

        private void doNothing()
        {
        }

        private void chk_clearWeightedTags_CheckedChanged(object Sender, EventArgs EventArguments)
        {
            // Clearing thumbnails is only offered together with clearing weighted tags; unticking
            // tags also unticks thumbs.
            if (this.chk_clearWeightedTags.Checked)
            {
                this.chk_clearThumbs.Enabled = true;
            }
            else
            {
                this.chk_clearThumbs.Checked = false;
                this.chk_clearThumbs.Enabled = false;
            }
        }

        private void ignoredEvent_Handler(object Sender, EventArgs EventArguments)
        {
        }

        private void btn_close_Click(object Sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_pause_Click(object Sender, EventArgs EventArguments)
        {
            // The button toggles pauseImport, which the import run reads, and its label shows the
            // action the next click will take.
            if (!pauseImport)
            {
                pauseImport = true;
                this.btn_pause.Text = "Continue";
            }
            else
            {
                pauseImport = false;
                this.btn_pause.Text = "Pause";
            }
        }

        private void btn_clearTable_Click(object Sender, EventArgs EventArguments)
        {
            // The checkboxes are checked before asking for confirmation, so the user is not asked
            // to confirm when nothing is ticked.
            if (!chk_clearProductData.Checked && !chk_clearBlankData.Checked && !chk_clearProductsIgnored.Checked)
            {
                MessageBox.Show("No Database Tables are selected, please select the one(s) you want to clear...", App.messageBoxHeader);
                return;
            }

            if (MessageBox.Show("This will clear the selected Database Tables!\r\n\r\nAre you sure you want to continue?", 
                                App.messageBoxHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }

            if (this.chk_clearProductData.Checked)
            {
                AppDatabase.clearProductDataTable();
            }

            if (this.chk_clearBlankData.Checked)
            {
                AppDatabase.clearBlankDataTable();
            }

            if (this.chk_clearProductsIgnored.Checked)
            {
                AppDatabase.clearProductIgnoredTable();
            }

            MessageBox.Show("Seleted Database Tables cleared successfully!", App.messageBoxHeader);
        }

        private void btn_restore_Click(object Sender, EventArgs EventArguments)
        {
            if (MessageBox.Show("This will restore/update Product List Data from the latest History File.  Do you want to continue?", 
                                App.messageBoxHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            string result = RestoreDatabase.extractHistoryFile();
            // "noHistoryFile" gets its own message; any other non-"OK" result only marks the
            // product list data as missing and shows nothing.
            if (result == "noHistoryFile")
            {
                MessageBox.Show("Could not access History File.  Database has not been restored.", App.messageBoxHeader);
                return;
            }
            else if (result != "OK")
            {
                FormMain.haveProductListData = false;
                return;
            }

            string restore_result = RestoreDatabase.checkAndRestoreData();

            if (restore_result == "OK")
            {
                MessageBox.Show("Product List Data Restored! Please close the Product Data Manager window to update the Product List with restored data.", App.messageBoxHeader);

                FormMain.productListDataLoaded = true;

                //Now load data list since we restored!
                UpdateProductData.loadDataList(true);
            }
            else
            {
                // Any non-"OK" restore result is taken to be a message and is shown as it is.
                MessageBox.Show(restore_result);
            }

        }

        private void btn_selectAll_Click(object Sender, EventArgs EventArguments)
        {
            foreach (ListViewItem listView in this.dataListView.Items)
            {
                listView.Checked = true;
            }
        }

        private void btn_selectNone_Click(object Sender, EventArgs EventArguments)
        {
            foreach (ListViewItem listView in this.dataListView.Items)
            {
                listView.Checked = false;
            }
        }

        private void btn_viewFolder_Click(object Sender, EventArgs EventArguments)
        {
            // This needs a selected row; with none selected, SelectedItems[0] throws.
            string viewPath = FormMain.resultsCatalogPath + @"\" + this.dataListView.SelectedItems[0].SubItems[1].Text;

            string viewFolder = "";

            // Explorer opens on the most specific item found: the pd folder first, then ld, then
            // thumb.jpg, then the product folder itself.
            if (Directory.Exists(viewPath))
            {
                if (Directory.Exists(viewPath + @"\pd"))
                {
                    viewFolder = viewPath + @"\pd";
                }
                else if (Directory.Exists(viewPath + @"\ld"))
                {
                    viewFolder = viewPath + @"\ld";
                }
                else if (File.Exists(viewPath + @"\thumb.jpg"))
                {
                    viewFolder = viewPath + @"\thumb.jpg";
                }
                else
                {
                    viewFolder = viewPath;
                }
            }

            if (viewFolder != "")
            {
                // "/select," makes Explorer open the parent and highlight the item; quotes keep
                // paths with spaces as one argument.
                string argument = "/select, \"" + viewFolder + "\"";
                System.Diagnostics.Process.Start("explorer.exe", argument);
            }
            else
            {
                MessageBox.Show("No data folder exists for this product...", App.messageBoxHeader);
            }
        }

    }
}
