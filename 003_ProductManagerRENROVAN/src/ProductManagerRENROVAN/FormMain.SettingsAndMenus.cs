/*
 * Event handlers and helpers behind the main form's menus, preferences tab and utility buttons, in
 * the shared partial form class. Most handlers read a control's state, write it into the static
 * `AppSettings` or `Legacy` fields, and persist it through `AppSettings.setSetting` or small ini
 * files under the application's `settings` folder. The SKU-list handlers build one comma-separated
 * string in `Legacy.ProductSkuListString` from the product list view's second column, then push
 * the result to the clipboard through `CopyToClipboard`. Other handlers open child forms, external
 * pages or Explorer, or change the registry, and several guard on a "Not Set" value or on a
 * missing folder before acting.
 */
using AngleSharp.Html.Parser;
using System;
using System.Collections.Generic;
using System.Data;

using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace ProductManagerRENROVAN
{
    public partial class FormMain : Form
    {
        #region // Manage Product Data Menu Items

        /// <summary>
        /// Clears the 'productDataList' List<string>
        /// </summary>
        private void clearManageProductDataListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null list is the cleared state, so there is nothing to confirm and the prompt is
            // skipped.
            if (UpdateProductData.arrayListSkuForManageProductDataList == null)
                return;

            if (System.Windows.Forms.MessageBox.Show("Clear 'Manage Product Data' List?", ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Setting the list back to null, rather than emptying it, restores the state that
                // the guard above treats as cleared.
                UpdateProductData.arrayListSkuForManageProductDataList = null;
                return;
            }
        }

        #endregion // Manage Product Data Menu Items

        #region // Utility Menu Items

        /// <summary>
        /// Runs '.NET Garbage Collection'
        /// </summary>
        private void buttonCollectGarbage_Click(object sender, EventArgs e)
        {
            GC.Collect();
        }

        /// <summary>
        /// Clear IE tracking info - IE COOKIES
        /// </summary>
        private void buttonClearIeCache_Click(object sender, EventArgs e)
        {
            // Calls WinINet with a null handle and no buffer, because the end-session option
            // carries no data of its own.
            InternetSetOption(System.IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, System.IntPtr.Zero, 0);
        }

        #endregion // Utility Menu Items

        /// <summary>
        /// Adds the selected product SKU to the "Sku List"
        /// </summary>
        private void addProductToSKUListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.SelectedItems.Count <= 0)
                return;

            // A trailing comma is added first so the split below also sees the last existing
            // entry; the comma is removed again at the end if nothing follows it.
            if (!string.IsNullOrEmpty(Legacy.ProductSkuListString))
                Legacy.ProductSkuListString = Legacy.ProductSkuListString + ",";

            // The SKU is read from the second column (sub-item 1) of the first selected row.
            string ProductSku = listViewProducts.SelectedItems[0].SubItems[1].Text;

            // Example: list "A,B" with "C" selected becomes "A,B,", then "A,B,C,", and the trim
            // gives "A,B,C"; with "B" selected it stays "A,B," and the trim gives back "A,B".
            if (!Legacy.ProductSkuListString.Split(',').Contains(ProductSku))
            {
                Legacy.ProductSkuListString = Legacy.ProductSkuListString + ProductSku + ",";
            }

            if (Legacy.ProductSkuListString.EndsWith(","))
                Legacy.ProductSkuListString = Legacy.ProductSkuListString.Substring(0, Legacy.ProductSkuListString.Length - 1);

            // Save to clipboard
            CopyToClipboard(Legacy.ProductSkuListString);

        }

        /// <summary>
        /// Skips empty text, so clearing the list never overwrites the clipboard from here.
        /// </summary>
        private void CopyToClipboard(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    // Keeps the data on the clipboard after the program exits, and retries up to
                    // 10 times, 100 ms apart, if the clipboard is busy.
                    System.Windows.Forms.Clipboard.SetDataObject(text, true, 10, 100);
                }
                catch (Exception ex)
                {
                    // Clipboard failures are shown to the user instead of being thrown out of the
                    // menu handler.
                    MessageBox.Show(ex.Message, ApplicationTitle);
                }
            }
        }

        /// <summary>
        /// Clears the 'Sku List'
        /// </summary>
        private void clearSkuListAndClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Legacy.ProductSkuListString))
                return;

            if (System.Windows.Forms.MessageBox.Show("Clear 'SKU' List and Clipboard?", ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The list and the clipboard are cleared together only after the user confirms.
                Legacy.ProductSkuListString = "";
                System.Windows.Forms.Clipboard.Clear();
            }
        }

        //
        // Preferences
        //
        private void buttonSetProductDataFolder_Click(object sender, EventArgs e)
        {
            SetProductDataFolder();
        }

        private void buttonSetBrowserCompatibility_Click(object sender, EventArgs e)
        {
            SetWebBrowserCompatibility();
        }

        private void checkBoxCheckForUpdatesOnStartup_Click(object sender, EventArgs e)
        {
            // Stored as the text "True" or "False" taken from the checkbox state.
            AppSettings.setSetting("CheckForUpdatesOnStartup", checkBoxCheckForUpdatesOnProgramStart.Checked.ToString());
        }

        private void buttonSetBackupFolder_Click(object sender, EventArgs e)
        {

            // Choosing a folder writes it both to bckf.ini and to the settings store; cancelling
            // leaves bckf.ini unchanged but stores "Not Set", which turns backup off.
            if (folderBrowserDialogSetBackupFolder.ShowDialog() == DialogResult.OK)
            {
                AppSettings.PathBackupFolder = folderBrowserDialogSetBackupFolder.SelectedPath;
                // The file is overwritten each time and holds a single "BackupFolder=" line.
                System.IO.File.WriteAllText(AppSettings.ApplicationPath + "\\settings\\bckf.ini", "BackupFolder=" + AppSettings.PathBackupFolder);
            }
            else
            {
                AppSettings.PathBackupFolder = "Not Set";
                System.Windows.Forms.MessageBox.Show("Backup is disabled!", ApplicationTitle);
            }

            AppSettings.setSetting("BackupFolder", AppSettings.PathBackupFolder);
            labelBackupFolder.Text = AppSettings.PathBackupFolder;
        }

        /// <summary>
        /// The value is derived from the manifest button's current state, so the same method serves
        /// both radio buttons.
        /// </summary>
        private void radioButtonDataSourceManifestFiles_Click(object sender, EventArgs e)
        {
            if (radioButtonDataSourceManifestFiles.Checked)
            {
                AppSettings.DataSourceType = "ManifestFilesFolder";
            }
            else
            {
                AppSettings.DataSourceType = "ImportedFiles";
            }

            AppSettings.setSetting("ManifestDataSource", AppSettings.DataSourceType);
        }

        private void radioButtonDataSourceDatabase_Click(object sender, EventArgs e)
        {
            // Reuses the manifest handler; it ignores its arguments and reads only the radio
            // button's Checked state.
            radioButtonDataSourceManifestFiles_Click(null, null);
        }

        /// <summary>
        /// Nothing is changed if the dialog is cancelled, so an earlier folder stays in effect.
        /// </summary>
        private void buttonSetPathManifestFilesFolder_Click_1(object sender, EventArgs e)
        {
            if (folderBrowserDialogSetPathManifestFilesFolder.ShowDialog() == DialogResult.OK)
            {
                AppSettings.ManifestFilesFolder = folderBrowserDialogSetPathManifestFilesFolder.SelectedPath;
                AppSettings.setSetting("ManifestFilesFolder", AppSettings.ManifestFilesFolder);

                labelPathManifestFilesFolder.Text = AppSettings.ManifestFilesFolder;
            }
        }

        /// <summary>
        /// Import from Manifest ".dsx" Files
        /// </summary>
        private void buttonImportManifestFiles_Click(object sender, EventArgs e)
        {
            // "Not Set" is the sentinel meaning no folder has been chosen; it is compared exactly.
            if (AppSettings.ManifestFilesFolder == "Not Set")
            {
                System.Windows.Forms.MessageBox.Show("Please set the path to the ManifestFiles folder first...", ApplicationTitle);
                return;
            }
            else
            {
                // The folder can be set yet later deleted or unreachable, so it is checked before
                // the import form opens modally.
                if (System.IO.Directory.Exists(AppSettings.ManifestFilesFolder))
                {
                    FormImportManifestFiles form = new FormImportManifestFiles();
                    form.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Could not access ManifestFiles folder...", ApplicationTitle);
                }
            }
        }

        /// <summary>
        /// Support
        /// </summary>
        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.productvendor.example/support/");
        }

        private void onlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(HelpLinks.OnlineHelpUrl);
        }

        private void statusPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://status.productvendor.example/support/status/index.html");
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.productvendor.example/donate/");
        }

        private void buttonClearSearchBox_Click(object sender, EventArgs e)
        {
            textBoxSearch.Clear();
            textBoxSearch.Select();
        }

        private void checkBoxBlockVideos_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is set before the product view is refreshed, so the redisplay uses the new
            // setting.
            if (checkBoxBlockVideos.Checked)
                Legacy.BlockIframeVideos = true;
            else
                Legacy.BlockIframeVideos = false;

            if (listViewProducts.SelectedItems.Count <= 0)
                return;

            // Re-runs the list click handler so the currently selected product is shown again
            // under the changed video setting.
            listViewProducts_Click(null, null);
        }

        private void AddCheckedProductsToSkuListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.Items.Count <= 0)
                return;

            if (listViewProducts.CheckedItems.Count <= 0)
                return;

            // Same comma handling as the single-item handler, applied across every checked row;
            // entries already in the list, or repeated among the checked rows, are added once.
            if (Legacy.ProductSkuListString != "")
                Legacy.ProductSkuListString = Legacy.ProductSkuListString + ",";

            // Example: list "A" with rows "A" and "B" checked gives "A,", then "A,B,", trimmed to
            // "A,B".
            foreach (ListViewItem item in listViewProducts.CheckedItems)
            {
                string ProductSku = item.SubItems[1].Text;

                if (!Legacy.ProductSkuListString.Split(',').Contains(ProductSku))
                {
                    Legacy.ProductSkuListString = Legacy.ProductSkuListString + ProductSku + ",";
                }
            }

            if (Legacy.ProductSkuListString.EndsWith(","))
                Legacy.ProductSkuListString = Legacy.ProductSkuListString.Substring(0, Legacy.ProductSkuListString.Length - 1);

            CopyToClipboard(Legacy.ProductSkuListString);
        }

        private void addCheckedProductsToUrlListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.CheckedItems.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("No products are checked!", ApplicationTitle);
                return;
            }

            // The list is created on first use and then keeps growing across calls.
            if (Legacy.ProductUrlList == null)
            {
                Legacy.ProductUrlList = new List<string>();
            }

            listViewProducts.BeginUpdate();
            foreach (ListViewItem item in listViewProducts.CheckedItems)
            {
                // Each entry is a quoted CSV pair of the row's first-column text and its SKU
                // column, for example "\"Name\",\"SKU1\"". Duplicates are not filtered here.
                Legacy.ProductUrlList.Add("\"" + item.Text + "\",\"" + item.SubItems[1].Text + "\"");
            }
            listViewProducts.EndUpdate();
        }

        private void buttonTestForm_Click(object sender, EventArgs e)
        {
            FormTest form = new FormTest();
            form.ShowDialog();
        }

        /// <summary>
        /// Saved window bounds from settings\fmp.ini (lines "MainPosX=", "MainPosY=", "MainWidth=",
        /// "MainHeight=" as SaveSizeAndPosition writes them): x, y, width, height.
        /// </summary>
        private int[] GetSizeAndPosition()
        {
            int[] location = new int[4];
            // The file must hold at least four lines in x, y, width, height order, each with an
            // integer after the first '='; otherwise the indexing or `Convert.ToInt32` throws to
            // the caller.
            string[] lines = File.ReadAllLines(AppSettings.ApplicationPath + Settings.windowPositionFile);
            for (int i = 0; i < 4; i++)
            {
                // Example: "MainWidth=1024" has '=' at index 9, so the text from index 10 ("1024")
                // is parsed.
                location[i] = Convert.ToInt32(lines[i].Substring(lines[i].IndexOf('=') + 1));
            }
            return location;
        }

        /// <summary>
        /// Lets the WebBrowser control render as Internet Explorer 11 for this program, through the
        /// FEATURE_BROWSER_EMULATION key of the current user.
        /// </summary>
        private void SetWebBrowserCompatibility()
        {
            // `CreateSubKey` opens the key if it already exists, so repeated calls simply
            // overwrite the value.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
            {
                // The value is named after the executable's file name, so it applies to this
                // program only.
                key.SetValue(Path.GetFileName(Application.ExecutablePath), 11001, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        //
        // Menu items
        //
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(FormText, ApplicationTitle);
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatesForm.CheckForUpdates("manual");
        }

        /// <summary>
        /// Opens the folder that deleted promo pictures are copied to (settings\ptdf.ini, set in
        /// FormCleanUpPromoPictures).
        /// </summary>
        private void openDeletedFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The "Not Set" default fails the existence check below, so a missing ini file leads
            // to the same message as a missing folder.
            string pathToDeletedFiles = "Not Set";
            if (File.Exists(AppSettings.ApplicationPath + "\\settings\\ptdf.ini"))
            {
                // The folder path is taken as the file's text after its first 19 characters.
                pathToDeletedFiles = File.ReadAllText(AppSettings.ApplicationPath + "\\settings\\ptdf.ini").Substring(19);
            }
            if (!Directory.Exists(pathToDeletedFiles))
            {
                MessageBox.Show("The folder for deleted files is not set or cannot be located.", ApplicationTitle);
                return;
            }
            // The path is wrapped in quotes so Explorer receives it as one argument even when it
            // contains spaces.
            System.Diagnostics.Process.Start("explorer.exe", "\"" + pathToDeletedFiles + "\"");
        }

        private void deleteProductFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.SelectedItems.Count <= 0)
                return;

            // The product folder is named after the selected row's SKU column under the product
            // data folder.
            string productFolder = AppSettings.ProductDataFolder + "\\" + listViewProducts.SelectedItems[0].SubItems[1].Text;
            if (!Directory.Exists(productFolder))
            {
                MessageBox.Show("The product folder cannot be located.", ApplicationTitle);
                return;
            }
            if (MessageBox.Show("Delete product folder " + productFolder + "?", ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Deletes recursively, with all files and subfolders, and only after the folder
                // exists and the user confirms.
                Directory.Delete(productFolder, true);
            }
        }

        private void radioButtonSearchProductData_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the search mode empties the search box and gives it focus for new input.
            textBoxSearch.Clear();
            textBoxSearch.Select();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on explicit disposal, not from a
            // finalizer, before the base form disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
