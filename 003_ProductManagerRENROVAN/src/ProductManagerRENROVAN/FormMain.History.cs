/*
 * Manages the product data folder and loads the product history list into the main form's list
 * view. Both folder methods keep the saved setting and two labels in step. SetProductDataFolder
 * also writes a test file to the chosen folder and then recounts incomplete products. The button
 * and menu handlers check that the store can be reached, log in, and fetch or download data. They
 * then ask whether product data is missing and pass a format string to LoadSavedHistory.
 * LoadSavedHistory writes status rows, counts and sorts the rows held in Legacy.ProductTable,
 * fills the view and can save a new history snapshot.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.Security;
using System.Reflection;

namespace ProductManagerRENROVAN
{
    public partial class FormMain : Form
    {
        private void CheckProductDataFolderStatus()
        {
            // The folder setting holds this exact text when no folder is chosen. The user is shown
            // it and asked to pick a folder, and the method stops if the dialog leaves it
            // unchanged.
            if (AppSettings.ProductDataFolder == "Data folder not set!")
            {
                MessageBox.Show(AppSettings.ProductDataFolder, ApplicationTitle);
                SetProductDataFolder();

                if (AppSettings.ProductDataFolder == "Data folder not set!")
                {
                    return;
                }

                toolStripStatusLabelProductDataFolder.Text = AppSettings.ProductDataFolder;
            }

            // Existence is not checked again after a new folder is picked, so the labels below
            // take whatever path is now set.
            if (!Directory.Exists(AppSettings.ProductDataFolder))
            {
                if (MessageBox.Show(AppSettings.ProductDataFolder + " does not exist! Press OK to set the Product Data folder or Cancel to skip this step.", ApplicationTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    SetProductDataFolder();
                }
                else
                {
                    return;
                }
            }

            labelProductDataFolder.Text = AppSettings.ProductDataFolder;

            // This overwrites the status text set above, now with a label prefix.
            toolStripStatusLabelProductDataFolder.Text = "Product Data Folder: " + AppSettings.ProductDataFolder;
        }

        private void SetProductDataFolder()
        {
            if (folderBrowserDialogProductDataFolder.ShowDialog() == DialogResult.OK)
            {
                AppSettings.ProductDataFolder = folderBrowserDialogProductDataFolder.SelectedPath;

                // The setting is saved before the folder is tested, so it stays saved even when
                // the test below fails.
                AppSettings.setSetting("productDataFolder", AppSettings.ProductDataFolder);

                //Try to create a file to make sure folder exists when sending to application
                try
                {
                    // The test creates DELETE_ME.txt, or empties it if it exists, and appends "1".
                    // Any failure to write to the folder surfaces here.
                    using (var fs = File.Create(AppSettings.ProductDataFolder + "\\DELETE_ME.txt"))
                    {
                    }
                    File.AppendAllText(AppSettings.ProductDataFolder + "\\DELETE_ME.txt", "1");
                }
                catch (Exception Ex)
                {
                    // The missing-path case is found by exception message text. This hint returns
                    // before the labels are refreshed or products recounted. Other errors are
                    // shown and the method goes on.
                    if (Ex.Message.StartsWith("Could not find a part of the path"))
                    {
                        MessageBox.Show("Please click on folder after creating it to make sure the name changes from \"New Folder\" to the name you typed, before clicking OK.", ApplicationTitle);
                        return;
                    }
                    else
                    {
                        MessageBox.Show(Ex.Message);
                    }
                }
            }
            else
            {
                // On a cancelled dialog the folder setting is unchanged and only the label is
                // refreshed.
                MessageBox.Show("Product Data Folder was not set!", ApplicationTitle);
                labelProductDataFolder.Text = AppSettings.ProductDataFolder;
                return;
            }

            labelProductDataFolder.Text = AppSettings.ProductDataFolder;
            toolStripStatusLabelProductDataFolder.Text = AppSettings.ProductDataFolder;

            CheckForMissingDataFieldsCount(); // Update count of incomplete products
        }

        private void buttonGetHistoryData_Click(object sender, EventArgs e)
        {
            // Without a reachable store the handler stops before any login or list change.
            if (CheckIfUrlIsAccessible.IsReachableUri(AppSettings.StoreBaseUrl) == false)
            {
                MessageBox.Show(Program.NoInternetMessage, ApplicationTitle);
                return;
            }

            checkBoxOffLineMode.Checked = true;

            LogIn();

            // The bool from LogIn is not used here, and only the cancelLogin flag ends the click.
            if (cancelLogin == true)
            {
                return;
            }

            // A true result from GetHistoryData ends the click before the product table is
            // rebuilt.
            if (GetHistoryData() == true)
            {
                return;
            }

            // The fetched history rebuilds the products table, and the rows take their saved
            // library data before they are checked for missing data.
            UpdateProductData.UpdateAllProductData(true);

            UpdateProductData.ResetListOfProductsWithMissingData(true); // Make sure ListOfProductsWithMissingData is empty

            // Only this result of GetAnyMissingProductData shows the "updated data" status row
            // and, with the data check on, the count of incomplete products. Any other result
            // loads with "loadUpdated", which leaves just a blank row above the list.
            if (GetAnyMissingProductData() == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Bnx3YBS7nOKBEF6S8iOc8QysUIF6S8iOc8QysU_tbrVOBULcag6AoY8BFnJL97YA)
            {
                LoadSavedHistory("Updated");

                if (checkBoxEnableProductDataCheck.Checked == true)
                {
                    MessageBox.Show(Legacy.ProductsWithIncompleteData.ToString() + " products missing metadata", ApplicationTitle);
                    return;
                }
            }
            else
            {
                LoadSavedHistory("loadUpdated");
            }
        }

        private void buttonLoadSavedHistory_Click(object sender, EventArgs e)
        {
            // Holding Ctrl while clicking sets the prune flag for the next load. The download menu
            // handler also reads this flag.
            if (ModifierKeys == Keys.Control)
            {
                AppSettings.PruneHistoryLogOnNextLoad = true;
            }

            // After a start this fills the product table from the newest snapshot, so the
            // missing-data check below has rows to look at.
            LoadHistorySnapshotIfNoneLoaded();

            // While the metadata search runs, the list shows only a blank row and a searching
            // message. BeginUpdate and EndUpdate keep it from redrawing while it is rebuilt.
            if (checkBoxEnableProductDataCheck.Checked == true)
            {
                listViewProducts.BeginUpdate();
                listViewProducts.Items.Clear();
                listViewProducts.Refresh();
                listViewProducts.CheckBoxes = false;
                listViewProducts.Items.Add("");
                listViewProducts.Items.Add("Searching metadata product files...");
                listViewProducts.EndUpdate();
            }

            // Same split as in the history-data handler, but with the "Saved" and "loadSaved"
            // formats.
            if (GetAnyMissingProductData() == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Bnx3YBS7nOKBEF6S8iOc8QysUIF6S8iOc8QysU_tbrVOBULcag6AoY8BFnJL97YA)
            {
                LoadSavedHistory("Saved");

                if (checkBoxEnableProductDataCheck.Checked == true)
                {
                    MessageBox.Show(Legacy.ProductsWithIncompleteData.ToString() + " products missing metadata", ApplicationTitle);
                    return;
                }
            }
            else
            {
                LoadSavedHistory("loadSaved");
            }
        }

        private void buttonListAllItems_Click(object sender, EventArgs e)
        {
            textBoxSearch.Clear(); // fixes: search does not clear after resetting the list

            LoadHistorySnapshotIfNoneLoaded();

            if (checkBoxEnableProductDataCheck.Checked == true)
            {
                listViewProducts.BeginUpdate();
                listViewProducts.Items.Clear();
                listViewProducts.Refresh();
                listViewProducts.CheckBoxes = false;
                listViewProducts.Items.Add("");
                listViewProducts.Items.Add("Searching metadata product files...");
                listViewProducts.EndUpdate();
            }

            // Both branches use "searchCleared", so the list looks the same either way. Only the
            // message box depends on the result.
            if (GetAnyMissingProductData() == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Bnx3YBS7nOKBEF6S8iOc8QysUIF6S8iOc8QysU_tbrVOBULcag6AoY8BFnJL97YA)
            {
                LoadSavedHistory("searchCleared");

                if (checkBoxEnableProductDataCheck.Checked == true)
                {
                    MessageBox.Show(Legacy.ProductsWithIncompleteData.ToString() + " products missing metadata", ApplicationTitle);
                }
            }
            else
            {
                LoadSavedHistory("searchCleared"); // this is needed when nodata is found, otherwise items won't be unchecked if no metatata was found in current knowledge.
            }
        }

        private void downloadProductDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DownloadProductData("DownloadMethod1");
            // With the prune flag set, the missing-data list is reset and the check repeats before
            // the list is reloaded. Otherwise products are only copied into that list by asset
            // type and the view is not reloaded.
            if (AppSettings.PruneHistoryLogOnNextLoad == true)
            {
                UpdateProductData.ResetListOfProductsWithMissingData(false); // Make sure ListOfProductsWithMissingData is empty

                if (CheckForMissingDataFields.HasMissingData() == true)
                {
                    LoadSavedHistory("Saved");

                    if (checkBoxEnableProductDataCheck.Checked == true)
                    {
                        MessageBox.Show(Legacy.ProductsWithIncompleteData.ToString() + " products missing metadata", ApplicationTitle);
                        return;
                    }
                }
                else
                {
                    LoadSavedHistory("loadSaved");
                }
            }
            else
            {
                UpdateProductData.CopyProductsByAssetTypeToListOfProductsWithMissingData();

                // The count is shown only when data is missing and the data check is enabled
                // together.
                if (CheckForMissingDataFields.HasMissingData() == true && checkBoxEnableProductDataCheck.Checked == true)
                {
                    MessageBox.Show(Legacy.ProductsWithIncompleteData.ToString() + " products missing metadata", ApplicationTitle);
                }
            }
        }

        private void DownloadProductData(string DownloadMethod)
        {
            if (CheckIfUrlIsAccessible.IsReachableUri(AppSettings.StoreBaseUrl) == false)
            {
                MessageBox.Show(Program.NoInternetMessage, ApplicationTitle);
                return;
            }

            // Release 1.0.2.4 bug fix: Missing metadata data count is not updated when using Download Product Data menu, even when connection exists
            // This is because app does not log in when using this method, since it is supposed to be used without a connection, so moving login to try downloading.

            if (LogIn() == false)
            {
                return;
            }

            // cancelLogin is checked even after LogIn returned true.
            if (cancelLogin == true)
            {
                return;
            }

            // This may prompt for a folder, so existence is tested again before the download
            // dialog opens.
            CheckProductDataFolderStatus();

            if (Directory.Exists(AppSettings.ProductDataFolder) == false)
            {
                MessageBox.Show("Product data folder does not exist:\n" + AppSettings.ProductDataFolder, ApplicationTitle);
                return;
            }

            DownloadProductDataForm downloadForm = new DownloadProductDataForm();

            downloadForm.ShowDialog(this);
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here.
            downloadForm.Dispose();
        }

        private void LoadSavedHistory(string ListFormat)
        {
            // "0" keeps the current rows. Every other format clears the view, turns off check
            // boxes and adds a blank first row. Formats not matched below, such as "loadSaved" and
            // "loadUpdated", add no status text.
            if (ListFormat != "0")
            {
                listViewProducts.Items.Clear();
                listViewProducts.CheckBoxes = false;
                listViewProducts.Items.Add("");
            }

            if (ListFormat == "searchCleared")
            {
                listViewProducts.Items.Add("Searching metadata product files...");
            }

            if (ListFormat == "preLoad")
            {
                listViewProducts.Items.Add("Loading new data...");
            }

            if (ListFormat == "Saved")
            {
                listViewProducts.Items.Add("Searching metadata product files...");
            }

            if (ListFormat == "Updated")
            {
                listViewProducts.Items.Add("Searching metadata product files for updated data...");
            }

            listViewProducts.Refresh();

            // The loaded history rows are counted; zero means the saved history is empty and the
            // empty-history text is shown.
            AppSettings.HistoryListCount = Legacy.ProductTable.Length;

            // For example, an empty snapshot gives a count of 0 and shows the HistoryListCSV text,
            // and the list is still sorted and filled.
            if (AppSettings.HistoryListCount == 0)
            {
                MessageBox.Show(AppSettings.HistoryListCSV, ApplicationTitle);
            }

            // countListFields takes the count before sorting and the list view update.
            countListFields = AppSettings.HistoryListCount;

            SortAllItems();

            UpdateListView();

            // A snapshot is written only when no product is incomplete and updates are pending.
            // For example, with 3 pending updates and 0 incomplete products, a snapshot is saved
            // and the counter reset to 0. With 2 incomplete products, the counter stays at 3 for a
            // later load.
            if (Legacy.ProductsWithIncompleteData == 0 && AppSettings.ProductsToUpdate > 0)
            {
                CreateHistorySnapshot();

                AppSettings.ProductsToUpdate = 0;
            }
        }

        /// <summary>
        /// After a start no history rows are loaded yet: the saved history is then the newest
        /// snapshot in the history folder (its name is a time stamp); without one the list is empty.
        /// </summary>
        private void LoadHistorySnapshotIfNoneLoaded()
        {
            // A loaded table, even an empty one, is never replaced here.
            if (Legacy.ProductTable != null)
            {
                return;
            }

            string[] historyFiles = Directory.GetFiles(GlobalVariables.HistoryFolderPath, "*.his");
            // After sorting, the last name is taken. For example, with a.his and b.his the table
            // is read from b.his. With no files the table becomes an empty array, so later calls
            // return early.
            Array.Sort(historyFiles);
            Legacy.ProductTable = historyFiles.Length > 0 ? History.ReadHistoryItems(historyFiles[historyFiles.Length - 1]) : new string[0][];
        }

        /// <summary>
        /// Counts the loaded products with incomplete data again (Legacy.ProductsWithIncompleteData);
        /// before a history is loaded there is nothing to count.
        /// </summary>
        private void CheckForMissingDataFieldsCount()
        {
            if (Legacy.ProductTable != null)
            {
                CheckForMissingDataFields.HasMissingData();
            }
        }

    }
}
