using System.Windows.Forms;
using System.IO;
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using AngleSharp;
using AngleSharp.Html.Parser;
using static ProductManagerRENROVAN.Properties.Settings;
using AngleSharp.Common;
using System.Data.Common;
using ProductManagerRENROVAN.Properties;
using Microsoft.VisualBasic.FileIO;
using System.Drawing.Imaging;

namespace ProductManagerRENROVAN {
	class UpdateProductData {
        // Download list, entries "sku§|§name": filled from the main window's lists, read by DownloadProductDataForm
        public static List<string> strArrayListProductsToDownload;
        // Manage Product Data list, entries "\"sku\",\"name\"": filled from the main window, read by FormManageProductData
        public static List<string> arrayListSkuForManageProductDataList;
        // SKUs from an Excel import and its flag, reset by the main window after Manage Product Data
        public static List<string> arrayListSkuFromExcel;
        public static bool blnCalledFromExcel;
        // Set by the main window's test check box: product page download flagged for testing
        public static bool blnProductPageDownloadFlagged;
        // Asks the main window to fetch missing data after Manage Product Data closes
        public static bool blnShowTabPageDownloadButtonResults;

        #region Prepare the new products list
        public static void PrepareNewProducts() {
            if (settings.NewProducts == null) {
                AddNewProductsToProductTable();
                // Relies on AddNewProductsToProductTable having filled settings.NewProducts; if it
                // stays null this line throws.
                int count = settings.NewProducts.Length;

                // An existing pending list is kept, so products still pending from an earlier run
                // are not replaced.
                if (settings.PendingProducts == null) {
                    settings.PendingProducts = new string[count][];
                    for (int i = 0; i < count; i++) {
                        settings.PendingProducts[i] = new string[] { settings.NewProducts[i][0], settings.NewProducts[i][1] };
                    }
                }

                settings.PendingProductCount = count;
                settings.NewProductsHandled = false;
            }
        }
        #endregion

        #region Update All Product Data
        public static void UpdateAllProductData(bool historyDownloaded) {
            #region Catches and shows Exceptions
            try {
                if (historyDownloaded) {
                    // A fresh order history rebuilds the products table before genres and the
                    // other data are stored against it.
                    ResetProductsTable();
                    FetchAndStoreGenres();
                }

                if (historyDownloaded || settings.PageDataUpdated) {
                    FetchAndStoreAuthorsPublishersAndSupplementalData();                                 
                    FetchAndDownloadSKUs();
                    FetchAndStoreVendorIDs();
                    AddNewProductsToProductTable();

                    settings.LibraryDataFetched = true;
                    // Clears the stale flag only after every fetch above succeeded; an exception
                    // skips this, so the next run fetches again.
                    WriteUpdateProductData_ini(false);
                }

                CheckForMissingDataFields.UpdateProductTable();
                settings.ProductScan = false;
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
            #endregion            
        }

        #region Write the settings\pdu.ini properties
        /// <summary>
        /// Overwrites the settings\pdu.ini properties
        /// Needed to determine whether or not to fetch the library pages data
        /// </summary>
        public static void WriteUpdateProductData_ini(bool flag) {
            settings.PageDataUpdated = flag;
            // Persists the flag so the next run knows whether library page data still needs
            // fetching; the file is overwritten whole each time.
            File.WriteAllText(AppSettings.ApplicationPath + "\\settings\\pdu.ini", "LibraryPageDataUpdated=" + flag.ToString());
        }
        #endregion

        #region Read the settings\pdu.ini properties
        public static void ReadUpdateProductData_ini() {
            string properties = File.ReadAllText(AppSettings.ApplicationPath + "\\settings\\pdu.ini");

            // The value starts after the 23-character "LibraryPageDataUpdated=" prefix written by
            // WriteUpdateProductData_ini, so the key text and this offset must change together.
            // Convert.ToBoolean throws if the remainder is not "True" or "False".
            settings.PageDataUpdated = Convert.ToBoolean(properties.Trim().Substring(23, properties.Trim().Length - 23));
        }
        #endregion
        #endregion

        #region Product table steps of UpdateAllProductData and PrepareNewProducts
        // Rebuilds the products table (Main) from the loaded order history; each product keeps
        // the tags that Main held for it.
        private static void ResetProductsTable() {
            foreach (string[] row in Legacy.ProductTable) {
                string tags = prodLib.tagsToEdit(row[0]);
                if (tags != "error") row[7] = tags;
            }
            prodLib.emptyTableMain();
            prodLib.CreateMainTable();
        }

        // Empty: the store's categories are not part of this program's data (tags are the user's).
        private static void FetchAndStoreGenres() {
        }

        // Stores the library data (order date and number, DIM ready, licence, bundle) of the
        // library table into the products table.
        private static void FetchAndStoreAuthorsPublishersAndSupplementalData() {
            prodLib.replaceAllProdLibintoMain();
            prodLib.replaceEmptyValues();
        }

        // Empty: the SKUs come with the order history, there is nothing more to download.
        private static void FetchAndDownloadSKUs() {
        }

        // Empty: the store's vendor ids are not part of this program's data.
        private static void FetchAndStoreVendorIDs() {
        }

        // settings.NewProducts: the loaded products whose library page is not saved yet.
        private static void AddNewProductsToProductTable() {
            List<string[]> newProducts = new List<string[]>();
            foreach (string[] product in Legacy.ProductTable ?? new string[0][]) {
                if (!Directory.Exists(AppSettings.ProductDataFolder + "\\" + product[0] + "\\" + AppSettings.ProductLibraryPageName)) {
                    newProducts.Add(new string[] { product[0], product[1] });
                }
            }
            settings.NewProducts = newProducts.ToArray();
        }
        #endregion

        // Empty: the main window has no download tab page to show or hide.
        public static void manageVisibilityForTabPageDownloadHTMLAndImages(bool visible) {
        }

        // Empty: the main window lists the products in a list view, it has no data grid to update.
        public static void UpdateProductDataGridView() {
        }

        #region List of products with missing data (Globals.productsWithMissingData)
        /// <summary>
        /// Empties the list of products with missing data, and with resetCount also its count, so
        /// the next CheckForMissingDataFields.HasMissingData counts the loaded history afresh.
        /// </summary>
        public static void ResetListOfProductsWithMissingData(bool resetCount) {
            Globals.productsWithMissingData = new List<string>();
            if (resetCount) {
                Legacy.ProductsWithIncompleteData = 0;
            }
        }

        // Empty: the products carry no asset type, and HasMissingData rebuilds the list right after.
        public static void CopyProductsByAssetTypeToListOfProductsWithMissingData() {
        }
        #endregion

        #region Base products for Download Product Data
        /// <summary>
        /// Copies SKU and name of every loaded history product into AppSettings.BaseProductsArray, the
        /// list that DownloadProductDataForm works through in its "all products" mode.
        /// </summary>
        public static void UpdateBaseProductsFile() {
            string[][] products = Legacy.ProductTable ?? new string[0][];
            AppSettings.BaseProductsArray = new string[products.Length][];
            for (int i = 0; i < products.Length; i++) {
                AppSettings.BaseProductsArray[i] = new string[] { products[i][0], products[i][1] };
            }
            AppSettings.BaseProductsCount = products.Length;
        }

        /// <summary>
        /// Empties the download list and its split copy; FormSearchTags before a new selection.
        /// </summary>
        public static void ClearDownloadData() {
            strArrayListProductsToDownload = null;
            AppSettings.DownloadListArray = null;
        }
        #endregion
    }
}
