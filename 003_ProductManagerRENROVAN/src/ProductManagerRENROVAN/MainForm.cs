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
            // When the list is already null there is nothing to clear, so no prompt is shown.
            if (AppSettings.productDataList == null)
                return;

            if (System.Windows.Forms.MessageBox.Show("Clear 'Manage Product Data' List?", ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                AppSettings.productDataList = null;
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
            // This ends the current WinINet browser session, so session cookies held by the
            // process are discarded.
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

            // The list is kept as comma-separated SKUs. A comma is appended first and a trailing
            // comma is trimmed at the end, so a SKU that is already present leaves the string as
            // it was. For example, "A" becomes "A," then "A,B," then "A,B", and adding B again
            // gives "A,B," which is trimmed back to "A,B".
            if (!string.IsNullOrEmpty(AppSettings.ProductSkuListString))
                AppSettings.ProductSkuListString = AppSettings.ProductSkuListString + ",";

            string ProductSku = listViewProducts.SelectedItems[0].SubItems[1].Text;

            if (!AppSettings.ProductSkuListString.Contains(ProductSku))
            {
                AppSettings.ProductSkuListString = AppSettings.ProductSkuListString + ProductSku + ",";
            }

            if (AppSettings.ProductSkuListString.EndsWith(","))
                AppSettings.ProductSkuListString = AppSettings.ProductSkuListString.Substring(0, AppSettings.ProductSkuListString.Length - 1);

            // Save to clipboard
            CopyToClipboard(AppSettings.ProductSkuListString);

        }

        private void CopyToClipboard(string text)
        {
            // Empty text never reaches the clipboard, so an empty list leaves the previous
            // clipboard contents in place.
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    // The second argument keeps the text on the clipboard after the application
                    // exits. The call retries up to 10 times, 100 ms apart, while another process
                    // holds the clipboard. If every try fails, the exception is shown instead of
                    // being thrown.
                    System.Windows.Forms.Clipboard.SetDataObject(text, true, 10, 100);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ApplicationTitle);
                }
            }
        }

        /// <summary>
        /// Clears the 'Sku List'
        /// </summary>
        private void clearSkuListAndClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No prompt is shown when the SKU list is already empty. Confirming clears both the
            // stored list and the whole clipboard.
            if (string.IsNullOrEmpty(AppSettings.ProductSkuListString))
                return;

            if (System.Windows.Forms.MessageBox.Show("Clear 'SKU' List and Clipboard?", ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                AppSettings.ProductSkuListString = "";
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
            // The setting is stored as the string "True" or "False".
            AppSettings.setSetting("CheckForUpdatesOnStartup", checkBoxCheckForUpdatesOnProgramStart.Checked.ToString());
        }

        private void buttonSetBackupFolder_Click(object sender, EventArgs e)
        {

            if (folderBrowserDialogSetBackupFolder.ShowDialog() == DialogResult.OK)
            {
                AppSettings.PathBackupFolder = folderBrowserDialogSetBackupFolder.SelectedPath;
                // The ini file is rewritten in full with a single BackupFolder line. This happens
                // only when a folder was picked.
                System.IO.File.WriteAllText(AppSettings.programdata + "\\settings\\bckf.ini", "BackupFolder=" + AppSettings.PathBackupFolder);
            }
            else
            {
                // "Not Set" is the sentinel for a missing path. Both branches fall through to
                // store the setting and update the label.
                AppSettings.PathBackupFolder = "Not Set";
                System.Windows.Forms.MessageBox.Show("Backup is disabled!", ApplicationTitle);
            }

            AppSettings.setSetting("BackupFolder", AppSettings.PathBackupFolder);
            labelBackupFolder.Text = AppSettings.PathBackupFolder;
        }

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
            // This reuses the manifest handler with null arguments. That handler ignores sender
            // and e and reads only the radio button state, so either button stores the current
            // choice.
            radioButtonDataSourceManifestFiles_Click(null, null);
        }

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
            // Only the "Not Set" sentinel gets this prompt. Any other path that cannot be reached
            // is caught by the Exists check below.
            if (AppSettings.ManifestFilesFolder == "Not Set")
            {
                System.Windows.Forms.MessageBox.Show("Please set the path to the ManifestFiles folder first...", ApplicationTitle);
                return;
            }
            else
            {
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
            if (checkBoxBlockVideos.Checked)
                AppSettings.BlockIframeVideos = true;
            else
                AppSettings.BlockIframeVideos = false;

            if (listViewProducts.SelectedItems.Count <= 0)
                return;

            // This re-runs the product click handler so the selected product is shown again under
            // the new video setting. It is skipped when nothing is selected.
            listViewProducts_Click(null, null);
        }

        private void AddCheckedProductsToSkuListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.Items.Count <= 0)
                return;

            if (listViewProducts.CheckedItems.Count <= 0)
                return;

            // This uses the same comma-then-trim scheme as the single-item handler. All checked
            // SKUs are merged into the list, and the combined string is copied once at the end.
            if (AppSettings.ProductSkuListString != "")
                AppSettings.ProductSkuListString = AppSettings.ProductSkuListString + ",";

            foreach (ListViewItem kvpairm in listViewProducts.CheckedItems)
            {
                string ProductSku = kvpairm.SubItems[1].Text;

                if (!AppSettings.ProductSkuListString.Contains(ProductSku))
                {
                    AppSettings.ProductSkuListString = AppSettings.ProductSkuListString + ProductSku + ",";
                }
            }

            if (AppSettings.ProductSkuListString.EndsWith(","))
                AppSettings.ProductSkuListString = AppSettings.ProductSkuListString.Substring(0, AppSettings.ProductSkuListString.Length - 1);

            CopyToClipboard(AppSettings.ProductSkuListString);
        }

        private void addCheckedProductsToUrlListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The message appears only when nothing is checked. The list is created on first use.
            if (listViewProducts.CheckedItems.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("No products are checked!", ApplicationTitle);
                return;
            }

            if (AppSettings.ProductUrlList == null)
            {
                AppSettings.ProductUrlList = new List<string>();
            }

            ListView.CheckedListViewItemCollection infoteks = listViewProducts.CheckedItems;

            listViewProducts.BeginUpdate();
            foreach (ListViewItem kvpairm in infoteks)
            {
                // Each entry is stored as a quoted pair of item text and SKU, for example
                // "Name","123". Entries are appended on every call without comparing them to
                // earlier ones.
                AppSettings.ProductUrlList.Add("\"" + kvpairm.Text + "\",\"" + kvpairm.SubItems[1].Text + "\"");
            }
            listViewProducts.EndUpdate();
        }

        private void buttonTestForm_Click(object sender, EventArgs e)
        {
            FormTest form = new FormTest();
            form.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
