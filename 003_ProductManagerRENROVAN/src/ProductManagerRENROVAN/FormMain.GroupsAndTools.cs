/*
 * Main-form event handlers for locating products, building the current product group, and running
 * maintenance tools. Most handlers read the text of sub-items 1 and 0 from the selected or checked
 * rows of listViewProducts. They then either store those values in the shared
 * AppSettings.CurrentGroupProducts list or pass them to other forms. Several handlers look through
 * Application.OpenForms by form Name so that an open tool window is brought forward instead of
 * opening a second copy. The rest forward button clicks to UpdateProductData, prodLib or
 * AppSettings, or open dialog forms.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using AngleSharp;
using Newtonsoft.Json.Linq;
using ProductManagerRENROVAN;
using System;
using System.Data;
using Microsoft.Data.Sqlite;

namespace ProductManagerRENROVAN
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Opens or brings forward the product-locate window. Before looking for the window, it
        /// checks the manifest folder, but only when the data source type matches one fixed value.
        /// The folder fails if it still equals a fixed default value or does not exist, and the
        /// path is shown in the message. Each mode is compared against fixed strings, so a mode
        /// that matches none of them does nothing after the checks.
        /// </summary>
        private void OpenFormLocateProductsInDs(string mode)
        {
            if (AppSettings.DataSourceType == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.aRqfjWoFBsMEGaRqfjWoFBsMEBftMzYIT2NURsCjEy3hWd3n2iBAjEy3hWd3n2iA)
            {
                if (AppSettings.ManifestFilesFolder == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.RiXPPIUGy1HSHg1o5FtIGcDwkBg1o5FtIGcDwkCrWgSyhx3OCdNAvTgXoHr4MOcA)
                {
                    MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.vTgXoHr4MOcHIpJprR3OHaNxvBEGWZbHaHxa5DCEGWZbHaHxa5DAu6zIW4X4oZhA, ApplicationTitle);
                    return;
                }

                if (!Directory.Exists(AppSettings.ManifestFilesFolder))
                {
                    MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.p30yLgM5P6SmJp30yLgM5P6SmBNYpKtUtI8j0RCTs9Ov3uIZInKATs9Ov3uIZInA + AppSettings.ManifestFilesFolder + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.hLhl1U05ltMyKdhKRV3W6pUrGBdhKRV3W6pUrGCc8X9craJe2iXAgVVqTTPJ7eXA, ApplicationTitle);
                    return;
                }
            }

            // Only the first open form whose Name matches is used; locateForm stays null when none
            // matches, and it is only read in the branch where isOpen is true.
            var isOpen = false;
            Form locateForm = null;
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Name == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.gVVqTTPJ7eXoLUxACQFq6KEwTBOIeGxTx7koBMCOIeGxTx7koBMAom8d7F3KvPcA)
                {
                    isOpen = true;
                    locateForm = openForm;
                    break;
                }
            }

            if (isOpen)
            {
                if (mode == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.t5QINqTKfyXJ_t5QINqTKfyXJCmaJ1jfe7Ta5aCBXxjZET8J8rrABXxjZET8J8rA)
                {
                    MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.wNU3i1QLX7SWBsKs7qFxLuKnPCsKs7qFxLuKnPCKBdVF168rJn2AP7j94eP9UVSA);
                    // In this mode nothing happens after the message unless a row is selected;
                    // only the first selected row's sub-items 1 and 0 are used.
                    if (listViewProducts.SelectedIndices.Count > 0 && listViewProducts.Items.Count > 0)
                    {
                        var text = listViewProducts.SelectedItems[0].SubItems[1].Text;
                        var text2 = listViewProducts.SelectedItems[0].SubItems[0].Text;
                        LocateProductForm lVar = new LocateProductForm("", "", "");
                        lVar.ApplyProductSelection(text, text2, oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.P7j94eP9UVSLCkTnXoRhM5UrTCgwZbf0WMW2GtCgwZbf0WMW2GtAZPwwbRl9ifXA);
                        // When the window is minimized or not topmost, it is restored and made
                        // topmost for 500 ms on the UI thread, then topmost is cleared. This
                        // brings it to the front without leaving it above other windows. A window
                        // that is normal and already topmost is left unchanged.
                        if (locateForm.WindowState == FormWindowState.Minimized || !locateForm.TopMost)
                        {
                            locateForm.WindowState = FormWindowState.Normal;
                            locateForm.TopMost = true;
                            Thread.Sleep(500);
                            locateForm.TopMost = false;
                            return;
                        }
                    }
                }
                else if (mode == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.dlO0l0uBsEcTDdlO0l0uBsEcTCXDtMLpBNhoB5CSZ62BPAN4OwOASZ62BPAN4OwA)
                {
                    MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.m0kOuDkBHzX1EqMHUmPaChaiwCqMHUmPaChaiwCjpaoVDhOs9rbAn9SWforOikAA);
                    var lVar2 = new LocateProductForm("", "", "");
                    lVar2.ApplyProductSelection(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.n9SWforOikAVFzePEScEDWKn7CvbbvIC3DGuLRCvbbvIC3DGuLRAHT5GxTnPUWSA, "", "");
                    if (locateForm.WindowState == FormWindowState.Minimized || !locateForm.TopMost)
                    {
                        locateForm.WindowState = FormWindowState.Normal;
                        locateForm.TopMost = true;
                        Thread.Sleep(500);
                        locateForm.TopMost = false;
                        return;
                    }
                }
            }
            else
            {
                // No locate window is open, so a new one is created and shown modelessly with
                // Show, which lets this form stay usable alongside it.
                if (mode == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.MOlLrCdPr4hzGMOlLrCdPr4hzCnGGhOzeEu3GeCiCuNYboEXFxYAiCuNYboEXFxA)
                {
                    MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.W3R5ZOHR2EcBHaAvQOb6RSRdUCaAvQOb6RSRdUCZVa7rOqFfPw6AVomDxygFvc4A);
                    // Without a selected row this mode shows its message and then opens nothing.
                    if (listViewProducts.SelectedIndices.Count > 0 && listViewProducts.Items.Count > 0)
                    {
                        var text3 = listViewProducts.SelectedItems[0].SubItems[1].Text;
                        var text4 = listViewProducts.SelectedItems[0].SubItems[0].Text;
                        var form = new LocateProductForm(text3, text4, oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.VomDxygFvc40IjIkZ4nbSkbigCQdcFSNlS18RbCQdcFSNlS18RbAg5tbf9KGElAA);
                        form.Show();
                        return;
                    }
                }
                else if (mode == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.kRSgVN9GeKmXJkRSgVN9GeKmXCwuwAm9tTpvL9CyE34umjTlWs3AyE34umjTlWsA)
                {
                    MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.EjnRBZYHZ4hjKJ1E608iHDgYACJ1E608iHDgYACpXdTlaOUPGxGAlTOYc8DUoq9A);
                    // This mode needs no selection; the form is built from a fixed first argument
                    // and two empty strings.
                    var lVar3 = new LocateProductForm(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.lTOYc8DUoq9ZLTKTsfxwIxSdCCXGYaoYnIaAW6CXGYaoYnIaAW6Ac72IHLUVAT4A, "", "");
                    lVar3.Show();
                }
            }
        }
        /// <summary>
        /// Adds only the first selected row to the current group, and does nothing when no row is
        /// selected. The list is created on first use.
        /// </summary>
        private void addProductToGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.SelectedItems.Count == 0)
            {
                return;
            }

            if (AppSettings.CurrentGroupProducts == null)
            {
                AppSettings.CurrentGroupProducts = new List<string>();
            }

            var productSku = listViewProducts.SelectedItems[0].SubItems[1].Text;
            var productName = listViewProducts.SelectedItems[0].SubItems[0].Text;
            // The group entry joins sub-item 1 and sub-item 0 with "§|§". For example, "123" and
            // "Widget" give "123§|§Widget".
            var groupEntry = productSku + "§|§" + productName;
            // A linear scan skips exact duplicates, so adding the same row twice leaves a single
            // entry.
            foreach (var entry in AppSettings.CurrentGroupProducts)
            {
                if (entry == groupEntry)
                {
                    return;
                }
            }

            AppSettings.CurrentGroupProducts.Add(productSku + "§|§" + productName);
        }

        private void buttonEditProductGroup_Click(object sender, EventArgs e)
        {
            var formProductGroups = new FormProductGroups();
            // Opened modally, so this form waits until the group editor closes.
            formProductGroups.ShowDialog();
        }

        private void buttonSetPathManifestFilesFolder_Click(object sender, EventArgs e)
        {
            // The setting changes only when the dialog returns OK; a cancelled dialog keeps the
            // previous folder.
            if (folderBrowserDialogPathManifestFilesFolder.ShowDialog() == DialogResult.OK)
            {
                AppSettings.ManifestFilesFolder = folderBrowserDialogPathManifestFilesFolder.SelectedPath;
            }
        }

        private void checkBoxStayOnTop_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxStayOnTop.Checked)
            {
                TopMost = true;
                return;
            }

            TopMost = false;
        }
        /// <summary>
        /// Adds every checked row to the current group, and shows a message instead when nothing is
        /// checked. The entry format is sub-item 1, a fixed separator, then sub-item 0. Contains
        /// checks for duplicates before each add.
        /// </summary>
        private void addCheckedProductsToGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.CheckedItems.Count <= 0)
            {
                MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Y3iz7ZfVOBq2_Y3iz7ZfVOBq2DgZDKrLSJc9RJClsrPiwHJyMQcAlsrPiwHJyMQA, ApplicationTitle);
                return;
            }

            if (AppSettings.CurrentGroupProducts == null)
            {
                AppSettings.CurrentGroupProducts = new List<string>();
            }

            foreach (ListViewItem listViewItem in listViewProducts.CheckedItems)
            {
                var text = listViewItem.SubItems[1].Text;
                var text2 = listViewItem.SubItems[0].Text;
                if (!AppSettings.CurrentGroupProducts.Contains(text + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.OMNlZkzWnLmFBiiySjKpWNXT8DiiySjKpWNXT8Ct9X9O6RKBWsQAxWorEKcKb4GA + text2))
                {
                    AppSettings.CurrentGroupProducts.Add(text + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.xWorEKcKb4G4CCyhCx7VXnhYMDGJfHQjKXQGcfCGJfHQjKXQGcfAsnqdTXvLcq9A + text2);
                }
            }
        }

        private void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate wrap the loop so the list view redraws once, not once per
            // item.
            listViewProducts.BeginUpdate();
            foreach (ListViewItem listViewItem in listViewProducts.Items)
            {
                listViewItem.Checked = true;
            }

            listViewProducts.EndUpdate();
        }

        private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listViewProducts.BeginUpdate();
            foreach (ListViewItem listViewItem in listViewProducts.Items)
            {
                listViewItem.Checked = false;
            }

            listViewProducts.EndUpdate();
        }
        private void dIMInstallListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If a form with the fixed name is already open, it is brought forward with the same
            // 500 ms topmost toggle and the method returns. Otherwise a new FormDimInstallList
            // opens modally.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Q6WJc6sL9RwCDQ6WJc6sL9RwCDPbz2VXTYM0WqCUY0kK6YYmci7AUY0kK6YYmciA)
                {
                    if (form.WindowState == FormWindowState.Minimized || !form.TopMost)
                    {
                        form.WindowState = FormWindowState.Normal;
                        form.TopMost = true;
                        Thread.Sleep(500);
                        form.TopMost = false;
                    }

                    return;
                }
            }

            var formDimInstallList = new FormDimInstallList();
            formDimInstallList.ShowDialog();
        }
        private void button4_Click(object sender, EventArgs e)
        {
            // Only the first process with the fixed name is used. Its main window handle is kept
            // in the handle field and passed to SetForegroundWindow; if no such process runs, a
            // message is shown.
            var processesByName = Process.GetProcessesByName(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.fOp4vuYMxCqOEbLB8uWNMdmAhDbLB8uWNMdmAhCdCgW0IsZPMQKAi8LBWWwZLwLA);
            if (processesByName.Length == 0)
            {
                MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.i8LBWWwZLwLFFSAXYbI1NZYTtDAxVcStVNw6hBCAxVcStVNw6hBAqRAxoicap5FA);
                return;
            }

            handle = processesByName[0].MainWindowHandle;
            SetForegroundWindow(handle);
        }
        /// <summary>
        /// Changing the search field clears the search text. The exact-match and AND options are
        /// enabled only for product-name search. The single-character box is enabled only when AND
        /// is also checked; otherwise it keeps its previous Enabled state in name mode. Focus then
        /// returns to the search box.
        /// </summary>
        private void radioButtonSearchProductName_CheckedChanged(object sender, EventArgs e)
        {
            textBoxSearch.Clear();
            if (radioButtonSearchProductName.Checked)
            {
                radioButtonSearchExactMatch.Enabled = true;
                radioButtonSearchAnd.Enabled = true;
                if (radioButtonSearchAnd.Checked)
                {
                    checkBoxSingleCharMode.Enabled = true;
                }
            }
            else
            {
                radioButtonSearchExactMatch.Enabled = false;
                radioButtonSearchAnd.Enabled = false;
                checkBoxSingleCharMode.Enabled = false;
            }

            textBoxSearch.Select();
        }
        private void button4_Click_1(object sender, EventArgs e)
        {
            // The forced flag is set before UpdateAllProductData runs, so the update sees it
            // already set.
            AppSettings.ProductDataUpdateForced = true;
            UpdateProductData.UpdateAllProductData(true);
        }
        private void checkBoxEditLibraryPageCssMode_CheckedChanged(object sender, EventArgs e)
        {
            AppSettings.EditLibraryPageCssMode = checkBoxEditLibraryPageCssMode.Checked;
        }
        private void buttonExportSku_Click(object sender, EventArgs e)
        {
            // New products are prepared first, and the main table is created after them; the
            // message appears only once both calls return.
            UpdateProductData.PrepareNewProducts();
            prodLib.CreateMainTable();
            MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.umf0yHRaRHxkGumf0yHRaRHxkDoE9N64pO7GbNCDao2PIzOYTdHADao2PIzOYTdA);
        }

        private void numericUpDownJsonTotalRecordsOffset_ValueChanged(object sender, EventArgs e)
        {
            // Each change stores the value in AppSettings and overwrites a file under the
            // application path. The file holds a fixed prefix followed by the value's text.
            AppSettings.JsonTotalRecordsOffset = numericUpDownJsonTotalRecordsOffset.Value;
            File.WriteAllText(AppSettings.ApplicationPath + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.v1KPi45bkSvvHqNxUYhSbq04DDqNxUYhSbq04DCMqUpjUfPfcjUASBrWs3VP6BRA, oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.SBrWs3VP6BRnIifeFDUncJnTRDeciv33wcjMmKCeciv33wcjMmKAbTQHQr8RuxKA + AppSettings.JsonTotalRecordsOffset.ToString());
        }
        private void buttonTestSql_Click(object sender, EventArgs e)
        {
            prodLib.testConnection();
        }
        private void buttonUpdateSqlKey_Click(object sender, EventArgs e)
        {
            prodLib.changePassword();
        }

        private void buttonVacuumDatabase_Click(object sender, EventArgs e)
        {
            prodLib.compactDatabase();
        }
        private void button3_Click(object sender, EventArgs e)
        {
            // The history form opens only when Shift is the sole modifier held; Shift combined
            // with Ctrl or Alt does not match Keys.Shift.
            if (Control.ModifierKeys == Keys.Shift)
            {
                var formReadHistory = new FormReadHistory();
                formReadHistory.ShowDialog();
            }
        }
        private void dIMDataCompareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var formCompareDimLibrary = new CompareDimDataForm();
            formCompareDimLibrary.ShowDialog();
        }

        /// <summary>
        /// Copies sub-item 1 of every checked row to the clipboard as one comma-separated string.
        /// An empty list, or a list with no checked rows, copies nothing.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (listViewProducts.Items.Count <= 0)
            {
                return;
            }

            var text = "";
            foreach (ListViewItem listViewItem in listViewProducts.CheckedItems)
            {
                text = text + listViewItem.SubItems[1].Text + ",";
            }

            if (text.Length == 0)
            {
                return;
            }

            // Drops the trailing comma: checked values "A1" and "B2" build "A1,B2," and become
            // "A1,B2".
            text = text.Substring(0, text.Length - 1);
            try
            {
                // Copy set to true keeps the text on the clipboard after the application exits.
                // The call retries 5 times, 100 ms apart, if the clipboard is busy, and any
                // exception is shown in a message box.
                Clipboard.SetDataObject(text, true, 5, 100);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
