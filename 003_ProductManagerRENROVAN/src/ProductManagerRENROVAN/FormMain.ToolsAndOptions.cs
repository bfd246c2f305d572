/*
 * Handles the main form's Tools menu, option checkbox, search controls and product context menu.
 * Most handlers first check a precondition, such as a configured path, a selected or checked row,
 * or a non-empty product list. They then open a modal dialog, passing data through a constructor
 * argument or through shared fields such as hiddenAssetsList, OpenProductFolderIds and
 * ProductTagListSelected. The snapshot path runs from the menu click through a missing-data check
 * to CreateHistorySnapshot, whose returned string decides which message the click handler shows.
 * Two test buttons and the create-table button hand work to WebScraping, using the store base URL.
 */
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using ProductManagerRENROVAN;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using static ProductManagerRENROVAN.GlobalVariables;

namespace ProductManagerRENROVAN;

public partial class FormMain : Form
{
    private void manageHiddenProductsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Cleared first so the dialog does not start with a list left over from an earlier
        // opening or from "add checked products to hidden list"; it then shows settings\hidden.txt.
        hiddenAssetsList = null;
        FormManageHiddenProducts formManageHiddenProducts = new FormManageHiddenProducts();
        _ = formManageHiddenProducts.ShowDialog();
    }

    /// <summary>
    /// Makes no snapshot while required fields are missing. Answering No ends the handler with
    /// nothing done. Answering Yes opens the list dialog, and the snapshot is left to
    /// DownloadProductData("CreateHistorySnapshot"), which runs only when that dialog sets
    /// downloadOk.
    /// </summary>
    private void createHistorySnapshotToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (MainApplicationPathAndRootFilesPath == null || MainApplicationPathAndRootFilesPath.Length == 0)
        {
            MessageBox.Show("Cannot create a daily Snapshot if the Root Files path has not been set.", ApplicationTitle);
            return;
        }

        if (CheckForMissingDataFields.HasMissingData() == true)
        {
            if (MessageBox.Show("Some Products are missing Required Data Fields. These will have to be corrected individually. " +
                                "Would you like to list these Products and the data field types that are missing?",
                                ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FormListProductDataFields formListProductDataFields = new FormListProductDataFields("MissingDataFields");
                _ = formListProductDataFields.ShowDialog();
                if (FormListProductDataFields.downloadOk)
                {
                    DownloadProductData("CreateHistorySnapshot");
                }

                return;
            }
        }
        else
        {
            string snapshotResult = CreateHistorySnapshot();
            // "Not Set" marks that no backup folder is configured, and the wording differs between
            // the two cases. Only SnapshotEquals and SnapshotFileAlreadyMade get a message here.
            // "Error" and the empty string were already reported inside CreateHistorySnapshot, and
            // any other result shows nothing.
            if (DataFileBackupPath == "Not Set")
            {
                if (snapshotResult == HistoryDataFileMessages.SnapshotEquals)
                {
                    _ = MessageBox.Show("Snapshot created.\r\n\r\nThis Product Data File matches the last Historic Data File " +
                                        "snapshot and backup file.\r\n\r\nThe Snapshot file will not be saved to the historic folder.",
                                        ApplicationTitle);
                }
                else if (snapshotResult == HistoryDataFileMessages.SnapshotFileAlreadyMade)
                {
                    _ = MessageBox.Show("Snapshot not created.\r\n\r\nA snapshot of this Product Data File has already been " +
                                        "created for today.\r\n\r\n" +
                                        "No snapshot file will be saved to the historic folder.",
                                        ApplicationTitle);
                }
            }
            else
            {
                if (snapshotResult == HistoryDataFileMessages.SnapshotEquals)
                {
                    _ = MessageBox.Show("Snapshot not created.\r\n\r\nThis Product Data File matches the last Historic " +
                                        "Data File snapshot and backup file.\r\n\r\n" +
                                        "No Historic Data File snapshot files were saved to the historic folder.",
                                        ApplicationTitle);

                    return;
                }
                else if (snapshotResult == HistoryDataFileMessages.SnapshotFileAlreadyMade)
                {
                    _ = MessageBox.Show("Snapshot not created.\r\n\r\nA snapshot of this Product Data File has already " +
                                        "been created for today.\r\n\r\n" +
                                        "No snapshot file will be saved to the historic folder.", ApplicationTitle);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Snapshots the history folder first, then, when a backup folder is set, snapshots that folder
    /// and keeps a dated copy of the product data file there. The History.CreateHistorySnapshot
    /// result from the backup folder replaces the history-folder result, so the caller sees the
    /// later one.
    /// </summary>
    private string CreateHistorySnapshot()
    {
        string rv = History.CreateHistorySnapshot(HistoryFolderPath, Legacy.ProductTable.Length);
        // On an error the method returns before the backup folder is touched, so a failed history
        // snapshot never produces a backup snapshot.
        if (rv.StartsWith("Error"))
        {
            _ = MessageBox.Show("Error creating the Historic Data File snapshot.\r\n\r\n" + rv, ApplicationTitle);
            return "Error";
        }

        if (DataFileBackupPath != "Not Set")
        {
            // The folder is checked before the backup snapshot is made in it; a missing folder
            // returns an empty string, which matches none of the caller's messages.
            if (!Directory.Exists(DataFileBackupPath))
            {
                _ = MessageBox.Show("The Data File backup folder cannot be located:\r\n\r\n" + DataFileBackupPath, ApplicationTitle);
                return "";
            }

            rv = History.CreateHistorySnapshot(DataFileBackupPath, Legacy.ProductTable.Length);
            if (rv.StartsWith("Error"))
            {
                _ = MessageBox.Show("Error creating the Data File backup snapshot.\r\n\r\n" + rv, ApplicationTitle);
                return "Error";
            }

            // A copy counts as present only if some file anywhere under the backup folder has both
            // the same last-write time and the same MD5 as the data file. A file with equal
            // content but a different timestamp still triggers a new copy.
            if (File.Exists(ProductDataFileNamePathFull))
            {
                try
                {
                    DateTime dataFileWriteTime = File.GetLastWriteTime(ProductDataFileNamePathFull);
                    string dataFileHash = CleanHistoryFiles.EncodeDecode.CalculateMD5OfFile(ProductDataFileNamePathFull);
                    string[] backupFiles = Directory.GetFiles(DataFileBackupPath, "*.*", SearchOption.AllDirectories);
                    bool backupFound = false;
                    foreach (string backupFile in backupFiles)
                    {
                        DateTime backupFileWriteTime = File.GetLastWriteTime(backupFile);
                        string backupFileHash = CleanHistoryFiles.EncodeDecode.CalculateMD5OfFile(backupFile);
                        if (dataFileWriteTime == backupFileWriteTime && dataFileHash == backupFileHash)
                        {
                            backupFound = true;
                        }
                    }

                    if (!backupFound)
                    {
                        // The name is the backup folder, a backslash, today's date as yyyy-MM-dd,
                        // a hyphen, then ProductDataFileName. A second copy on the same day
                        // overwrites the first because of the true overwrite flag.
                        string backupFileName = DataFileBackupPath + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + "-" + ProductDataFileName;
                        File.Copy(ProductDataFileNamePathFull, backupFileName, true);
                        // Copying the source timestamp onto the copy lets a later run match it by
                        // write time at the comparison above and skip copying again.
                        File.SetLastWriteTime(backupFileName, dataFileWriteTime);
                    }
                }
                catch (Exception ex)
                {
                    _ = MessageBox.Show("Data File Backup error...\r\n\r\n" + ex.Message, ApplicationTitle);
                }
            }
        }

        return rv;
    }

    private void copyInstallFilesToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Stops before opening the dialog when no product paths have been loaded.
        if (ProductsFullPathList == null || ProductsFullPathList.Count == 0)
        {
            MessageBox.Show("There are no Products to copy the sub-files for.", ApplicationTitle);
            return;
        }

        FormCopyInstallFiles formCopyInstallFiles = new FormCopyInstallFiles();
        _ = formCopyInstallFiles.ShowDialog();
    }

    private void checkBoxEnableProductDataCheck_CheckedChanged(object sender, EventArgs e)
    {
        // Only unchecking asks for confirmation. Any answer but Yes rechecks the box, and that
        // raises this handler again with Checked true, so no second prompt appears.
        if (!checkBoxEnableProductDataCheck.Checked)
        {
            if (MessageBox.Show("Would you like to disable Product Data File Safety? A Data File Snapshot backup will " +
                                "not be created before the program ends.", ApplicationTitle,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                checkBoxEnableProductDataCheck.Checked = true;
            }
        }
    }

    #region Search controls
    /// <summary>
    /// Each search-mode change empties the text box and gives it focus, so text typed for one field
    /// is not applied to another.
    /// </summary>
    private void radioButtonSearchOrderDate_CheckedChanged(object sender, EventArgs e)
    {
        textBoxSearch.Clear();
        textBoxSearch.Select();
    }

    private void radioButtonSearchOrderNumber_CheckedChanged(object sender, EventArgs e)
    {
        textBoxSearch.Clear();
        textBoxSearch.Select();
    }

    private void radioButtonSearchSku_CheckedChanged(object sender, EventArgs e)
    {
        textBoxSearch.Clear();
        textBoxSearch.Select();
    }

    /// <summary>
    /// Only refocuses the search box, leaving its text as it is.
    /// </summary>
    private void checkBoxSingleCharMode_CheckedChanged(object sender, EventArgs e) => textBoxSearch.Select();
    #endregion Search controls

    #region Context menu strip events
    private void editTagsAndCommentsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Opens the editor for the first selected row only. Column 1 holds the product identifier,
        // the same text used as the product's folder name below.
        if (listViewProducts.SelectedItems.Count > 0)
        {
            FormEditTagsAndCommentsProduct frmEditTagsAndCommentsProduct =
                new FormEditTagsAndCommentsProduct(listViewProducts.SelectedItems[0].SubItems[1].Text);
            _ = frmEditTagsAndCommentsProduct.ShowDialog();
        }
    }

    private void button7_Click(object sender, EventArgs e)
    {
        // Saves the store home page, with the trailing slash, to "page.html".
        WebScraping.DownloadPage(AppSettings.StoreBaseUrl + "/", "page.html");
    }

    private void button8_Click(object sender, EventArgs e)
    {
        // Shows the fetched page content directly in a message box.
        MessageBox.Show(WebScraping.GetPageContent(AppSettings.StoreBaseUrl + "/"));
    }

    private void buttonSearchTags_Click(object sender, EventArgs e)
    {
        FormSearchTags frmSearchTags = new FormSearchTags();
        _ = frmSearchTags.ShowDialog();
        // Replaced with an empty list after the dialog closes, so the next tag search starts with
        // no selections.
        ProductTagListSelected = new List<string>();
    }

    private void buttonCreateTable_Click(object sender, EventArgs e) => WebScraping.ScrapeWebsite();

    private void openProductFolderInFileExplorerToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (listViewProducts.SelectedItems.Count <= 0)
        {
            return;
        }

        // Builds the folder path from RootFilesProductsPath and the selected row's column-1
        // identifier; only the first selected row is used.
        string location = RootFilesProductsPath + @"\" + listViewProducts.SelectedItems[0].SubItems[1].Text;
        if (!Directory.Exists(location))
        {
            _ = MessageBox.Show("The Root Files product folder cannot be located.", ApplicationTitle);
            return;
        }

        // The folder path itself is passed as the file to start. The using block disposes the
        // returned Process object at once, without waiting on it.
        ProcessStartInfo ps = new ProcessStartInfo
        {
            FileName = location
        };

        using (Process _ = Process.Start(ps))
        {
        }
    }

    private void copySelectedProductFoldersToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The guard tests that the list has any rows, not that any are checked, so the dialog can
        // open with an empty id list.
        if (listViewProducts.Items.Count <= 0)
        {
            return;
        }

        // Rebuilt on every opening, so ids from an earlier use are not carried over. Each entry is
        // the column-1 identifier of a checked row.
        OpenProductFolderIds = new List<string>();
        foreach (ListViewItem li in listViewProducts.CheckedItems)
        {
            OpenProductFolderIds.Add(li.SubItems[1].Text);
        }

        FormCopySelectedProductFolders frmCopySelectedProductFolders = new FormCopySelectedProductFolders();
        _ = frmCopySelectedProductFolders.ShowDialog();
    }
    #endregion Context menu strip events
}
