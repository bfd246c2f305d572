using System.Windows.Forms;
using System.IO;
using System;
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
        public static void UpdateFirstProduct(bool historyDownloaded) {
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

        #region Write the UpdateProductData.ini properties
        /// <summary>
        /// Overwrites the UpdateProductData.ini properties
        /// Needed to determine whether or not to fetch the library pages data
        /// </summary>
        public static void WriteUpdateProductData_ini(bool flag) {
            settings.PageDataUpdated = flag;
            // Persists the flag so the next run knows whether library page data still needs
            // fetching; the file is overwritten whole each time.
            File.WriteAllText(settings.AulaPath + "\\settings\\pdu.ini", "LibraryPageDataUpdated=" + flag.ToString());
        }
        #endregion

        #region Read the UpdateProductData.ini properties
        public static void ReadUpdateProductData_ini() {
            string properties = File.ReadAllText(settings.AulaPath + "\\settings\\pdu.ini");

            // The value starts after the 23-character "LibraryPageDataUpdated=" prefix written by
            // WriteUpdateProductData_ini, so the key text and this offset must change together.
            // Convert.ToBoolean throws if the remainder is not "True" or "False".
            settings.PageDataUpdated = Convert.ToBoolean(properties.Trim().Substring(23, properties.Trim().Length - 23));
        }
        #endregion
        #endregion
    }
}
