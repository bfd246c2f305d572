/*
 * Handles the product data window's events: it starts a folder import on a BackgroundWorker, shows
 * that worker's progress, and tidies up when the run ends or is cancelled. The import click sets
 * form fields (importFolderPaths, selectedProductIds, currentAction) before it calls
 * RunWorkerAsync. Pause and Cancel only flip flags and call CancelAsync, and the completion
 * handler reads the cancel flag and clears it. Other handlers empty or restore database tables
 * through prodLib and RestoreDatabase, tick or untick rows, and open Explorer on a product's data
 * folder. Closing the window is refused while the worker is busy.
 */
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
        /// <summary>
        /// Does nothing while a run is in progress, because RunWorkerAsync on a busy
        /// BackgroundWorker throws InvalidOperationException.
        /// </summary>
        private void buttonImportProductPageData_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker.IsBusy)
            {
                string importRootPath;
                // Cancelling the folder dialog returns before any progress, list or column state
                // is changed.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    importRootPath = folderBrowserDialog.SelectedPath;
                }
                else
                {
                    return;
                }

                if (!Directory.Exists(importRootPath))
                {
                    MessageBox.Show("Could not access folder: " + importRootPath, FormMain.ApplicationTitle);
                    return;
                }

                // Refresh repaints the bar and label at once, so the reset shows before the
                // directory scan and list setup below.
                progressBarProgress.Value = 0;
                progressBarProgress.Refresh();

                labelProgress.Text = "Please wait...";
                labelProgress.Refresh();

                // Get an array of subfolders in import folder
                importFolderPaths = Directory.GetDirectories(importRootPath, "*", SearchOption.TopDirectoryOnly);

                // Get a list of selected products
                selectedProductIds = new List<string>();
                // SubItems[1] holds the SKU that identifies each checked row; an empty
                // selection gives an empty list.
                foreach (ListViewItem item in listViewManageProductData.CheckedItems)
                {
                    selectedProductIds.Add(item.SubItems[1].Text);
                }

                currentAction = "importProductData";
                ResetListViewStatus();

                // Column 2 is widened to show each row's import status, and columns 3 to 8 get
                // blank headers and zero width, which hides them for this action.
                listViewManageProductData.Columns[2].Text = "Import Folder Status";
                listViewManageProductData.Columns[2].Width = 480;
                listViewManageProductData.Columns[3].Text = "";
                listViewManageProductData.Columns[3].Width = 0;
                listViewManageProductData.Columns[4].Text = "";
                listViewManageProductData.Columns[4].Width = 0;
                listViewManageProductData.Columns[5].Text = "";
                listViewManageProductData.Columns[5].Width = 0;
                listViewManageProductData.Columns[6].Text = "";
                listViewManageProductData.Columns[6].Width = 0;
                listViewManageProductData.Columns[7].Text = "";
                listViewManageProductData.Columns[7].Width = 0;
                listViewManageProductData.Columns[8].Text = "";
                listViewManageProductData.Columns[8].Width = 0;

                // RunWorkerCompleted reads currentAction to decide which buttons to re-enable, so it
                // must be set before the worker starts; ResetListViewStatus above reads it too.
                buttonPause.Enabled = true;
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The percentage argument also carries codes. Zero or more is a zero-based product index,
        /// with UserState holding the total count; -2 switches the bar to Blocks style; -3 clears
        /// the bar and label; any other negative value is ignored. For example, index 4 with
        /// UserState 20 sets the bar to 5 and the label to "Processing 5 of 20 products".
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 0)
            {
                // Adding 1 makes the value a count of products reached, so the bar's Maximum must
                // be at least the total count, or setting Value throws
                // ArgumentOutOfRangeException.
                progressBarProgress.Value = e.ProgressPercentage + 1;
                progressBarProgress.Refresh();

                // Convert.ToInt32 turns a null UserState into 0, which would show "of 0".
                labelProgress.Text = "Processing " + (e.ProgressPercentage + 1) + " of " + Convert.ToInt32(e.UserState) + " products";
                labelProgress.Refresh();
            }
            else if (e.ProgressPercentage == -2)
            {
                progressBarProgress.Style = ProgressBarStyle.Blocks;
            }
            else if (e.ProgressPercentage == -3)
            {
                progressBarProgress.Value = 0;
                labelProgress.Text = "";
            }
        }

        /// <summary>
        /// Cancellation is read from the form's own flag, not from e.Cancelled, and the flag is
        /// reset here so the next run starts uncancelled. The text is appended, so the last
        /// progress message stays visible.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (backgroundWorkerCancelled)
            {
                labelProgress.Text = labelProgress.Text + "  (Canceled...)";
                labelProgress.Refresh();
                backgroundWorkerCancelled = false;
            }

            // Only the "checkStatus" run re-enables these check boxes, which Check Status disabled;
            // after an import they stay as they were.
            if (currentAction == "checkStatus")
            {
                checkBoxSelectLibraryPages.Enabled = true;
                checkBoxSelectProductPageData.Enabled = true;
                checkBoxSelectProductPagePictures.Enabled = true;
                checkBoxSelectNoProductPageFile.Enabled = true;
                checkBoxSelectReadMePdf.Enabled = true;
                checkBoxSelectNoReadMePdfFile.Enabled = true;
                checkBoxSelectManifestFileCopies.Enabled = true;
            }

            // Whichever action ran, the pause button goes back to its starting label and is
            // disabled until a new run enables it.
            buttonPause.Text = "Pause";
            buttonPause.Enabled = false;
        }

        /// <summary>
        /// Deletes a folder tree depth-first: first its files, then each subfolder by recursion,
        /// then the folder itself with a non-recursive Directory.Delete, which succeeds only once
        /// the folder is empty. A failure shows a message box and stops that level only, so an
        /// outer level goes on and its own final delete then fails as well.
        /// </summary>
        public static void DeleteDirectory(string target_dir)
        {
            try
            {
                string[] files = Directory.GetFiles(target_dir); // Get a list of files within target directory
                string[] dirs = Directory.GetDirectories(target_dir); // Get a list of directories within target directory

                // First remove all files
                foreach (string file in files)
                {
                    // File.Delete throws UnauthorizedAccessException on read-only files, so their
                    // attributes are set to Normal first.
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
                MessageBox.Show(ex.ToString(), FormMain.ApplicationTitle);
            }
        }

        /// <summary>
        /// Resets the pause state and button along with the cancel request. CancelAsync only sets
        /// CancellationPending, so the run stops only when the worker code checks that property.
        /// </summary>
        private void buttonCancel_Click(object Sender, EventArgs EventArguments)
        {
            isPaused = false;

            this.buttonPause.Text = "Pause";
            this.buttonPause.Enabled = false;

            backgroundWorker.CancelAsync();
            // RunWorkerCompleted reads this flag to add "(Canceled...)" to the progress label.
            backgroundWorkerCancelled = true;
        }

        /// <summary>
        /// Setting Cancel keeps the window open while the worker runs, and the return skips the
        /// list prompt in that case.
        /// </summary>
        private void FormManageProductData_FormClosing(object Sender, FormClosingEventArgs EventArguments)
        {
            if (backgroundWorker.IsBusy)
            {
                MessageBox.Show("Please cancel the current operation before closing this window...", FormMain.ApplicationTitle);
                EventArguments.Cancel = true;
                return;
            }

            // A null list and an empty list are treated the same, so the question is asked only
            // when SKUs are actually queued.
            if (UpdateProductData.arrayListSkuForManageProductDataList != null && UpdateProductData.arrayListSkuForManageProductDataList.Count > 0)
            {
                DialogResult result = MessageBox.Show("Do you want to clear 'Manage Product Data' list?", FormMain.ApplicationTitle,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // The list is static on UpdateProductData, so setting it to null clears it for
                    // the whole application and not only for this window.
                    UpdateProductData.arrayListSkuForManageProductDataList = null;
                }
            }
        }

        private void doNothing()
        {
        }

        private void checkBoxSelectLibraryPages_CheckedChanged(object Sender, EventArgs EventArguments)
        {
            // Clearing the SQL data is only offered together with deleting library page data;
            // unticking library pages also unticks the SQL option.
            if (this.checkBoxSelectLibraryPages.Checked)
            {
                this.checkBoxClearLibraryDataSQL.Enabled = true;
            }
            else
            {
                this.checkBoxClearLibraryDataSQL.Checked = false;
                this.checkBoxClearLibraryDataSQL.Enabled = false;
            }
        }

        private void ignoredEvent_Handler(object Sender, EventArgs EventArguments)
        {
        }

        private void buttonClose_Click(object Sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonPause_Click(object Sender, EventArgs EventArguments)
        {
            // The button toggles isPaused, which the import run reads, and its label shows the
            // action the next click will take.
            if (!isPaused)
            {
                isPaused = true;
                this.buttonPause.Text = "Continue";
            }
            else
            {
                isPaused = false;
                this.buttonPause.Text = "Pause";
            }
        }

        /// <summary>
        /// At least one of the three table boxes must be ticked. Each ticked table is then emptied
        /// on its own, in the order main, product library, product group.
        /// </summary>
        private void buttonClearDatabase_Click(object Sender, EventArgs EventArguments)
        {
            if (!checkBoxClearSqlMainTable.Checked && !checkBoxClearSqlProdLibTable.Checked && !checkBoxClearSqlProdGrpTable.Checked)
            {
                MessageBox.Show("No Database Tables are selected, please select the one(s) you want to clear...", FormMain.ApplicationTitle);
                return;
            }

            // The Yes button is the default here, unlike the restore prompt below.
            if (MessageBox.Show("This will clear the selected Database Tables!\r\n\r\nAre you sure you want to continue?", 
                                FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }

            if (this.checkBoxClearSqlMainTable.Checked)
            {
                prodLib.emptyTableMain();
            }

            if (this.checkBoxClearSqlProdLibTable.Checked)
            {
                prodLib.emptyTableProdLib();
            }

            if (this.checkBoxClearSqlProdGrpTable.Checked)
            {
                prodLib.emptyTableProdGrp();
            }

            MessageBox.Show("Seleted Database Tables cleared successfully!", FormMain.ApplicationTitle);
        }

        /// <summary>
        /// Restores in two steps. The first result "noHistoryFile" shows a message; any other
        /// result that is not "OK" returns without a message after setting FormMain.ListLoaded to
        /// false. Only "OK" goes on to the second step. Button2 (No) is the default, so pressing
        /// Enter does not start a restore.
        /// </summary>
        private void buttonRestoreDatabaseFromHistory_Click(object Sender, EventArgs EventArguments)
        {
            if (MessageBox.Show("This will restore/update Product List Data from the latest History File.  Do you want to continue?", 
                                FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            string result = RestoreDatabase.RestoreDatabaseDatasFromBup();
            if (result == "noHistoryFile")
            {
                MessageBox.Show("Could not access History File.  Database has not been restored.", FormMain.ApplicationTitle);
                return;
            }
            else if (result != "OK")
            {
                FormMain.ListLoaded = false;
                return;
            }

            string restore_result = RestoreDatabase.RestoreDatabaseDatasFromProdhis();

            // On success the form sets ProductDataChanged for FormMain, then empties the main
            // table and rebuilds it with CreateMainTable.
            if (restore_result == "OK")
            {
                MessageBox.Show("Product List Data Restored! Please close the Product Data Manager window to update the Product List with restored data.", FormMain.ApplicationTitle);

                FormMain.ProductDataChanged = true;

                //Now load data list since we restored!
                prodLib.emptyTableMain();
                prodLib.CreateMainTable();
            }
            else
            {
                // A result other than "OK" is shown as the message text itself.
                MessageBox.Show(restore_result);
            }

        }

        private void checkAllToolStripMenuItem_Click(object Sender, EventArgs EventArguments)
        {
            // Setting Checked on each row raises the ListView's check events once for every row.
            foreach (ListViewItem item in this.listViewManageProductData.Items)
            {
                item.Checked = true;
            }
        }

        private void uncheckAllToolStripMenuItem_Click(object Sender, EventArgs EventArguments)
        {
            foreach (ListViewItem item in this.listViewManageProductData.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Builds the folder path from AppSettings.ProductDataFolder and the SKU in SubItems[1] of
        /// the first selected row only.
        /// </summary>
        private void locatToolStripMenuItem_Click(object Sender, EventArgs EventArguments)
        {
            // This needs a selected row; with none selected there is no folder to show.
            if (this.listViewManageProductData.SelectedItems.Count <= 0)
            {
                return;
            }

            string viewPath = AppSettings.ProductDataFolder + @"\" + this.listViewManageProductData.SelectedItems[0].SubItems[1].Text;

            string viewFolder = "";

            // Picks the first item that exists: the pd folder, then the ld folder, then thumb.jpg,
            // then the product folder itself. For SKU "A1" with only ld present, this selects
            // ProductDataFolder\A1\ld. If the product folder is missing, viewFolder stays empty
            // and the message below is shown.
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
                // With /select, Explorer opens the parent folder with the item highlighted, and
                // the quotes keep a path that contains spaces in one piece.
                string argument = "/select, \"" + viewFolder + "\"";
                System.Diagnostics.Process.Start("explorer.exe", argument);
            }
            else
            {
                MessageBox.Show("No data folder exists for this product...", FormMain.ApplicationTitle);
            }
        }

    }
}
