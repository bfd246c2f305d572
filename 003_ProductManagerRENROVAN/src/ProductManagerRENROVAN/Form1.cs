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
            // The literal "Data folder not set!" doubles as the unset marker and the text shown to
            // the user, so any change to it must be made in every comparison.
            if (AppSettings.productDataFolder == "Data folder not set!")
            {
                MessageBox.Show(AppSettings.productDataFolder, Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
                SetProductDataFolder();

                // If the dialog was cancelled the marker is still in place; stopping here skips
                // the existence check below, which would otherwise report the marker text as a
                // missing path.
                if (AppSettings.productDataFolder == "Data folder not set!")
                {
                    return;
                }

                toolStripStatusLabelProductDataFolder.Text = AppSettings.productDataFolder;
            }

            if (!Directory.Exists(AppSettings.productDataFolder))
            {
                if (MessageBox.Show(AppSettings.productDataFolder + " does not exist! Press OK to set the Product Data folder or Cancel to skip this step.", Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    // After this prompt the new path is not checked again here, so callers that
                    // need the folder must test Directory.Exists themselves, as
                    // DownloadProductData does.
                    SetProductDataFolder();
                }
                else
                {
                    return;
                }
            }

            labelProductDataFolder.Text = AppSettings.productDataFolder;

            toolStripStatusLabelProductDataFolder.Text = "Product Data Folder: " + AppSettings.productDataFolder;
        }

        private void SetProductDataFolder()
        {
            if (folderBrowserDialogProductDataFolder.ShowDialog() == DialogResult.OK)
            {
                AppSettings.productDataFolder = folderBrowserDialogProductDataFolder.SelectedPath;

                AppSettings.SaveSetting("productDataFolder", AppSettings.productDataFolder);

                //Try to create a file to make sure folder exists when sending to application
                try
                {
                    // Creating and then appending to a file proves the chosen path exists and is
                    // writable now, rather than later when the folder is handed to the download
                    // step.
                    using (var fs = File.Create(AppSettings.productDataFolder + "\\DELETE_ME.txt"))
                    {
                    }
                    File.AppendAllText(AppSettings.productDataFolder + "\\DELETE_ME.txt", "1");
                }
                catch (Exception Ex)
                {
                    // The check keys off the exception message text, so it only matches when the
                    // framework reports this wording; any other failure falls through to showing
                    // the raw message.
                    if (Ex.Message.StartsWith("Could not find a part of the path"))
                    {
                        MessageBox.Show("Please click on folder after creating it to make sure the name changes from \"New Folder\" to the name you typed, before clicking OK.", Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
                        // Returning here leaves the new path already stored and saved above, while
                        // the labels and the incomplete-product count are not refreshed.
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
                MessageBox.Show("Product Data Folder was not set!", Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
                labelProductDataFolder.Text = AppSettings.productDataFolder;
                return;
            }

            labelProductDataFolder.Text = AppSettings.productDataFolder;
            toolStripStatusLabelProductDataFolder.Text = AppSettings.productDataFolder;

            CheckForMissingDataFieldsCount(); // Update count of incomplete products
        }

        private void buttonGetHistoryData_Click(object sender, EventArgs e)
        {
            if (ProductManagerRENROVAN.CheckInternetConnection.CheckForInternetConnection() == false)
            {
                MessageBox.Show(Program.NoInternetMessage, Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
                return;
            }

            // Offline mode is switched on before signing in, so it stays on whatever the sign-in
            // or history fetch below returns.
            checkBoxOffLineMode.Checked = true;

            LogIn();

            // This flag is read right after LogIn and a true value ends the fetch before any
            // history is requested.
            if (u2SOnbISlHlYEu2SOnbISlHlYFIXPlJNxeZsoBAMrcR8brfDTPUAMrcR8brfDTPA == true)
            {
                return;
            }

            // A true result from GetHistoryData ends the handler early, before the missing-data
            // list is reset.
            if (GetHistoryData() == true)
            {
                return;
            }

            // The list is emptied first so the following check counts only products from the
            // history just fetched, not leftovers from an earlier run.
            UpdateProductData.ResetListOfProductsWithMissingData(true); // Make sure ListOfProductsWithMissingData is empty

            if (GetAnyMissingProductData() == true)
            {
                LoadSavedHistory("Updated");

                if (checkBoxEnableProductDataCheck.Checked == true)
                {
                    MessageBox.Show(AppSettings.ProductsWithIncompleteData.ToString() + " products missing metadata", Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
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
            // Holding Control while clicking marks the history log for pruning on the next load;
            // plain clicks leave the flag as it is.
            if (ModifierKeys == Keys.Control)
            {
                AppSettings.PruneHistoryLogOnNextLoad = true;
            }

            if (checkBoxEnableProductDataCheck.Checked == true)
            {
                // The placeholder is drawn before the metadata search so the user sees activity
                // while GetAnyMissingProductData runs.
                listViewProducts.BeginUpdate();
                listViewProducts.Items.Clear();
                listViewProducts.Refresh();
                listViewProducts.CheckBoxes = false;
                listViewProducts.Items.Add("");
                listViewProducts.Items.Add("Searching metadata product files...");
                listViewProducts.EndUpdate();
            }

            if (GetAnyMissingProductData() == true)
            {
                LoadSavedHistory("Saved");

                if (checkBoxEnableProductDataCheck.Checked == true)
                {
                    MessageBox.Show(AppSettings.ProductsWithIncompleteData.ToString() + " products missing metadata", Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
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

            if (GetAnyMissingProductData() == true)
            {
                LoadSavedHistory("searchCleared");

                if (checkBoxEnableProductDataCheck.Checked == true)
                {
                    MessageBox.Show(AppSettings.ProductsWithIncompleteData.ToString() + " products missing metadata", Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
                }
            }
            else
            {
                LoadSavedHistory("searchCleared"); // this is needed when nodata is found, otherwise items won't be unchecked if no metatata was found in current knowledge.
            }

            // Runs even after either branch above has already called
            // LoadSavedHistory("searchCleared"), so the list is cleared and rebuilt a second time
            // on every click.
            LoadSavedHistory("searchCleared");
        }

        private void downloadProductDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DownloadProductData("DownloadMethod1");
            // The pruning flag set by a Control+click on the load button changes how the
            // missing-data list is rebuilt after a download.
            if (AppSettings.PruneHistoryLogOnNextLoad == true)
            {
                UpdateProductData.ResetListOfProductsWithMissingData(false); // Make sure ListOfProductsWithMissingData is empty

                if (CheckForMissingDataFields.GetAnyMissingProductData() == true)
                {
                    LoadSavedHistory("Saved");

                    if (checkBoxEnableProductDataCheck.Checked == true)
                    {
                        MessageBox.Show(AppSettings.ProductsWithIncompleteData.ToString() + " products missing metadata", Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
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
                // Without pruning, the list is seeded from the products grouped by asset type
                // instead of being reset.
                UpdateProductData.CopyProductsByAssetTypeToListOfProductsWithMissingData();

                if (CheckForMissingDataFields.GetAnyMissingProductData() == true && checkBoxEnableProductDataCheck.Checked == true)
                {
                    MessageBox.Show(AppSettings.ProductsWithIncompleteData.ToString() + " products missing metadata", Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
                }
            }
        }

        private void DownloadProductData(string DownloadMethod)
        {
            if (ProductManagerRENROVAN.CheckInternetConnection.CheckForInternetConnection() == false)
            {
                MessageBox.Show(Program.NoInternetMessage, Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
                return;
            }

            // Release 1.0.2.4 bug fix: Missing metadata data count is not updated when using Download Product Data menu, even when connection exists
            // This is because app does not log in when using this method, since it is supposed to be used without a connection, so moving login to try downloading.

            if (LogIn() == false)
            {
                return;
            }

            if (u2SOnbISlHlYEu2SOnbISlHlYFIXPlJNxeZsoBAMrcR8brfDTPUAMrcR8brfDTPA == true)
            {
                return;
            }

            // May open the folder prompt; the user can cancel it, so the folder is checked again
            // below.
            CheckProductDataFolderStatus();

            if (Directory.Exists(AppSettings.productDataFolder) == false)
            {
                MessageBox.Show("Product data folder does not exist:\n" + AppSettings.productDataFolder, Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
                return;
            }

            frmDownloadProductData DownloadProductData = new frmDownloadProductData();

            DownloadProductData.ShowDialog(this);
        }

        /// <summary>
        /// ListFormat picks the placeholder text shown while loading; "0" keeps the current items,
        /// and names without a matching branch, such as "loadSaved", only add a blank row.
        /// </summary>
        private void LoadSavedHistory(string ListFormat)
        {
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

            // HistoryListCSV is a string here, so Length counts characters, not records; zero
            // means the saved history is empty and the empty text is shown.
            AppSettings.HistoryListCount = AppSettings.HistoryListCSV.Length;

            if (AppSettings.HistoryListCount == 0)
            {
                MessageBox.Show(AppSettings.HistoryListCSV, Q4lkpmXhy7g3HQ4lkpmXhy7g3FhZl3RZaVn6tjAlWb8a8PVNJ1AAlWb8a8PVNJ1A);
            }

            countListFields = AppSettings.HistoryListCount;

            SortAllItems();

            UpdateListView();

            // A snapshot is taken only when the incomplete count has just dropped to zero from a
            // positive value, for example from 3 to 0; resetting the previous value keeps it from
            // repeating on the next load.
            if (AppSettings.ProductsWithIncompleteData == 0 && AppSettings.ProductsWithIncompleteDataPreviousValue > 0)
            {
                CreateHistorySnapshot();

                AppSettings.ProductsWithIncompleteDataPreviousValue = 0;
            }
        }

    }
}
