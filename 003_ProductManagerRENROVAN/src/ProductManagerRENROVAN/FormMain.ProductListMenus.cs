/*
 * Menu and button handlers on the main form that move products from the product list view into
 * lists held as static fields of UpdateProductData, and open the dialogs that work on those lists.
 * Each checked or selected row gives its SKU from the second column and its name from the first.
 * The Manage Product Data list stores them as "SKU","name" strings, the download list as
 * SKU§|§name, and the hidden list as a freshly replaced set of "SKU","name","hidden" lines.
 * Because the static lists may be null, each adding handler creates its list first, and the clear
 * handler sets the download list back to null. Other handlers fill the search box from promotion
 * SKUs or the DIM CSV import, switch search options, open a product's read-me PDF and send the
 * embedded browser to the account or logout page.
 */
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    public partial class FormMain : Form
    {
        // Set while FormProgressBarContinuous shows its marquee; the work clears it to close the box.
        public static bool startWork;

        /// <summary>
        /// Opens the Manage Product Data dialog, asking first when its SKU list is null or empty.
        /// After the dialog closes, the static flags left in UpdateProductData decide which
        /// follow-up work runs.
        /// </summary>
        private void manageProductDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UpdateProductData.arrayListSkuForManageProductDataList == null ||
                UpdateProductData.arrayListSkuForManageProductDataList.Count <= 0)
            {
                if (MessageBox.Show("No SKUs in the Manage Date List. Proceed?", ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            FormManageProductData formManageProduct = new FormManageProductData();
            formManageProduct.ShowDialog(this);
            if (UpdateProductData.blnCalledFromExcel)
            {
                // The Excel flag and the Excel SKU list are cleared before the full update is
                // started with false.
                UpdateProductData.blnCalledFromExcel = false;
                UpdateProductData.arrayListSkuFromExcel = null;
                UpdateProductData.UpdateAllProductData(false);
            }
            if (UpdateProductData.blnShowTabPageDownloadButtonResults)
            {
                // When download results are to be shown, three steps run in this order: the tab
                // page visibility is set with false, any missing product data is fetched, and the
                // saved history is reloaded from "defaultTable".
                UpdateProductData.manageVisibilityForTabPageDownloadHTMLAndImages(false);
                GetAnyMissingProductData();
                LoadSavedHistory("defaultTable");

            }
        }

        /// <summary>
        /// Unlike the adding handlers below, this replaces the Manage Product Data list with only
        /// the checked rows and then opens the dialog at once.
        /// </summary>
        private void manageDataForCheckedProductsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.CheckedItems.Count <= 0)
            {
                MessageBox.Show("No search results mareked to add to the Manage Data List. Click the checkboxes, then select this option.", ApplicationTitle);
                return;
            }

            // The checked products become the Manage Product Data list, in its "SKU","name"
            // form, so the dialog works on them.
            List<string> arrayChecked = new List<string>();

            foreach (ListViewItem itemChecked in listViewProducts.CheckedItems)
            {
                arrayChecked.Add("\"" + itemChecked.SubItems[1].Text + "\",\"" + itemChecked.SubItems[0].Text + "\"");
            }
            // Distinct drops repeated SKU/name pairs, so two rows that both read 123 / Chair give
            // a single entry.
            UpdateProductData.arrayListSkuForManageProductDataList = arrayChecked.Distinct().ToList();

            FormManageProductData formManageProduct = new FormManageProductData();
            formManageProduct.ShowDialog(this);
        }


        /// <summary>
        /// Adds only the first selected row. With nothing selected it returns and shows no message.
        /// </summary>
        private void addProductToDownloadListToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (listViewProducts.SelectedItems.Count <= 0)
            {
                return;
            }

            if (UpdateProductData.strArrayListProductsToDownload == null)
            {
                UpdateProductData.strArrayListProductsToDownload = new List<string>();
            }

            

            string strProductSku = listViewProducts.SelectedItems[0].SubItems[1].Text;
            string strProductName = listViewProducts.SelectedItems[0].SubItems[0].Text;
            // The entry uses the same SKU§|§name form as the checked-rows handler, e.g. SKU 123
            // and name Chair give "123§|§Chair".
            UpdateProductData.strArrayListProductsToDownload.Add(strProductSku + "§|§" + strProductName);
        }

        private void addCheckedProductsToDownloadListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.CheckedItems.Count <= 0)
            {
                MessageBox.Show("No products marked to add to the download list. Click the checkboxes, then select this option.", ApplicationTitle);
                return;
            }

            if (UpdateProductData.strArrayListProductsToDownload == null)
            {
                UpdateProductData.strArrayListProductsToDownload = new List<string>();
            }


            foreach (ListViewItem itemChecked in listViewProducts.CheckedItems)
            {
                string strProductSku = itemChecked.SubItems[1].Text;
                string strProductName = itemChecked.SubItems[0].Text;

                // A product is compared as the whole SKU§|§name string, and one already in the
                // list is not added again.
                if (!UpdateProductData.strArrayListProductsToDownload.Contains(strProductSku + "§|§" + strProductName))
                {
                    UpdateProductData.strArrayListProductsToDownload.Add(strProductSku + "§|§" + strProductName);
                }
            }
        }


        private void clearDownloadListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UpdateProductData.strArrayListProductsToDownload == null)
            {
                return;
            }

            // A null list has already returned above without a prompt. On Yes the list is set to
            // null rather than emptied, and the adding handlers create it again on their next use.
            if (MessageBox.Show("Clear 'Download' List?", ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                UpdateProductData.strArrayListProductsToDownload = null;
            }
        }

        /// <summary>
        /// Appends the first selected row to the Manage Product Data list and then removes
        /// duplicates, so adding the same product twice leaves one entry.
        /// </summary>
        private void addProductToManageProductDataListToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (listViewProducts.SelectedItems.Count <= 0)
            {
                return;
            }

            if (UpdateProductData.arrayListSkuForManageProductDataList == null)
            {
                UpdateProductData.arrayListSkuForManageProductDataList = new List<string>();
            }

            UpdateProductData.arrayListSkuForManageProductDataList.Add("\"" + listViewProducts.SelectedItems[0].SubItems[1].Text + "\",\"" + listViewProducts.SelectedItems[0].SubItems[0].Text + "\"");
            UpdateProductData.arrayListSkuForManageProductDataList = UpdateProductData.arrayListSkuForManageProductDataList.Distinct().ToList();
        }

        /// <summary>
        /// Appends every checked row to the existing list rather than replacing it, then removes
        /// duplicates across both the old and the new entries.
        /// </summary>
        private void toolStripMenuItemAddToManageProductDataList_Click(object sender, EventArgs e)
        {
            if (listViewProducts.CheckedItems.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("No products checked. Select the products, then select option 'Manage Data'", ApplicationTitle);
                return;
            }

            if (UpdateProductData.arrayListSkuForManageProductDataList == null)
            {
                UpdateProductData.arrayListSkuForManageProductDataList = new List<string>();
            }

            foreach (ListViewItem itemChecked in listViewProducts.CheckedItems)
            {
                UpdateProductData.arrayListSkuForManageProductDataList.Add("\"" + itemChecked.SubItems[1].Text + "\",\"" + itemChecked.SubItems[0].Text + "\"");
            }

            UpdateProductData.arrayListSkuForManageProductDataList = UpdateProductData.arrayListSkuForManageProductDataList.Distinct().ToList();
        }

        /// <summary>
        /// Builds a comma-separated SKU search string from the imported promotion SKUs with their
        /// leading zeros removed. For example, "00123" and "045" give "123,45", while a value made
        /// only of zeros becomes an empty item.
        /// </summary>
        private void buttonGetPromoSkuList_Click(object sender, EventArgs e)
        {
            if (CImportAll.PromotionSkus == null)
            {
                return;
            }

            string strPromotion = "";
            foreach (string value in CImportAll.PromotionSkus)
            {
                string valueMinusLeadingZeroes = value.TrimStart('0');

                strPromotion = strPromotion + valueMinusLeadingZeroes + "," ;
            }

            // The trailing comma is cut only when something was written. An empty PromotionSkus
            // leaves the string empty, and Substring with a length of -1 would throw.
            if (strPromotion.Length > 0)
            {
                strPromotion = strPromotion.Substring(0, strPromotion.Length - 1);
            }
            textBoxSearch.Text = strPromotion;
        }

        private void dIMCSVConvertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDimCsvImport dimConverter = new FormDimCsvImport();
            dimConverter.ShowDialog();

            // After the import dialog closes, search switches to SKU mode and the box is filled
            // with the static id list that the dialog left behind.
            radioButtonSearchSku.Checked = true;
            textBoxSearch.Clear();
            textBoxSearch.Text = FormDimCsvImport.strProductIdListCommaSeparated;
        }

        


        /// <summary>
        /// Single-character mode is enabled only while product-name search is chosen. Focus returns
        /// to the search box either way.
        /// </summary>
        private void radioButtonSearchAnd_CheckedChanged(object sender, EventArgs e)
        {
            // Search product name
            if (radioButtonSearchProductName.Checked)
            {
                checkBoxSingleCharMode.Enabled = true;
            }
            else
            {
                checkBoxSingleCharMode.Enabled = false;
            }

            textBoxSearch.Select();
        }

        private void radioButtonSearchExactMatch_CheckedChanged(object sender, EventArgs e)
        {
            // Exact-match search always disables single-character mode.
            checkBoxSingleCharMode.Enabled = false;
            textBoxSearch.Select();
        }

        private void checkBoxTestProductPageDownload_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTestProductPageDownload.Checked)
            {
                // Copies the checkbox state into UpdateProductData's static download flag.
                UpdateProductData.blnProductPageDownloadFlagged = true;
            }
            else
            {
                UpdateProductData.blnProductPageDownloadFlagged = false;
            }
        }



        private void buttonOpenReadMePdf_Click(object sender, EventArgs e)
        {
            if (listViewProducts.SelectedIndices.Count <= 0)
            {
                return;
            }

            // The selected index is used directly as an index into ProductList, so this relies on
            // ProductList rows being in the same order as the list view rows. Column 0 of a
            // ProductList row is taken as the SKU.
            int intRowIndex = listViewProducts.SelectedIndices[0];

            string strProductSku = ProductList[intRowIndex][0];
            // The PDF is expected where the download saves it, <product data>\<SKU>\<read-me
            // folder>\<SKU>.pdf; Process.Start opens it with the default PDF viewer.
            if (System.IO.File.Exists(AppSettings.ProductDataFolder + "\\" + strProductSku + "\\" + AppSettings.ReadMePdfFolder + "\\" + strProductSku + ".pdf"))
            {
                Process.Start(AppSettings.ProductDataFolder + "\\" + strProductSku + "\\" + AppSettings.ReadMePdfFolder + "\\" + strProductSku + ".pdf");
            }
            else
            {
                MessageBox.Show("Read Me PDF for this product not found.", ApplicationTitle);
            }

        }



        private void button6_Click(object sender, EventArgs e)
        {
            // With the log-out box checked, the browser goes to the configured logout URL;
            // otherwise it goes to the /customer/account/ page under StoreBaseUrl.
            if (checkBoxLogOut.Checked)
            {
                webBrowserMain.Navigate(Settings.LogOutUrl);
            }
            else
            {
                webBrowserMain.Navigate(AppSettings.StoreBaseUrl + "/customer/account/");
            }
        }



        private void logOutBrowserOnExit()
        {
           
        }

        private void logOutRENROVAN3DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Navigates straight to the logout URL, whatever the state of the log-out checkbox.
            webBrowserMain.Navigate(Settings.LogOutUrl);

        }


        private void addCheckedProductsToHiddenProductsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewProducts.CheckedItems.Count <= 0)
            {
                MessageBox.Show("No checked products. Select the products, then select option 'Hide Products'", ApplicationTitle);
                return;
            }

            // The hidden list is replaced rather than appended to, so only the products checked
            // now reach the hide dialog, which merges them with settings\hidden.txt.
            hiddenAssetsList = new List<string>();

            foreach (ListViewItem itemChecked in listViewProducts.CheckedItems)
            {
                string strProductSku = itemChecked.SubItems[1].Text;
                string strProductName = itemChecked.SubItems[0].Text;

                // Each hidden entry has the form of a settings\hidden.txt line, "SKU","name","hidden",
                // e.g. "\"123\",\"Chair\",\"hidden\"".
                hiddenAssetsList.Add("\"" + strProductSku + "\",\"" + strProductName + "\",\"hidden\"");
            }

            // The hide dialog is shown modally without an owner, after hiddenAssetsList has been
            // filled with this click's entries.
            FormManageHiddenProducts formManageHiddenProducts = new FormManageHiddenProducts();
            formManageHiddenProducts.ShowDialog();

            
        }
    }
}
