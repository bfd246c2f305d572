/*
 * Runs one of four batch actions (deleteData, checkStatus, restoreFromLibrary, importProductData)
 * over the ticked rows of a product list, working on per-product folders under
 * AppSettings.ProductDataFolder. Load fills the list from
 * UpdateProductData.arrayListSkuForManageProductDataList, and Shown sizes the progress bar to the
 * row count. The worker's DoWork then walks the rows, reading each row's tick and content ID
 * through Invoke. Depending on the option checkboxes, each ticked row has its subfolders and
 * marker files deleted or only inspected, has its library data restored, or has product page files
 * copied in from importFolderPaths. Each processed row yields one comma-separated status line that
 * is logged and written back to its row, and progress is reported per row. currentAction must hold
 * the action before the worker starts, and isPaused is polled by the worker while it runs.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using AngleSharp.Dom;
using Microsoft.Data.Sqlite;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using Microsoft.VisualBasic;

namespace ProductManagerRENROVAN
{
    public partial class FormManageProductData : Form
    {
        /// <summary>
        /// Names the action DoWork runs. The comparisons are exact and case-sensitive; any other
        /// value still walks the ticked rows, but each status line then holds only the content ID.
        /// </summary>
        private string currentAction = "";
        /// <summary>
        /// Polled by DoWork once a second before each ticked row; while it is true the worker
        /// sleeps in place and neither processes rows nor looks for cancellation.
        /// </summary>
        private bool isPaused;
        /// <summary>
        /// In the shown code this is set to true only when the user picks Cancel in the
        /// connection-error dialog in DoWork, together with the CancelAsync call.
        /// </summary>
        private bool backgroundWorkerCancelled;
        private System.Collections.Generic.List<string> selectedProductIds;
        /// <summary>
        /// Folders to import from. DoWork reads it only for importProductData, and only when the
        /// product's pd folder holds an np file, so it must be non-null in that case or the Length
        /// read throws.
        /// </summary>
        private string[] importFolderPaths;

        public FormManageProductData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One row per entry of the 'Manage Product Data' list ("sku","name"); columns 2 to 8 hold
        /// the status texts of a run.
        /// </summary>
        private void FormManageProductData_Load(object sender, EventArgs e)
        {
            Statusbar.StatusLabel = labelProgress;
            // Without a list the form opens with no rows, and DoWork then has nothing to process.
            if (UpdateProductData.arrayListSkuForManageProductDataList != null)
            {
                foreach (string entry in UpdateProductData.arrayListSkuForManageProductDataList)
                {
                    // Each entry has the shape "sku","name": Trim strips the outer quotes and the
                    // split on "," separates the two values. For example, "000123","Chair" gives
                    // fields[0] = 000123 and fields[1] = Chair. An entry without that separator
                    // yields a single field, and fields[1] then throws.
                    string[] fields = entry.Trim('"').Split(new string[] { "\",\"" }, StringSplitOptions.None);
                    // Column 0 shows the name and column 1 the SKU, which DoWork reads back as the
                    // content ID; the seven empty strings reserve the status columns.
                    listViewManageProductData.Items.Add(new ListViewItem(new string[] { fields[1], fields[0], "", "", "", "", "", "", "" }));
                }
            }
        }

        private void FormManageProductData_Shown(object sender, EventArgs e)
        {
            // ProgressChanged shows row index + 1, so the bar's range is the number of rows.
            progressBarProgress.Maximum = listViewManageProductData.Items.Count;
        }

        /// <summary>
        /// Walks every row of listViewManageProductData and applies the action named by currentAction to each
        /// selected product. It builds one comma-separated status line per product, logs it and
        /// writes it back to the row. The order of the appended fields must match the status
        /// columns.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The as cast yields null when sender isn't a BackgroundWorker, which the null tests
            // below check for.
            BackgroundWorker bw = sender as BackgroundWorker;

            // Holds one row's status: the content ID first, then one comma-prefixed field per
            // status column in a fixed order.
            string l_Status = "";

            // Only one of these headers is written, because currentAction holds a single action
            // for the whole run.
            if (currentAction == "deleteData")
            {
                WriteLog(Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd - HH-mm-ss") + " - Begin Delete Data\r\n-----------------------------", "begin");
            }

            if (currentAction == "checkStatus")
            {
                WriteLog(Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd - HH-mm-ss") + " - Begin Check Status\r\n-----------------------------", "begin");
            }

            if (currentAction == "restoreFromLibrary")
            {
                WriteLog(Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd - HH-mm-ss") + " - Begin Restore From Library\r\n-----------------------------", "begin");
            }

            if (currentAction == "importProductData")
            {
                WriteLog(Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd - HH-mm-ss") + " - Begin Import Product Data\r\n-----------------------------", "begin");
            }

            // The row count is read once, so the loop bound stays fixed for the whole run.
            int rowCount = listViewManageProductData.Items.Count;

            // Controls belong to the UI thread, so this worker thread reaches them through Invoke,
            // which runs the delegate on that thread and waits for it to finish.
            labelProgress.Invoke(new MethodInvoker(delegate
            {
                labelProgress.Text = "Processing Data...";
            }));

            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                bool rowSelected = false;

                // The tick is read when the loop reaches the row, so ticking or unticking a row
                // during a run affects only rows not yet reached.
                listViewManageProductData.Invoke(new MethodInvoker(delegate
                {
                    rowSelected = listViewManageProductData.Items[rowIndex].Checked;
                }));

                // Unticked rows are not processed but still report progress, so the bar moves past
                // them; a pending cancel also ends the run here.
                if (rowSelected == false && bw != null)
                {
                    if (bw != null && bw.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }
                    bw.ReportProgress(rowIndex, rowCount);
                }
                else
                {
                    // Each ticked row waits 100 ms before any work, so 50 ticked rows add at least
                    // 5 seconds to a run.
                    System.Threading.Thread.Sleep(100);

                    // The pause is checked before the cancel test, so a cancel requested while
                    // paused takes effect only after isPaused turns false again.
                    if (isPaused == true)
                    {
                        while (isPaused == true)
                        {
                            System.Threading.Thread.Sleep(1000);
                        }
                    }

                    // On cancel, e.Cancel marks the run as cancelled and the method returns before
                    // the row is touched, so the row keeps its previous status.
                    if (bw != null && bw.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }

                    l_Status = "";

                    string contentId = ""; //Value of Content ID

                    listViewManageProductData.Invoke(new MethodInvoker(delegate
                    {
                        // SubItems[1] holds the SKU that Load placed there; it names the product
                        // folder and opens the status line.
                        contentId = listViewManageProductData.Items[rowIndex].SubItems[1].Text;
                    }));

                    l_Status = l_Status + contentId;

                    // Leading zeros are dropped only for the store URL: 000123 becomes 123, while
                    // folder and file paths keep the padded form. An ID made only of zeros becomes
                    // empty.
                    string contentIdNoZeros = contentId.TrimStart(new char[] { '0' }); //Value of Content ID without leading zeros             

                    // productPath is the per-product folder; the subfolders below are appended to
                    // it with a literal backslash.
                    string productPath = AppSettings.ProductDataFolder + Path.DirectorySeparatorChar + contentId; //Set path for Content ID

                    bool skipProduct = false;

                    // With this option, a product whose pd folder holds any file last written
                    // before the cutoff is skipped for every action. Products with no pd folder
                    // are never skipped by this test.
                    if ((checkBoxDeleteOnly2022Data.Checked) && (Directory.Exists(productPath + "\\pd")))
                    {
                        string[] files = Directory.GetFiles(productPath + "\\pd");
                        foreach (string fileName in files)
                        {
                            // The cutoff is 2021-12-31 23:59:59 and is compared with each file's
                            // local last-write time. A file written on 2021-06-01 causes the skip;
                            // one written at 2022-01-01 00:00:00 does not.
                            DateTime cutoffDate = DateTime.ParseExact("2021-12-31 23:59:59", "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                            // One old file is enough, and the loop stops at the first match.
                            if (File.GetLastWriteTime(fileName) < cutoffDate)
                            {
                                skipProduct = true;
                                break;
                            }
                        }
                    }

                    if (skipProduct)
                    {
                        // This continue skips everything below, including WriteLog,
                        // UpdateProductRow and ReportProgress for this row.
                        continue;
                    }

                    // deleteData and checkStatus share this branch, so whether files are deleted
                    // or only inspected depends on the option checkboxes, not on which of the two
                    // actions runs. The branch appends seven fields in column order: ld, pd, pd
                    // pictures, np, readme PDF, nr and mf.
                    if (currentAction == "deleteData" || currentAction == "checkStatus")
                    {
                        // This is cleared only when the online check keeps the product page files,
                        // and it then stops the pd pictures from being deleted further down.
                        bool deletePictures = true;

                        if (checkBoxSelectLibraryPages.Checked)
                        {
                            if (Directory.Exists(productPath + "\\ld"))
                            {
                                try
                                {
                                    //Remove ld.onc and ld.hnc and all pictures
                                    int deleteCount = 0;
                                    // The counter weights ld.onc as 1 and ld.hnc as 2, so the sum
                                    // shows what was removed: 0 for neither, 1 for ld.onc only, 2
                                    // for ld.hnc only, 3 for both.
                                    if (File.Exists(productPath + "\\ld\\ld.onc"))
                                    {
                                        File.Delete(productPath + "\\ld\\ld.onc");
                                        deleteCount++;
                                    }
                                    if (File.Exists(productPath + "\\ld\\ld.hnc"))
                                    {
                                        File.Delete(productPath + "\\ld\\ld.hnc");
                                        deleteCount++;
                                        // The second increment gives ld.hnc its weight of 2; if
                                        // ld.onc was also deleted, the total is 3.
                                        deleteCount++;
                                    }

                                    DirectoryInfo ldDirectory = new DirectoryInfo(productPath + "\\ld");
                                    // Each pattern's matches are collected and turned into an
                                    // array before any deletion starts, so the deletions don't
                                    // change the listing being walked.
                                    foreach (FileInfo file in new[] { "*.jpg", "*.jpeg", "*.png", "*.tif", "*.tiff", "*.webp" }.SelectMany(searchPattern => ldDirectory.GetFiles(searchPattern)).ToArray())
                                    {
                                        File.Delete(file.FullName);
                                    }

                                    // The folder is removed only when nothing else remains in it,
                                    // so any other file keeps it in place.
                                    if (Directory.GetFileSystemEntries(productPath + "\\ld").Length == 0) //if folder is empty
                                    { //Remove ld folder if it is empty
                                        DeleteDirectory(productPath + "\\ld");
                                    }

                                    // The switch covers every sum the two weights can produce, so
                                    // one field is appended here unless an exception jumps to the
                                    // catch.
                                    switch (deleteCount)
                                    {
                                        case 0:
                                            l_Status += ",missing";
                                            break;
                                        case 1:
                                            l_Status += ",deleted ld.onc + pictures";
                                            break;
                                        case 2:
                                            l_Status += ",deleted ld.hnc + pictures";
                                            break;
                                        case 3:
                                            l_Status += ",deleted ld.onc + ld.hnc + pictures";
                                            break;
                                    }


                                }
                                catch (Exception ex)
                                {
                                    // On failure the exception message takes the place of the
                                    // switch result as this column's field; files deleted before
                                    // the exception stay deleted.
                                    l_Status = l_Status + "," + ex.Message;
                                }

                            }
                            else
                            {
                                // A missing ld folder still adds a field, which keeps the later
                                // fields in their columns.
                                l_Status += ",missing";
                            }

                            // This runs only when library pages are selected, whether or not the
                            // ld folder existed.
                            if (checkBoxClearLibraryDataSQL.Checked)
                            {
                                // The globals are filled and the display fields cleared before
                                // the library row is rewritten, so the product's SQL library data
                                // is cleared and values from the previous product cannot carry
                                // over into this one.
                                string jsonLibrary = prodLib.ReadSingleProdLib(contentId, 1);
                                ProductData.ProductItemSku = contentId;
                                ProductData.ProductItemRenrovanLibraryPageData = jsonLibrary;
                                ProductData.ProductItemRenrovanProductName = "";
                                GlobalData.LibraryArtists = "";
                                GlobalData.LibraryDescription = "";
                                ProductData.ProductItemDateEntitlementExpires = "";
                                GlobalData.LibraryImageUrl = "";
                                ProductData.ProductItemVersionNr = "";
                                ProductData.ProductItemLicenseType = "";
                                ProductData.ProductItemLicenseTypeHumanReadable = "";
                                ProductData.ProductItemIsBundleLicense = "";
                                RemoveExistingProductFromDB2.RemoveExistingProductFromDB2_Run();
                                // A cleared library record marks product data as changed; the only
                                // other place that sets this is a successful restore.
                                FormMain.ProductDataChanged = true;
                            }
                        }
                        else
                        {
                            //Just check ld.onc and ld.hnc and all pictures, if exists
                            int existCount = 0;
                            if (File.Exists(productPath + "\\ld\\ld.onc"))
                            {
                                existCount++;
                            }
                            if (File.Exists(productPath + "\\ld\\ld.hnc"))
                            {
                                existCount++;
                                existCount++;
                            }

                            switch (existCount)
                            {
                                case 0:
                                    l_Status += ",missing";
                                    break;
                                case 1:
                                    l_Status += ",exist ld.onc + pictures";
                                    break;
                                case 2:
                                    l_Status += ",exist ld.hnc + pictures";
                                    break;
                                case 3:
                                    l_Status += ",exist ld.onc + ld.hnc + pictures";
                                    break;
                            }

                        }

                        // This starts as OK, so when product page data isn't selected or the pd
                        // folder is missing, pictures can still be deleted and a retained-picture
                        // status reads OK.
                        string onlineStatus = "OK";

                        if (checkBoxSelectProductPageData.Checked)
                        {

                            bw.ReportProgress(-2); //Process all, (statusbar update)  


                            if (Directory.Exists(productPath + "\\pd"))
                            {
                                // The page is looked up by the unpadded ID: ID 000123 queries
                                // /catalog/product/view/id/123 under AppSettings.StoreBaseUrl.
                                onlineStatus = CheckIfProductPageIsAvailableOnline.GetPageStatus(AppSettings.StoreBaseUrl + "/catalog/product/view/id/" + contentIdNoZeros);

                                System.Threading.Thread.Sleep(100);

                                // Two results are expected. OK means the page is online and the
                                // local pd files may be deleted; no online data means it is not,
                                // and the files are kept without a prompt. Any other text is
                                // treated as a server or connection problem and prompts the user.
                                if (onlineStatus != "OK" && onlineStatus != "no online data")
                                {
                                    if (MessageBox.Show("Possible server or connection error!\r\n\r\nClick OK to continue, if you continue getting errors it is recommended to Cancel and try again later.\r\n\r\nIn case of such errors remember to start again with the first product with errors, (it will have an error message appended to the status field in the 'Product Page Data' column.) Or you can check the status in the 'manage_product_data.log' file in the 'logs' folder)", FormMain.ApplicationTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) != DialogResult.OK)
                                    {
                                        // Choosing Cancel requests cancellation, sets
                                        // backgroundWorkerCancelled and abandons this row, so it
                                        // is neither logged nor updated. Choosing OK falls through
                                        // to the retain branch below, with the error text as
                                        // onlineStatus.
                                        backgroundWorker.CancelAsync();
                                        backgroundWorkerCancelled = true;
                                        continue;
                                    }
                                }

                                if (onlineStatus == "OK")
                                { // Remove product page files if does exist, but continue							
                                    // Only an OK status reaches the deletion of pd.onc and pd.xnc.
                                    if (Directory.Exists(productPath + "\\pd"))
                                    {
                                        try
                                        {
                                            // pd.onc counts 1 and pd.xnc counts 2, so a total of 3
                                            // means both were deleted.
                                            int deleteCount = 0;
                                            if (File.Exists(productPath + "\\pd\\pd.onc"))
                                            {
                                                File.Delete(productPath + "\\pd\\pd.onc");
                                                deleteCount++;
                                            }
                                            if (File.Exists(productPath + "\\pd\\pd.xnc"))
                                            {
                                                File.Delete(productPath + "\\pd\\pd.xnc");
                                                deleteCount++;
                                                deleteCount++;
                                            }

                                            switch (deleteCount)
                                            {
                                                case 0:
                                                    l_Status += ",missing";
                                                    break;
                                                case 1:
                                                    l_Status += ",deleted pd.onc";
                                                    break;
                                                case 2:
                                                    l_Status += ",deleted pd.xnc";
                                                    break;
                                                case 3:
                                                    l_Status += ",deleted pd.onc + pd.xnc";
                                                    break;
                                            }

                                            // Directory.Delete without recursion needs an empty
                                            // folder, which this test guarantees.
                                            if (Directory.GetFileSystemEntries(productPath + "\\pd").Length == 0) //if folder is empty
                                            { //Remove pd folder if it is empty
                                                Directory.Delete(productPath + "\\pd");
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            l_Status = l_Status + "," + ex.Message;
                                        }
                                    }
                                    else
                                    {
                                        l_Status += ",missing";
                                    }

                                }
                                else
                                {
                                    // A product whose page files are kept also keeps its pictures;
                                    // the pictures step below then only reports whether the first
                                    // picture file exists.
                                    deletePictures = false;

                                    // Same weighting as above: pd.onc counts 1 and pd.xnc counts
                                    // 2.
                                    int existCount = 0;
                                    if (File.Exists(productPath + "\\pd\\pd.onc"))
                                    {
                                        existCount++;
                                    }
                                    if (File.Exists(productPath + "\\pd\\pd.xnc"))
                                    {
                                        existCount++;
                                        existCount++;
                                    }

                                    switch (existCount)
                                    {
                                        case 0:
                                            // The online status is appended so the column shows
                                            // why the files were kept, for example ",retained
                                            // pd.onc - no online data".
                                            l_Status = l_Status + ",missing - " + onlineStatus;
                                            break;
                                        case 1:
                                            l_Status = l_Status + ",retained pd.onc - " + onlineStatus;
                                            break;
                                        case 2:
                                            l_Status = l_Status + ",retained pd.xnc - " + onlineStatus;
                                            break;
                                        case 3:
                                            l_Status = l_Status + ",retained pd.onc + pd.xnc - " + onlineStatus;
                                            break;
                                    }


                                }
                            }
                            else
                            {
                                // With no pd folder the online check is skipped, so onlineStatus
                                // stays OK for the pictures step.
                                l_Status += ",missing";
                            }

                        }
                        else
                        {
                            //Just check pd.onc and pd.xnc, if exists

                            int existCount = 0;
                            if (File.Exists(productPath + "\\pd\\pd.onc"))
                            {
                                existCount++;
                            }
                            if (File.Exists(productPath + "\\pd\\pd.xnc"))
                            {
                                existCount++;
                                existCount++;
                            }

                            switch (existCount)
                            {
                                case 0:
                                    l_Status += ",missing";
                                    break;
                                case 1:
                                    l_Status += ",exist pd.onc";
                                    break;
                                case 2:
                                    l_Status += ",exist pd.xnc";
                                    break;
                                case 3:
                                    l_Status += ",exist pd.onc + pd.xnc";
                                    break;
                            }

                        }

                        // Pictures are deleted only when the option is set and deletePictures is
                        // still true. Otherwise the presence of the first picture file is
                        // reported, with onlineStatus appended.
                        if (checkBoxSelectProductPagePictures.Checked)
                        {
                            if (deletePictures == true)
                            {
                                if (Directory.Exists(productPath + "\\pd"))
                                {
                                    try
                                    {
                                        //Remove pictures
                                        DirectoryInfo pdDirectory = new DirectoryInfo(productPath + "\\pd");
                                        foreach (FileInfo file in new[] { "*.jpg", "*.jpeg", "*.png", "*.tif", "*.tiff", "*.webp" }.SelectMany(searchPattern => pdDirectory.GetFiles(searchPattern)).ToArray())
                                        {
                                            File.Delete(file.FullName);
                                        }

                                        // If the earlier steps already removed pd.onc, pd.xnc and
                                        // the rest, deleting the pictures empties the folder and
                                        // it is removed here.
                                        if (Directory.GetFileSystemEntries(productPath + "\\pd").Length == 0) //if folder is empty
                                        { //Remove pd folder if it is empty
                                            Directory.Delete(productPath + "\\pd");
                                        }

                                        // "deleted OK" is appended even when no file matched any
                                        // picture pattern.
                                        l_Status += ",deleted OK";

                                    }
                                    catch (Exception ex)
                                    {
                                        l_Status = l_Status + "," + ex.Message;
                                    }
                                }
                                else
                                {
                                    l_Status += ",missing";
                                }
                            }
                            else //check for picture file \pd\renrovan-01
                            {
                                // renrovan-01 in any of these extensions is taken as proof that the
                                // product page pictures were downloaded.
                                if (File.Exists(productPath + "\\pd\\renrovan-01.jpg") || File.Exists(productPath + "\\pd\\renrovan-01.png") || File.Exists(productPath + "\\pd\\renrovan-01.jpeg") || File.Exists(productPath + "\\pd\\renrovan-01.webp"))
                                {
                                    // With onlineStatus appended this reads, for example,
                                    // ",retained - no online data".
                                    l_Status = l_Status + ",retained - " + onlineStatus; //pictures corresponding to product page has been downloaded from the RENROVAN store before
                                }
                                else
                                {
                                    l_Status = l_Status + ",missing - " + onlineStatus;
                                }

                            }
                        }
                        else
                        {
                            // Without the option, this column only reports whether one of the four
                            // first-picture files exists.
                            if (File.Exists(productPath + "\\pd\\renrovan-01.jpg") || File.Exists(productPath + "\\pd\\renrovan-01.png") || File.Exists(productPath + "\\pd\\renrovan-01.jpeg") || File.Exists(productPath + "\\pd\\renrovan-01.webp"))
                            {
                                l_Status += ",exist"; //pictures corresponding to product page has been downloaded from the RENROVAN store before
                            }
                            else
                            {
                                l_Status += ",missing";
                            }
                        }

                        // np is a marker file. Deleting it reports "deleted OK", and its absence
                        // reports "not set".
                        if (checkBoxSelectNoProductPageFile.Checked)
                        {
                            try
                            {
                                if (File.Exists(productPath + "\\pd\\np"))
                                {
                                    File.Delete(productPath + "\\pd\\np");

                                    // Removing np can leave pd empty, in which case the folder is
                                    // removed too.
                                    if (Directory.GetFileSystemEntries(productPath + "\\pd").Length == 0) //if folder is empty
                                    { //Remove pd folder if it is empty
                                        Directory.Delete(productPath + "\\pd");
                                    }

                                    l_Status += ",deleted OK";
                                }
                                else
                                {
                                    l_Status += ",not set";
                                }
                            }
                            catch (Exception ex)
                            {
                                l_Status = l_Status + "," + ex.Message;
                            }
                        }
                        else
                        {
                            if (File.Exists(productPath + "\\pd\\np"))
                            {
                                l_Status += ",set";
                            }
                            else
                            {
                                l_Status += ",not set";
                            }
                        }



                        // With the option, the readme PDF is deleted; without it, the column only
                        // reports "exist" or "missing".
                        if (checkBoxSelectReadMePdf.Checked)
                        {
                            try
                            {
                                // The readme PDF is named after the padded content ID and lives
                                // under AppSettings.ReadMePdfFolder.
                                if (File.Exists(productPath + @"\" + AppSettings.ReadMePdfFolder + @"\" + contentId + ".pdf"))
                                {
                                    File.Delete(productPath + @"\" + AppSettings.ReadMePdfFolder + @"\" + contentId + ".pdf");

                                    // The readme folder is removed once it is empty, by the same
                                    // rule as pd.
                                    if (Directory.GetFileSystemEntries(productPath + @"\" + AppSettings.ReadMePdfFolder).Length == 0) //if folder is empty
                                    { //Remove rm folder if it is empty
                                        Directory.Delete(productPath + @"\" + AppSettings.ReadMePdfFolder);
                                    }

                                    l_Status += ",deleted OK";
                                }
                                else
                                {
                                    l_Status += ",missing";
                                }
                            }
                            catch (Exception ex)
                            {
                                l_Status = l_Status + "," + ex.Message;
                            }
                        }
                        else
                        {
                            if (File.Exists(productPath + @"\" + AppSettings.ReadMePdfFolder + @"\" + contentId + ".pdf"))
                            {
                                l_Status += ",exist";
                            }
                            else
                            {
                                l_Status += ",missing";
                            }
                        }

                        // nr is a marker file in the readme folder, handled like np: "deleted OK",
                        // "set" or "not set".
                        if (checkBoxSelectNoReadMePdfFile.Checked)
                        {
                            try
                            {
                                if (File.Exists(productPath + @"\" + AppSettings.ReadMePdfFolder + "\\nr"))
                                {
                                    File.Delete(productPath + @"\" + AppSettings.ReadMePdfFolder + "\\nr");

                                    // Removing nr can leave the readme folder empty, in which case
                                    // it goes too.
                                    if (Directory.GetFileSystemEntries(productPath + @"\" + AppSettings.ReadMePdfFolder).Length == 0) //if folder is empty
                                    { //Remove rm folder if it is empty
                                        Directory.Delete(productPath + @"\" + AppSettings.ReadMePdfFolder);
                                    }

                                    l_Status += ",deleted OK";
                                }
                                else
                                {
                                    l_Status += ",not set";
                                }
                            }
                            catch (Exception ex)
                            {
                                l_Status = l_Status + "," + ex.Message;
                            }
                        }
                        else
                        {
                            if (File.Exists(productPath + @"\" + AppSettings.ReadMePdfFolder + "\\nr"))
                            {
                                l_Status += ",set";
                            }
                            else
                            {
                                l_Status += ",not set";
                            }
                        }

                        if (checkBoxSelectManifestFileCopies.Checked)
                        {
                            // Unlike pd and the readme folder, mf is handed to DeleteDirectory as
                            // a whole, without an empty test first.
                            if (Directory.Exists(productPath + "\\mf"))
                            {
                                try
                                {
                                    DeleteDirectory(productPath + "\\mf");
                                    l_Status += ",deleted OK";
                                }
                                catch (Exception ex)
                                {
                                    l_Status = l_Status + "," + ex.Message;
                                }
                            }
                            else
                            {
                                l_Status += ",missing";
                            }
                        }
                        else
                        {
                            if (Directory.Exists(productPath + "\\mf"))
                            {
                                l_Status += ",exist";
                            }
                            else
                            {
                                l_Status += ",missing";
                            }
                        }

                    }

                    // A single field is appended, so a restore row holds only the content ID and
                    // one status.
                    if (currentAction == "restoreFromLibrary")
                    {
                        bw.ReportProgress(-2, rowCount);

                        var errorMessage = RestoreDataFromSavedLibraryPages.RestoreLibraryPageData(contentId);

                        System.Threading.Thread.Sleep(100);

                        // RestoreLibraryPageData reports success with the exact string "OK". Any other
                        // value is treated as an error text and copied into the status.
                        if (errorMessage != "OK")
                        {
                            l_Status = l_Status + ",failed - " + errorMessage;
                        }
                        else
                        {
                            l_Status += ",OK";
                            // Only a successful restore flags the product data as changed.
                            FormMain.ProductDataChanged = true;
                        }

                        // The row is passed as ticked to the update, so it stays ticked unless the
                        // uncheck option clears it below.
                        rowSelected = true;
                    }

                    // Import fills only products whose pd folder holds the np marker. A pd folder
                    // without np reports "exists" and is left as it is, and a product with no pd
                    // folder gets the hint text.
                    if (currentAction == "importProductData")
                    {
                        if (Directory.Exists(productPath + "\\pd"))
                        {
                            if (File.Exists(productPath + "\\pd\\np"))
                            {
                                for (int i = 0; i < importFolderPaths.Length; i++)
                                {
                                    // The trailing separator is trimmed so that GetFileName
                                    // returns the last folder name: C:\in\000123\ gives 000123.
                                    string folderName = Path.GetFileName(importFolderPaths[i].TrimEnd(Path.DirectorySeparatorChar));
                                    // Only six-character names that int.TryParse accepts are
                                    // considered: 000123 passes, while 12345 and abc123 do not.
                                    if (folderName.Length == 6)
                                    {
                                        int n;
                                        bool isNumeric = int.TryParse(folderName, out n);
                                        if (isNumeric == true)
                                        {
                                            string sourcePdFolder = importFolderPaths[i] + "\\pd";
                                            string targetPdFolder = productPath + "\\pd";



                                            // The match is an exact string comparison, so the zero
                                            // padding must equal the content ID. If several import
                                            // folders match, each is copied in turn, later files
                                            // overwrite earlier ones, and one field is appended
                                            // per match. With no match, this column gets no field.
                                            if (folderName == contentId)
                                            {
                                                // A source pd that holds nothing but np has no page
                                                // data to import.
                                                if ((File.Exists(sourcePdFolder + "\\np")) && (Directory.GetFileSystemEntries(sourcePdFolder).Length == 1))
                                                {
                                                    l_Status = l_Status + ",no product page data available";
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        if (Directory.Exists(sourcePdFolder))
                                                        {
                                                            // Only top-level files are copied, not subfolders,
                                                            // and existing target files are overwritten.
                                                            foreach (string sourceFile in Directory.GetFiles(sourcePdFolder))
                                                            {
                                                                string fileName = Path.GetFileName(sourceFile);
                                                                string destinationPath = Path.Combine(targetPdFolder, fileName);

                                                                File.Copy(sourceFile, destinationPath, true);
                                                            }

                                                            // np is deleted after the copy because the copy may
                                                            // bring the source np along; afterwards the product
                                                            // no longer carries the marker.
                                                            if (File.Exists(targetPdFolder + @"\np"))
                                                            {
                                                                File.Delete(targetPdFolder + @"\np"); //Remove np file
                                                            }

                                                            l_Status = l_Status + ",updated";
                                                        }
                                                        else
                                                        {
                                                            // A missing source pd shows a dialog but adds no
                                                            // status field.
                                                            MessageBox.Show("Source folder does not exist!", FormMain.ApplicationTitle);
                                                        }

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Copy errors are shown in a dialog and their
                                                        // message is added to the status.
                                                        MessageBox.Show(ex.Message);
                                                        // The message goes both to a dialog and into the
                                                        // status field for this column.
                                                        l_Status = l_Status + "," + ex.Message;
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }

                            }
                            else
                            {
                                l_Status += ",exists";
                            }
                        }
                        else
                        {
                            l_Status += ",no product page folder (try if product page is available for download from RENROVAN store first)";
                        }
                    }



                    // checkStatus always keeps the tick; other actions untick the row when this
                    // option is set.
                    if (checkBoxUncheckProductAfterProcessing.Checked && currentAction != "checkStatus")
                    {
                        rowSelected = false;
                    }

                    // Only rows that are processed to the end are logged; skipped, abandoned and
                    // cancelled rows are not.
                    WriteLog(l_Status, "");

                    // Writes the status line and the tick back to the row at rowIndex.
                    UpdateProductRow(rowIndex, rowSelected, l_Status);

                    if (bw != null)
                    {
                        // Progress is reported after the row update and carries the row index, not
                        // a percentage.
                        bw.ReportProgress(rowIndex, rowCount);
                    }

                }
            }
        }
    }
}
