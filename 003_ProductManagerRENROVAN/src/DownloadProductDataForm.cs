/*
 * Downloads product data for a chosen list of SKUs, or for every base product, on a
 * BackgroundWorker so the dialog stays responsive. The start click validates the options, builds
 * AppSettings.DownloadListArray or parses a local test page, refreshes the base products file and
 * starts the worker. DoWork loops over the products and, for each one, fetches a library page, a
 * product page and a ReadMe PDF when their result or marker files are missing; all textbox output
 * goes to the UI thread through Invoke. GetProductPageContent loads the page through GetPage into
 * the shared _productPageSource, filters its lines, saves promo images, pulls each section out by
 * exact whole-line matches and writes one XML file, encrypted or plain. The cancel button, DoWork
 * and RunWorkerCompleted coordinate through CancelAsync and the cancelGetOfflineData flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ProductManagerRENROVAN;

public class DownloadProductDataForm : Form
{
    /// <summary>
    /// Text of the product page being parsed. The start click fills it from the test file, GetPage
    /// fills it from a download, and CheckIfProductPage and GetProductPageContent read it. Being
    /// one field per form, it holds one page at a time, and a failed download leaves the previous
    /// page's text in place.
    /// </summary>
    private string _productPageSource = "";
    /// <summary>
    /// Receives the response body only when GetPage is called with HelpLinks.strAjaxPageTitle as
    /// the page type.
    /// </summary>
    private string _ajaxPageSource = "";
    /// <summary>
    /// Count of promo images saved for the last parsed product. GetProductPageContent resets it
    /// only after a page has loaded, and DoWork reads it after that call returns to choose the
    /// no-promo-pictures status.
    /// </summary>
    private int numberOfPromoPicturesDownloaded = 0;
    /// <summary>
    /// Set by the cancel button and cleared by the start click and by the cancelled ending of
    /// DoWork. DoWork checks it once, after the loop, to choose the cancelled ending over Finished.
    /// A cancel click during the last product therefore still selects the cancelled ending, even
    /// though every product was processed.
    /// </summary>
    private bool cancelGetOfflineData = false;
    /// <summary>
    /// SKU and name that the start click reads from the test page. In test mode DoWork uses this
    /// pair for every index of its loop, so the same page is parsed once for each product in the
    /// count.
    /// </summary>
    private string _testSku = "";
    private string _testProductName = "";
    /// <summary>
    /// Summary entries collected during a run, each in the form sku::::rest, where rest is the
    /// name, a separator and the status. The end of DoWork splits them on "::::" to print them, and
    /// every DoWork clears the list before it starts.
    /// </summary>
    private List<String> newProductPages = new List<string>();

    /// <summary>
    /// Owns toolTip1 and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button buttonStartDownload;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Button buttonCancelGetOfflineDataData;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.NumericUpDown numericUpDownPromoPictureLimit;
    private System.Windows.Forms.Label labelLimitTo2;
    private System.Windows.Forms.ProgressBar progressBarDownloadProductData;
    private System.Windows.Forms.CheckBox checkBoxPromoPictureLimit;
    private System.Windows.Forms.Button buttonDeleteProductDataFolder;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.CheckBox checkBoxRescanMissingProductPages;
    private System.Windows.Forms.CheckBox checkBoxScanEmptyFolders;
    private System.Windows.Forms.CheckBox checkBoxMakeTestError;
    private System.ComponentModel.BackgroundWorker backgroundWorkerGetProductData;
    private System.Windows.Forms.GroupBox groupBoxLibraryDataPages;
    private System.Windows.Forms.RadioButton radioButtonGetLibraryPagesOnlyIfNoProductPage;
    private System.Windows.Forms.RadioButton radioButtonGetLibraryPagesAlways;
    private System.Windows.Forms.GroupBox groupBoxProductDataPages;
    private System.Windows.Forms.CheckBox checkBoxGetProductPages;
    private System.Windows.Forms.CheckBox checkBoxGetLibraryPages;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.RichTextBox richTextBox1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.GroupBox groupBoxProductDataToDownload;
    private System.Windows.Forms.RadioButton radioButtonDownloadList;
    private System.Windows.Forms.RadioButton radioButtonDownloadAll;
    private System.Windows.Forms.CheckBox checkBoxLoadProductPageFromFile;
    private System.Windows.Forms.CheckBox checkBoxGetReadMePdf;
    private System.Windows.Forms.GroupBox groupBoxReadMePdf;
    private System.Windows.Forms.CheckBox checkBoxRescanMissingReadmePdfs;

    public DownloadProductDataForm()
    {
        // All controls and their default option states are created here; the Load handler then
        // adjusts a few of them.
        InitializeComponent();
    }

    private void DownloadProductDataForm_Load(object sender, EventArgs e)
    {
        // 20000 ms replaces the 5000 ms set in InitializeComponent, so each tooltip stays visible
        // for 20 seconds.
        toolTip1.AutoPopDelay = 20000;
        // The limit box starts disabled, and checkBoxPromoPictureLimit_CheckedChanged enables it
        // only while the limit checkbox is checked. DoWork still reads its value while it is
        // disabled.
        numericUpDownPromoPictureLimit.Enabled = false;
        AppSettings.ProductsToUpdate = Legacy.ProductsWithIncompleteData;
    }

    /// <summary>
    /// Runs on the UI thread and performs every check before the worker starts, so each early
    /// return leaves all options enabled for correction. The order matters: the list is converted
    /// and the test page parsed before RunWorkerAsync, because DoWork reads DownloadListArray,
    /// _testSku and _testProductName as soon as it starts.
    /// </summary>
    private void buttonStartDownload_Click(object sender, EventArgs e)
    {
        //Make sure something is selected
        if (!checkBoxGetProductPages.Checked && !checkBoxGetLibraryPages.Checked && !checkBoxGetReadMePdf.Checked)
        {
            MessageBox.Show("You must select product pages, library pages, or ReadMe PDFs to download!", FormMain.ApplicationTitle);
            return;
        }
        // List mode needs a non-empty UpdateProductData.strArrayListProductsToDownload. A null
        // list and an empty list give the same message and stop the start.
        if (radioButtonDownloadList.Checked)
        {
            if (UpdateProductData.strArrayListProductsToDownload == null)
            {
                MessageBox.Show("There is not a list of productnames or skus selected!", FormMain.ApplicationTitle);
                return;
            }
            else
            {
                int theCount = UpdateProductData.strArrayListProductsToDownload.Count;
                if (theCount > 0)
                {
                    // Rebuilt on every start, so entries removed from the shared list since the
                    // last run are not carried over. Each row is a two-element array, with the SKU
                    // at index 0 and the name at index 1.
                    AppSettings.DownloadListArray = new string[theCount][];
                    for (int i = 0; i < theCount; i++)
                    {
                        // Each entry has the form sku§|§name, as the main window's download list
                        // handlers add them. Text after a second "§|§" is dropped.
                        string[] entryParts = UpdateProductData.strArrayListProductsToDownload[i].Split(new string[] { "§|§" }, StringSplitOptions.None);
                        AppSettings.DownloadListArray[i] = new string[2];
                        AppSettings.DownloadListArray[i][0] = entryParts[0];
                        // An entry with no separator splits into a single part, so this index
                        // throws IndexOutOfRangeException and the click handler ends before the
                        // worker starts.
                        AppSettings.DownloadListArray[i][1] = entryParts[1];
                    }
                }
                else
                {
                    MessageBox.Show("There is not a list of productnames or skus selected!", FormMain.ApplicationTitle);
                    return;
                }
            }
        }
        //If test, get the product page from the test file
        if (checkBoxLoadProductPageFromFile.Checked)
        {
            // Test mode needs the file at the application path plus
            // HelpLinks.ProductPageLoadTestFile; without it the run does not start.
            if (!File.Exists(AppSettings.ApplicationPath + HelpLinks.ProductPageLoadTestFile))
            {
                MessageBox.Show("Product page load test file not found!", FormMain.ApplicationTitle);
                return;
            }

            // The whole file becomes _productPageSource. GetProductPageContent later sees test
            // mode, skips GetPage and parses this text as if it had just been downloaded.
            _productPageSource = File.ReadAllText(AppSettings.ApplicationPath + HelpLinks.ProductPageLoadTestFile);
            StringReader strReader = new StringReader(_productPageSource);
            while (strReader.Peek() >= 0)
            {
                string strLine = strReader.ReadLine();
                // Each line is trimmed before the tests, so indentation does not affect the
                // "<title>" and meta checks.
                strLine = strLine.Trim();
                //Get product name
                if (strLine == "<title>")
                {
                    // The line after "<title>" is not trimmed, and the meta test below also runs
                    // on this untrimmed line.
                    strLine = strReader.ReadLine();
                    // Substring(4, Length - 9) drops the first 4 and the last 5 characters. For a
                    // 20-character line it keeps the 11 characters at indexes 4 to 14, and a line
                    // shorter than 9 characters makes Substring throw.
                    _testProductName = strLine.Substring(4, strLine.Length - 9);
                }
                //SKU
                if (strLine.StartsWith(@"<meta content="))
                {
                    // The lookbehind and lookahead keep only the text between "SKU:" and "bC" on a
                    // line that starts with the meta content text.
                    Match match = Regex.Match(strLine, @"(?<=\bSKU:)(.*)(?=\bbC)", RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        // Convert.ToInt32 accepts surrounding spaces but throws on any other
                        // non-digit text. The custom format pads to eight digits, so a captured
                        // 1234 becomes 00001234, and GetProductPageContent strips those zeros
                        // again later.
                        _testSku = string.Format(@"{0:0000000#}", Convert.ToInt32(match.ToString()));
                    }
                }
            }
        }

        // The start button and the four option groups stay disabled until RunWorkerCompleted
        // re-enables them, so the choices DoWork reads cannot change during a run.
        this.buttonStartDownload.Enabled = false;
        // Cleared here so that a cancel click from an earlier run, or one made while idle, does
        // not mark this run as cancelled.
        cancelGetOfflineData = false;
        groupBoxProductDataToDownload.Enabled = false;
        groupBoxProductDataPages.Enabled = false;
        groupBoxLibraryDataPages.Enabled = false;
        groupBoxReadMePdf.Enabled = false;

        //Set up textbox
        WriteTextbox("", HelpLinks.strProductDataDownloadResults, "", "", "");

        //Prepare baseProducts file
        ProductManagerRENROVAN.UpdateProductData.UpdateBaseProductsFile();
        // RunWorkerAsync throws InvalidOperationException while the worker is busy; this check
        // skips the start instead.
        if (!backgroundWorkerGetProductData.IsBusy)
        {
            backgroundWorkerGetProductData.RunWorkerAsync();
        }
    }

    /// <summary>
    /// DoWork calls ReportProgress(0) after each product, which raises this handler on the UI
    /// thread. The handler changes nothing, so the marquee bar shows activity instead of a
    /// percentage.
    /// </summary>
    private void backgroundWorkerGetProductData_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {

    }

    /// <summary>
    /// This restores the option groups and the start button, after a finished or cancelled run.
    /// </summary>
    private void backgroundWorkerGetProductData_RunWorkerCompleted(object sender,
        RunWorkerCompletedEventArgs e)
    {
        // An error that ended the run is shown; the dialog can start another run.
        if (e.Error != null)
        {
            // An exception that escapes DoWork, such as one thrown while re-reading a SKU in its
            // catch block, arrives here as e.Error. A cancelled run ends normally, so it only
            // re-enables the controls.
            MessageBox.Show(e.Error.Message, FormMain.ApplicationTitle);
        }
        buttonStartDownload.Enabled = true;
        groupBoxProductDataToDownload.Enabled = true;
        groupBoxProductDataPages.Enabled = true;
        groupBoxLibraryDataPages.Enabled = true;
        groupBoxReadMePdf.Enabled = true;
    }

    private void buttonCancelGetOfflineDataData_Click(object sender, EventArgs e)
    {
        // DoWork notices CancellationPending after the current product and reports the cancel
        // through cancelGetOfflineData.
        cancelGetOfflineData = true;
        // Clicking while no run is active still sets cancelGetOfflineData, but the next start
        // click clears it before the worker begins.
        backgroundWorkerGetProductData.CancelAsync();
    }

    //This function gets called by BackgroundWorkerGetProductData to write results as it progresses
    private void WriteTextbox(string mode, string text, string sku, string productname, string errorStatus)
    {
        // Must run on the UI thread: the start click calls it directly, and DoWork only through
        // Invoke. The "cancel" mode is tested before any other and appends text and re-enables the
        // start button.
        if (mode == "cancel")
        {
            textBox1.AppendText(text);
            buttonStartDownload.Enabled = true;
            return;
        }

        // With a sku or name present, strNewline writes the text, sku and name with no line end,
        // and the default append branch ignores the text and writes only errorStatus and a line
        // end. A newline call with sku 00001234 and name Chair, then an append call with status
        // OK, prints the text followed by 00001234  -  Chair  -  OK.
        if (!string.IsNullOrEmpty(productname) || !string.IsNullOrEmpty(sku))
        {
            if (mode == HelpLinks.strNewline)
            {
                textBox1.AppendText(text + sku + "  -  " + productname);
            }
            else if (mode == HelpLinks.strBadSKU)
            {
                // DoWork's bad-SKU call passes null sku and name, so it reaches the final else
                // instead; the output is the same text.
                textBox1.AppendText(text);
            }
            else //"append"
            {
                textBox1.AppendText("  -  " + errorStatus + "\r\n");
            }
        }
        else
        {
            // With both sku and name null or empty, the text is appended unchanged in every mode
            // but cancel. This is how headers, summaries and Finished are printed.
            textBox1.AppendText(text);
        }
    }

    //This function gets called by BackgroundWorkerGetProductData to set progress bar style
    private void ProductDataProgressBar(ProgressBarStyle style)
    {
        // Called through Invoke from DoWork: Marquee while products are processed, Blocks when the
        // run ends.
        progressBarDownloadProductData.Style = style;
    }

    /// <summary>
    /// Delegate types matching WriteTextbox and ProductDataProgressBar. Control.Invoke runs them on
    /// the UI thread and blocks the worker until each call returns, so text appears in processing
    /// order.
    /// </summary>
    private delegate void WriteTextboxCallback(string mode, string text, string sku, string productname, string errorStatus);
    private delegate void ProductDataProgressBarCallback(ProgressBarStyle style);

    private void backgroundWorkerGetProductData_DoWork(object sender, DoWorkEventArgs e)
    {
        // The worker from sender is used for ReportProgress and CancellationPending. DoWork
        // returns nothing through e.Result.
        BackgroundWorker worker = sender as BackgroundWorker;

        // Create the delegate so this function can call the thread safe WriteTextbox function
        WriteTextboxCallback d = new WriteTextboxCallback(WriteTextbox);
        ProductDataProgressBarCallback p = new ProductDataProgressBarCallback(ProductDataProgressBar);
        // Marquee because no percentage is ever reported; both endings switch back to Blocks.
        this.Invoke(p, new object[] { ProgressBarStyle.Marquee });
        //Initialize arrays and lists
        newProductPages.Clear();

        //Determine number of products
        int numOfProducts = 0;
        // If neither radio button is checked, numOfProducts stays 0, the loop is skipped and the
        // run goes straight to its ending.
        if (radioButtonDownloadList.Checked)
        {
            // DownloadListArray is rebuilt by the start click just before the worker starts, so it
            // always matches the current list.
            numOfProducts = AppSettings.DownloadListArray.Length;
        }
        else if (radioButtonDownloadAll.Checked)
        {
            // All mode walks indexes 0 to BaseProductsCount - 1 of AppSettings.BaseProductsArray.
            numOfProducts = AppSettings.BaseProductsCount;
        }

        // Each iteration handles one product in three optional steps: library page, product page
        // and ReadMe PDF. Each step is skipped when its result or marker file already exists, so a
        // rerun fetches only what is still missing.
        for (int i = 0; i < numOfProducts; i++)
        {
            string thisSku = HelpLinks.strWarning;
            // thisProductName is read from BaseProductsArray in every mode, before the try, and is
            // then replaced by the current mode's own source.
            string thisProductName = AppSettings.BaseProductsArray[i][1];
            string thisErr = "";
            //We use a try because if searching by product name, it's possible that there could be a skuless
            //product with a second product that has the same productname, so we have an empty cell.
            //This is common in the library pages.
            try
            {
                // Test mode takes precedence over both radio buttons, so every index uses the SKU
                // and name parsed from the test page.
                if (checkBoxLoadProductPageFromFile.Checked)
                {
                    thisSku = _testSku;
                    thisProductName = _testProductName;
                }
                else if (radioButtonDownloadList.Checked)
                {
                    thisSku = AppSettings.DownloadListArray[i][0];
                    thisProductName = AppSettings.DownloadListArray[i][1];
                }
                else if (radioButtonDownloadAll.Checked)
                {
                    thisSku = AppSettings.BaseProductsArray[i][0];
                    thisProductName = AppSettings.BaseProductsArray[i][1];
                }
            }
            catch (System.Exception)
            {
                //We do this because if getting the SKU failed, it means the productname
                //was SKUless, so pick it automatically on the retake
                if (checkBoxLoadProductPageFromFile.Checked)
                {
                    thisSku = _testSku;
                    thisProductName = _testProductName;
                }
                else if (radioButtonDownloadList.Checked)
                {
                    // Only the SKU is read again here. If this read throws as well, the exception
                    // leaves DoWork and reaches RunWorkerCompleted as e.Error.
                    thisSku = AppSettings.DownloadListArray[i][0];
                }
                else if (radioButtonDownloadAll.Checked)
                {
                    thisSku = AppSettings.BaseProductsArray[i][0];
                }
                // The product is reported in the textbox, the download log and the error log, then
                // skipped. That continue also skips ReportProgress and the cancellation check for
                // this index.
                this.Invoke(d, new object[] { HelpLinks.strBadSKU, HelpLinks.strBadSKUOrProductName + thisProductName + HelpLinks.strBadSkuSeparator + thisSku + HelpLinks.strBadSkuLineEnd, null, null, null });

                AppendToDownloadLog(thisSku + "," + thisProductName + HelpLinks.strError);
                WriteErrorLog(thisSku + HelpLinks.strErrorLogSeparator + thisProductName + HelpLinks.strBadSkuLogEntry);
                continue;
            }
            // The three paths share the base folder, the SKU prefix and the SKU, and differ only
            // in the subfolder constant and setting appended. The file and marker checks below
            // test names appended to them.
            string strProductSaveFolder = AppSettings.ProductDataFolder + HelpLinks.strSkuFolderPrefix + thisSku + HelpLinks.strProductDataFolder + AppSettings.ProductDataDownloadFolder;
            string strLibraryFolder = AppSettings.ProductDataFolder + HelpLinks.strSkuFolderPrefix + thisSku + HelpLinks.strLibraryFolder + AppSettings.ProductLibraryPageName;
            string strReadMeFolder = AppSettings.ProductDataFolder + HelpLinks.strSkuFolderPrefix + thisSku + HelpLinks.strReadMeFolder + AppSettings.ReadMePdfFolder;

            //3-- Get Library Page Data
            if (checkBoxGetLibraryPages.Checked && !checkBoxLoadProductPageFromFile.Checked && !File.Exists(strLibraryFolder + HelpLinks.strLibraryPageFile) && !File.Exists(strLibraryFolder + HelpLinks.strLibraryPageNoBlankFile))
            {
                // Starts a line with the SKU and name but no line end; the append call after the
                // fetch finishes it with the returned status.
                this.Invoke(d, new object[] { HelpLinks.strNewline, "Getting Library Page for: ", thisSku, thisProductName, null });
                string strCurrLib = ProductManagerRENROVAN.GetRenrovanLibraryPageData.GetAndSaveRenrovanLibraryPageData(thisSku, HelpLinks.strPartialProductNameSearch);
                // Passing "0" for sku and name makes WriteTextbox take its append branch, which
                // writes only strCurrLib and a line end.
                this.Invoke(d, new object[] { HelpLinks.strAppend, "", "0", "0", strCurrLib });
            }

            //4-- Get Product Page Data
            if (checkBoxGetProductPages.Checked && !File.Exists(strProductSaveFolder + HelpLinks.strExistingProductDataFile))
            {
                // A blank-page marker from an earlier run suppresses the download unless the
                // rescan box is checked. The marker is written below when GetProductPageContent
                // reports a blank page.
                if (!File.Exists(strProductSaveFolder + HelpLinks.strNoBlankFile) || checkBoxRescanMissingProductPages.Checked) //We'll recreate it if it says its blank.
                {
                    this.Invoke(d, new object[] { HelpLinks.strNewline, HelpLinks.strGettingProductPageFor, thisSku, thisProductName, null });

                    // Returns strTooManyRequests, strPageNotFound, strProductPageWasBlank,
                    // strProductPageDownloaded or "Error". The chain below maps these to the
                    // status that is logged and shown.
                    thisErr = GetProductPageContent(thisSku, thisProductName, strProductSaveFolder);

                    string strStatus = HelpLinks.newlyDownloadedProduct; //Set the status as new product data for ProductDataGathering.txt
                    if (thisErr == HelpLinks.strProductPageWasBlank)
                    {
                        strStatus = HelpLinks.strProductPageNotFound; //Status becomes product data unavailable
                        //Write the file to mark the product page as blank
                        if (!Directory.Exists(strProductSaveFolder))
                        {
                            Directory.CreateDirectory(strProductSaveFolder);
                        }
                        // Only the blank case writes a marker. Page-not-found and
                        // too-many-requests leave no file, so those products are tried again on
                        // the next run.
                        File.WriteAllText(strProductSaveFolder + HelpLinks.strNoBlankFile, HelpLinks.strBlankPageText);
                    }
                    else if (thisErr == HelpLinks.strPageNotFound)
                    {
                        strStatus = HelpLinks.strProductPageStatusNotAvailable;
                    }
                    else if (thisErr == HelpLinks.strTooManyRequests)
                    {
                        strStatus = HelpLinks.strTooManyRequestsStatus;
                    }
                    else if (numericUpDownPromoPictureLimit.Value > 0 && numberOfPromoPicturesDownloaded == 0)
                    {
                        // Reached for strProductPageDownloaded and for "Error". The limit box's
                        // value is tested even when the limit checkbox is off; with its default of
                        // 1, a loaded page that saved no promo images gets this status instead of
                        // the new-product status.
                        strStatus = HelpLinks.strNoPromoPicturesStatus;
                    }

                    if (checkBoxRescanMissingProductPages.Checked)
                    {
                        // Both calls finish the line begun above with strStatus. Because sku and
                        // name are non-empty here, WriteTextbox's append branch does not print the
                        // text argument.
                        this.Invoke(d, new object[] { HelpLinks.strAppend, HelpLinks.strNewProductPageDownloaded, thisSku, thisProductName, strStatus });
                    }
                    else
                    {
                        this.Invoke(d, new object[] { HelpLinks.strAppend, "", "0", "0", strStatus });
                    }

                    // Every product that reached the download step writes one line to
                    // ProductDataGathering.txt, whatever its status.
                    AppendToDownloadLog(HelpLinks.strLogPrefix + thisSku + HelpLinks.strLogNameSeparator + thisProductName + HelpLinks.strLogStatusSeparator + strStatus + HelpLinks.strLogLineEnd);
                    if (checkBoxRescanMissingProductPages.Checked || checkBoxScanEmptyFolders.Checked)
                    {
                        // Only a fresh download in rescan or scan mode removes the missing-page
                        // marker and joins the end-of-run summary. "::::" separates the SKU from
                        // the rest of the entry for the split at the end.
                        if (strStatus == HelpLinks.newlyDownloadedProduct)
                        {
                            if (File.Exists(strProductSaveFolder + HelpLinks.missingProductPageFile))
                            {
                                File.Delete(strProductSaveFolder + HelpLinks.missingProductPageFile);
                            }
                            newProductPages.Add(thisSku + "::::" + thisProductName + HelpLinks.strProductPageEntrySeparator + strStatus);
                        }
                    }
                }
            }

            //5-- Get PDF ReadMe Files
            if (checkBoxGetReadMePdf.Checked && !File.Exists(strReadMeFolder + HelpLinks.strReadMePdfPrefix + thisSku + HelpLinks.strReadMePdfExtension))
            {
                // The PDF step runs only when the file named from the ReadMe prefix, SKU and
                // extension is absent, and, unless rescanning, when no no-PDF marker exists.
                // Unlike the blank-page marker, this marker is never written by this form.
                if (!File.Exists(strReadMeFolder + HelpLinks.strReadMeNoPdfFile) || checkBoxRescanMissingReadmePdfs.Checked)
                {
                    this.Invoke(d, new object[] { HelpLinks.strNewline, "Downloading ReadMe PDF for:              ", thisSku, thisProductName, null });

                    string strPDFReadMeResults = ProductManagerRENROVAN.GetRenrovanReadMePage.GetRenrovanReadMePage_GetPdf(thisSku, "");
                    // An empty result is shown and reported with the not-available text instead.
                    if (strPDFReadMeResults == HelpLinks.strReadMeEmpty)
                    {
                        strPDFReadMeResults = HelpLinks.strReadMeNotAvailable;
                    }
                    if (checkBoxRescanMissingReadmePdfs.Checked)
                    {
                        this.Invoke(d, new object[] { HelpLinks.strAppend, HelpLinks.strNewReadMeDownloaded, thisSku, thisProductName, strPDFReadMeResults });
                    }
                    else
                    {
                        this.Invoke(d, new object[] { HelpLinks.strAppend, "", "0", "0", strPDFReadMeResults }); //Because it's a separate update
                    }

                    // Found PDFs join the summary only in rescan mode, after their no-PDF marker
                    // is deleted.
                    if (checkBoxRescanMissingReadmePdfs.Checked && strPDFReadMeResults == HelpLinks.strPdfReadMeFound)
                    {
                        if (File.Exists(strReadMeFolder + HelpLinks.strReadMeNoPdfFile))
                        {
                            File.Delete(strReadMeFolder + HelpLinks.strReadMeNoPdfFile);
                        }
                        newProductPages.Add(thisSku + "::::" + thisProductName + HelpLinks.strReadMeEntrySeparator + strPDFReadMeResults);
                    }
                }
            }
            // ReportProgress needs WorkerReportsProgress, which InitializeComponent sets; without
            // it this call throws InvalidOperationException.
            worker.ReportProgress(0);
            // Cancellation is checked once per product, after all three steps. Setting e.Cancel
            // makes e.Cancelled true in RunWorkerCompleted.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                break;
            }
        }
        // Both endings print the same summary when a rescan or scan box is checked. They differ
        // only in the final line and in clearing cancelGetOfflineData.
        if (cancelGetOfflineData)
        {
            if (checkBoxRescanMissingProductPages.Checked || checkBoxScanEmptyFolders.Checked)
            {
                if (newProductPages.Count > 0)
                {
                    // A newline-mode call with empty sku and name falls to WriteTextbox's plain
                    // branch and prints only the line break.
                    this.Invoke(d, new object[] { HelpLinks.strNewline, "\r\n", "", "", "" });
                    this.Invoke(d, new object[] { HelpLinks.strAppend, "\r\nNew Product Pages or ReadMe PDFs found or updated:\r\n\r\n", "", "", "" });
                    foreach (string item in newProductPages)
                    {
                        string[] temp = item.Split(new string[] { "::::" }, StringSplitOptions.None);
                        // Each entry prints as the SKU, the spaced dash, and then the name with
                        // its separator and status. The added line end is needed because the
                        // newline branch writes none.
                        this.Invoke(d, new object[] { HelpLinks.strNewline, "", temp[0], temp[1] + "\r\n", "" });
                    }
                }
                else
                {
                    this.Invoke(d, new object[] { HelpLinks.strAppend, "\r\nNo New Product Pages or ReadMe PDFs found or updated...\r\n", "", "", "" });
                }
            }
            this.Invoke(d, new object[] { HelpLinks.strAppend, HelpLinks.strCancelOperation, null, null, null });
            this.Invoke(p, new object[] { ProgressBarStyle.Blocks });
            // Reset here as well as at the next start, so a cancelled run leaves the flag false
            // when it ends.
            cancelGetOfflineData = false;
            return;
        }
        else
        {
            if (checkBoxRescanMissingProductPages.Checked || checkBoxScanEmptyFolders.Checked)
            {
                if (newProductPages.Count > 0)
                {
                    this.Invoke(d, new object[] { HelpLinks.strNewline, "\r\n", "", "", "" });
                    this.Invoke(d, new object[] { HelpLinks.strAppend, "\r\nNew Product Pages or ReadMe PDFs found or updated:\r\n\r\n", "", "", "" });
                    foreach (string item in newProductPages)
                    {
                        string[] temp = item.Split(new string[] { "::::" }, StringSplitOptions.None);
                        this.Invoke(d, new object[] { HelpLinks.strNewline, "", temp[0], temp[1] + "\r\n", "" });
                    }
                }
                else
                {
                    this.Invoke(d, new object[] { HelpLinks.strAppend, "\r\nNo New Product Pages or ReadMe PDFs found or updated...\r\n", "", "", "" });
                }
            }
            this.Invoke(d, new object[] { HelpLinks.strAppend, "\r\nFinished!\r\n", null, null, null });
            this.Invoke(p, new object[] { ProgressBarStyle.Blocks });
        }
    } //End of background worker

    //This function is used to write the most important parts of the download log
    private void AppendToDownloadLog(string strWhatToWrite)
    {
        // File.AppendText creates the log if it is missing and appends otherwise. Opening and
        // closing the file for each line puts every entry on disk before the next product is
        // processed. ProductDataFolder must already exist, or the call throws
        // DirectoryNotFoundException.
        StreamWriter writeFile = File.AppendText(AppSettings.ProductDataFolder + "\\ProductDataGathering.txt");
        writeFile.WriteLine(strWhatToWrite);
        writeFile.Close();
    }

    //This function is used to write the error log
    private void WriteErrorLog(string strWhatToWrite)
    {
        // Uses the same append-per-call pattern as AppendToDownloadLog, writing to the file named
        // by HelpLinks.strErrorLogFile. DoWork and GetProductPageContent call it from the worker
        // thread.
        StreamWriter writeFile = File.AppendText(AppSettings.ProductDataFolder + HelpLinks.strErrorLogFile);
        writeFile.WriteLine(strWhatToWrite);
        writeFile.Close();
    }

    //This function gets the page passed in and stores its content.
    private string GetPage(string thisPageType, string webPage)
    {
        // Returns HelpLinks.strPageLoaded unless a WebException occurs. The body goes into
        // _productPageSource or _ajaxPageSource by page type; any other page type reads nothing
        // but still returns loaded. Exceptions other than WebException reach the caller.
        string strStatus = HelpLinks.strPageLoaded;
        try
        {
            //setup a http web request
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(webPage);
            // Sharing Legacy.SessionCookieContainer sends the session's cookies with each page
            // request; the image requests in GetProductPageContent set no container.
            myReq.CookieContainer = Legacy.SessionCookieContainer;      //Add age gate cookies
            //Execute query and store response in a variable
            var response = (HttpWebResponse)myReq.GetResponse();
            // GetResponse throws on failure, so reaching this point means a response arrived and
            // HaveResponse is true.
            if (myReq.HaveResponse == true)
            {
                // Get the stream associated with the response.
                using (Stream receiveStream = response.GetResponseStream())
                {
                    // Pipes the stream to a higher level stream reader with the required encoding format.
                    using (StreamReader readStream = new StreamReader(receiveStream, Encoding.UTF8))
                    {
                        // The body is decoded as UTF-8 whatever charset the response declares.
                        if (thisPageType == HelpLinks.strProductPageTitle)
                        {
                            _productPageSource = readStream.ReadToEnd();
                        }
                        else if (thisPageType == HelpLinks.strAjaxPageTitle)
                        {
                            _ajaxPageSource = readStream.ReadToEnd();
                        }
                    }
                }
            }
        }
        catch (WebException ex)
        {
            // On a protocol error the result is the HttpStatusCode name, or its number when the
            // enum has no name for it; any other failure gives its WebExceptionStatus name, so no
            // earlier page counts as loaded.
            if (ex.Status == WebExceptionStatus.ProtocolError)
            {
                System.Net.HttpStatusCode status = ((System.Net.HttpWebResponse)ex.Response).StatusCode;
                strStatus = status.ToString();
            }
            else
            {
                strStatus = ex.Status.ToString();
            }
        }
        return strStatus;
    }

    //This function checks the downloaded page and returns true if a line of the
    //  given length matches the text passed in, which marks a product page
    private bool CheckIfProductPage(string stringToCheckFor, int stringLenth)
    {
        // Reports whether any trimmed line of _productPageSource equals stringToCheckFor exactly.
        // Because of the length test, Substring compares the whole line, so a longer line that
        // merely starts with the text does not count. GetProductPageContent passes 26.
        StringReader strReader = new StringReader(_productPageSource);
        while (strReader.Peek() >= 0)
        {
            string strLine = strReader.ReadLine();
            strLine = strLine.Trim();
            if (strLine.Length == stringLenth)
            {
                if (strLine.Substring(0, stringLenth) == stringToCheckFor)
                {
                    //Product page, mark it found
                    strReader.Close();
                    return true; //found product page, break
                }
            }
        }
        strReader.Close();
        // An empty source or no matching line gives false, which GetProductPageContent turns into
        // strPageNotFound.
        return false;
    }

    //This is the main process.  It's set up to allow for separate and multithread process from backgroundWorkerGetProductData.DoWork.
    private string GetProductPageContent(string thisSku, string thisProductName, string strProductSaveFolder)
    {
        // The try covers the whole parse, so any exception ends in the catch and returns "Error":
        // a Substring on a short line, an index past the kept lines, or a failed file write. The
        // steps run in a fixed order: load the page, filter its lines, save promo images, extract
        // the sections, then write the XML.
        try
        {
            //1-- Get the product page
            string strStatus, strVerifyProductPage, strResult;
            // Converting drops the leading zeros for the URL, so "00001234" becomes 1234. A
            // non-numeric SKU throws FormatException here and the product returns "Error".
            int intCurrSkuToGet = Convert.ToInt32(thisSku);
            // strStatus first holds the SKU number as text for the URL; the image loop later
            // reuses it for HTTP status names.
            strStatus = intCurrSkuToGet.ToString();
            strVerifyProductPage = "";

            //If we're in testing mode with local files
            if (checkBoxLoadProductPageFromFile.Checked)
            {
                //The page was already loaded from the test file
                strVerifyProductPage = HelpLinks.strPageLoaded;
            }
            else
            {
                strVerifyProductPage = GetPage(HelpLinks.strProductPageTitle, HelpLinks.strProductPageURL + strStatus);
            }
            // Tested before the loaded check, so a throttled request returns at once without
            // writing the error log.
            if (strVerifyProductPage == HelpLinks.strHttpResultTooManyRequests)
            {
                return HelpLinks.strTooManyRequests;
            }
            // Default result; it is replaced by strProductPageWasBlank only when the page did not
            // load.
            strResult = HelpLinks.strProductPageDownloaded;
            if (strVerifyProductPage == HelpLinks.strPageLoaded)
            {
                // A loaded page without the 26-character marker line returns strPageNotFound
                // before any folder is created.
                if (!CheckIfProductPage(HelpLinks.strProductPageFoundText, 26))
                {
                    return HelpLinks.strPageNotFound;
                }
                //If folder for this item isn't there, then create it
                if (!System.IO.Directory.Exists(strProductSaveFolder))
                {
                    // Created before anything is written, because the promo images, placeholders
                    // and XML are all saved under this folder.
                    System.IO.Directory.CreateDirectory(strProductSaveFolder);
                }

                //Now collect rest of data
                //Stream the file into an array of the lines in the file for easy parsing
                StringReader strReader = new StringReader(_productPageSource);
                // ProductDataArray holds the filtered lines that every section search below scans.
                // LineArray collects label::value strings; the shown code reads it only to display
                // the latest entry in DebugMode.
                List<string> ProductDataArray = new List<string>();
                string[] LineArray = new string[100];
                string productPageLine = "";
                bool found = false;
                int i = 0;
                int imageIndex = 0;
                int k = 0;
                int numOfLines = 0;
                while (strReader.Peek() >= 0)
                {
                    productPageLine = strReader.ReadLine();
                    productPageLine = productPageLine.Trim();
                    // Blank lines are dropped, so wherever a section takes its value from the next
                    // line, that is the next non-empty line.
                    if (productPageLine == "")
                    {
                        continue; //Skip blank lines
                    }
                    // The end tag is tested before the start marker, so it is kept and ends the
                    // scan even when no main_view line came first. In that case the list holds
                    // just that one line.
                    if (productPageLine == HelpLinks.strProductMainPageCheckTag)
                    {
                        ProductDataArray.Add(productPageLine);
                        numOfLines = numOfLines + 1;
                        break; //Found the end, break
                    }
                    // Lines are kept from the exact main_view line onward; everything before it is
                    // skipped.
                    if (productPageLine.Length == 22 && productPageLine.Substring(0, 22) == "<li class=\"main_view\">")
                    {
                        found = true;
                    }
                    else if (!found)
                    {
                        continue;
                    }
                    ProductDataArray.Add(productPageLine);
                    numOfLines = numOfLines + 1;
                }
                strReader.Close();

                // This StreamWriter overwrites the filtered-lines file in the application folder
                // for each product, so the file holds only the last parsed page.
                StreamWriter writeFile = new StreamWriter(AppSettings.ApplicationPath + HelpLinks.ProductDataGatheringFile);
                foreach (var item in ProductDataArray)
                {
                    writeFile.WriteLine(item);
                }
                writeFile.Close();

                LineArray[k] = HelpLinks.strProductNamePrefix + thisProductName;
                k = k + 1;
                // TrimStart turns "00001234" into "1234"; an all-zero SKU becomes empty.
                LineArray[k] = "SKU::" + thisSku.TrimStart(new Char[] { '0' });
                k = k + 1;

                string strLastFile = "";
                long lastContentLength = 0;
                // Reset for each product. found is reused from the filter loop and now marks the
                // end of the promo section.
                numberOfPromoPicturesDownloaded = 0;
                found = false;

                //Loop through looking for promo images
                for (i = 0; i < numOfLines; i++)
                {
                    // With the limit box checked, the loop stops once the saved count reaches the
                    // limit; a limit of 2 stops after the second saved image. Forbidden
                    // placeholders and skipped duplicates do not count toward it.
                    if (checkBoxPromoPictureLimit.Checked)
                        if (numberOfPromoPicturesDownloaded >= Convert.ToInt32(numericUpDownPromoPictureLimit.Value))
                            break;

                    productPageLine = ProductDataArray[i];

                    // Once the promo section end has been seen, found stays true and the remaining
                    // lines are passed over without matching.
                    if (!found)
                    {
                        Match match;
                        // The test-error pattern matches "</html>", only 7 characters long. If a
                        // kept line contains it, the Substring below throws because the match is
                        // shorter than 20 characters, sending the product through the error path.
                        if (checkBoxMakeTestError.Checked == true)
                        {
                            //Break on purpose
                            match = Regex.Match(productPageLine, "</html>", RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            // Matches an <img tag up to its first attribute value in double
                            // quotes, lazily, so only that first quoted value is captured.
                            match = Regex.Match(productPageLine, @"\<img\b[^>]*?=""[^""]*""", RegexOptions.IgnoreCase);
                        }
                        //See if the promo image section has ended
                        if (productPageLine.Length >= 33 && productPageLine.Substring(0, 33) == HelpLinks.strPromoImageSectionEnd)
                        {
                            // The end line is tested after the match, so an image on the same line
                            // as the section end is still downloaded.
                            found = true;
                        }
                        if (match.Success)
                        {
                            // Strips the first 20 characters of the match and its closing quote; a
                            // 60-character match yields the 39 characters at indexes 20 to 58,
                            // which are used as the image path.
                            string strMatch = match.ToString().Substring(20, match.ToString().Length - 21);
                            // Only the extension is reused for the saved file; the new name is the
                            // promo prefix plus the index.
                            string filename = Path.GetFileName(strMatch);
                            string thisExtension = Path.GetExtension(strMatch);
                            bool IgnoreDownload = false;
                            HttpWebRequest imageRequest = (HttpWebRequest)WebRequest.Create(AppSettings.AtBaseAddress(strMatch));
                            imageRequest.KeepAlive = true;
                            HttpWebResponse imageResponse = null;
                            try
                            {
                                imageResponse = (HttpWebResponse)imageRequest.GetResponse();
                            }
                            catch (WebException error)
                            {
                                // Only a Forbidden status gets a placeholder. Other protocol
                                // errors skip the image without using an index.
                                if (error.Status == WebExceptionStatus.ProtocolError)
                                {
                                    System.Net.HttpStatusCode status = ((System.Net.HttpWebResponse)error.Response).StatusCode;
                                    strStatus = status.ToString();
                                    if (strStatus == HelpLinks.strHttpResultForbidden)
                                    {
                                        IgnoreDownload = true;
                                    }
                                    if (IgnoreDownload)
                                    {
                                        // A forbidden image still takes an index, so a placeholder
                                        // fills its slot and later images keep their page
                                        // position. For example, if the second image is forbidden,
                                        // the next saved image is numbered 03.
                                        imageIndex++; //Count the forbidden image so the numbering of the next images stays correct
                                        // The index has already advanced, so when the placeholder
                                        // image is missing from the application folder the
                                        // numbering keeps a gap with no file in it.
                                        if (!Directory.Exists(strProductSaveFolder))
                                        {
                                            Directory.CreateDirectory(strProductSaveFolder);
                                        }
                                        string strForbiddenIndex = String.Format(@"{0:00}", imageIndex);
                                        //Copy the restricted promo placeholder
                                        if (System.IO.File.Exists(AppSettings.ApplicationPath + HelpLinks.strForbiddenImageFile))
                                        {
                                            // File.Copy without the overwrite flag throws
                                            // IOException if a file with this placeholder name
                                            // already exists, and that exception reaches the
                                            // method's catch.
                                            System.IO.File.Copy(AppSettings.ApplicationPath + HelpLinks.strForbiddenImageFile, AppSettings.ProductDataFolder + HelpLinks.strSkuFolderPrefix + thisSku + HelpLinks.strProductDataFolder + AppSettings.ProductDataDownloadFolder + HelpLinks.strForbiddenFileName + strForbiddenIndex + HelpLinks.strForbiddenExtension);
                                        }
                                    }
                                    continue;
                                }
                                // Without a response, such as after a timeout, the image is
                                // skipped as well.
                                continue;
                            }
                            long ContentLength = imageResponse.ContentLength;
                            // Only the previously saved image is compared. The same name and
                            // ContentLength in a row is skipped, so a.jpg, a.jpg saves one file
                            // while a.jpg, b.jpg, a.jpg saves three. ContentLength is -1 when the
                            // server sends none, so two such responses with the same name also
                            // count as duplicates.
                            if (filename == strLastFile && ContentLength == lastContentLength)
                            {
                                // Closing releases the connection for the next request, since this
                                // body is never read.
                                imageResponse.Close();
                                continue; //it's a duplicate image to the one downloaded before, so skip
                            }
                            else
                            {
                                strLastFile = filename;
                                lastContentLength = ContentLength;
                                imageIndex++;
                                // Two-digit index: 1 gives 01, 12 gives 12, and 100 gives 100.
                                string strImageIndex = String.Format(@"{0:00}", imageIndex);
                                string newFilename = HelpLinks.strPromoFileName + strImageIndex + thisExtension;
                                //Save file in productData folder
                                string strPromoFile = strProductSaveFolder + HelpLinks.strPromoFileSeparator + newFilename;
                                using (Stream file = File.Create(strPromoFile))
                                {
                                    using (Stream responseStream = imageResponse.GetResponseStream())
                                    {
                                        // Copies in 8 KB chunks until Read returns 0, which marks
                                        // the end of the response body.
                                        byte[] buffer = new byte[8 * 1024];
                                        int len;
                                        while ((len = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                                        {
                                            file.Write(buffer, 0, len);
                                        }
                                        responseStream.Close();
                                        file.Close();
                                    }
                                }
                                imageResponse.Close();
                                // Only the image whose index string equals
                                // HelpLinks.strFirstImageIndex gets a thumbnail. The conditions
                                // run left to right, so the thumbnail call happens only after the
                                // file is confirmed, and the copy below only if the call's result
                                // starts with HelpLinks.strThumbnailCreated.
                                if (strImageIndex == HelpLinks.strFirstImageIndex && System.IO.File.Exists(strPromoFile) && ProductManagerRENROVAN.CreateThumbnailImage.CreateThumbnailImageByFile(strPromoFile, AppSettings.ProductDataFolder + HelpLinks.strThumbnailFolderPrefix + thisSku + HelpLinks.strPromoThumbnailFile).StartsWith(HelpLinks.strThumbnailCreated))
                                {
                                    //Copy the temporary promo image to the save folder
                                    try
                                    {
                                        // Copies the temporary promo file from the application
                                        // folder with overwrite and thumbnails it. Any failure
                                        // here is swallowed, so the saved image is still counted.
                                        System.IO.File.Copy(AppSettings.ApplicationPath + HelpLinks.strTempPromoFile, strProductSaveFolder + HelpLinks.strTempPromoCopyName + strImageIndex + thisExtension, true);
                                        ProductManagerRENROVAN.CreateThumbnailImage.CreateThumbnailImageByFile(AppSettings.ApplicationPath + HelpLinks.strTempPromoFile, AppSettings.ProductDataFolder + "\\" + thisSku + HelpLinks.strTempPromoThumbnailFile);
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // Counted only for images actually written; both the limit check
                                // above and DoWork's no-promo test read this count.
                                numberOfPromoPicturesDownloaded++;
                            }
                        }
                    }
                }

                //********************ARTISTS ************************
                bool foundArtists = false;
                // foundArtists serves as the done flag for each section search below and is reset
                // before each one.
                string strArtists = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // The start tag must be the whole 43-character line. From it, the do loop
                    // walks forward and stops at the end tag line without adding it.
                    if (productPageLine.Length == 43 && productPageLine.Substring(0, 43) == HelpLinks.strArtistStartCheckTag)
                    {
                        do
                        {
                            if (productPageLine == HelpLinks.strArtistEndCheckTag)
                            {
                                foundArtists = true;
                                break;
                            }
                            // If the end tag never follows, i runs past the list and the index
                            // throws, so the product returns "Error".
                            i++;
                            // A fixed margin style is removed from each line before it is stored.
                            productPageLine = ProductDataArray[i].Replace(" style=\"margin-right: 10px;\"", "");
                            if (productPageLine != HelpLinks.strArtistSkipLine)
                            {
                                //Make the originals link absolute
                                if (productPageLine.Length > 21 && productPageLine.Substring(0, 22) == HelpLinks.strOriginalsLinkCheckTag)
                                {
                                    // Lines of at least 22 characters that begin with the
                                    // originals tag have that link rewritten to an absolute
                                    // address.
                                    productPageLine = productPageLine.Replace(HelpLinks.strOriginalsLink, "<a href=\"https://renrovan3d.com/renrovan-originals\">");
                                }
                                strArtists = strArtists + productPageLine + HelpLinks.strArtistSeparator;
                            }
                        } while (!foundArtists);
                        if (strArtists.Length > 0)
                        {
                            // Drops the final 12 characters of the joined text, where
                            // strArtistSeparator was appended after the last kept line. With no
                            // kept lines the value becomes HelpLinks.strUnknown.
                            strArtists = strArtists.Substring(0, strArtists.Length - 12);
                        }
                        else
                        {
                            strArtists = HelpLinks.strUnknown;
                        }
                    }
                    if (foundArtists)
                    {
                        break;
                    }
                }

                // With no start tag at all, strArtists stays empty and the XML gets an empty
                // artists element; the unknown value appears only when the section exists but
                // keeps no lines.
                LineArray[k] = "Artists::" + strArtists;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    // In DebugMode each section's line is shown in its own message box, from the
                    // worker thread.
                    MessageBox.Show(LineArray[k - 1]);
                }

                //********************REQUIRED PRODUCTS ************************
                foundArtists = false;
                string strFoundRecommendedProducts = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // The same forward walk as the artists search, over a 54-character start tag;
                    // both the start and end lines are left out.
                    if (productPageLine.Length == 54 && productPageLine.Substring(0, 54) == HelpLinks.strProductRequirementStartCheckTag)
                    {
                        do
                        {
                            if (productPageLine == HelpLinks.strProductRequirementEndCheckTag)
                            {
                                foundArtists = true;
                                break;
                            }
                            i++;
                            productPageLine = ProductDataArray[i];
                            //Strip characters that are not valid in XML
                            productPageLine = Regex.Replace(productPageLine, "(?<![\\uD800-\\uDBFF])[\\uDC00-\\uDFFF]|[\\uD800-\\uDBFF](?![\\uDC00-\\uDFFF])|[\\x00-\\x08\\x0B\\x0C\\x0E-\\x1F\\x7F-\\x9F\\uFEFF\\uFFFE\\uFFFF]", "");
                            // Before the product pattern is tried, the line has already lost
                            // unpaired surrogate halves, C0 controls other than tab, line feed and
                            // carriage return, DEL, the C1 range, and U+FEFF, U+FFFE and U+FFFF.
                            Match productMatch = Regex.Match(productPageLine, HelpLinks.strRequiredProductPattern);
                            if (productMatch.Success)
                            {
                                Match idMatch = Regex.Match(productMatch.ToString(), HelpLinks.strRequiredProductIdPattern, RegexOptions.None);
                                // The id taken from the product match becomes a number and is
                                // reformatted with HelpLinks.strSkuFormat. A failed id match gives
                                // an empty string, which Convert.ToInt32 rejects, ending the
                                // product in "Error".
                                string strProductId = string.Format(HelpLinks.strSkuFormat, Convert.ToInt32(idMatch.ToString()));
                                Match linkMatch = Regex.Match(productPageLine, "<a href=\"/.+?\">.+?</a>", RegexOptions.IgnoreCase);
                                if (linkMatch.Success)
                                {
                                    string strLink = linkMatch.ToString();
                                    // Each entry is the id, the separator, the link and a
                                    // three-character "," joiner. A line without a relative link
                                    // adds nothing.
                                    strFoundRecommendedProducts = strFoundRecommendedProducts + strProductId + HelpLinks.strRequiredProductSeparator + strLink + "\",\"";
                                }
                            }
                        } while (!foundArtists);
                        if (strFoundRecommendedProducts.Length >= 3)
                        {
                            // Removing the last three characters drops the joiner after the final
                            // entry. Two entries give id1, separator, link1, the joiner, id2,
                            // separator, link2.
                            strFoundRecommendedProducts = strFoundRecommendedProducts.Substring(0, strFoundRecommendedProducts.Length - 3);
                        }
                    }

                    if (foundArtists)
                    {
                        break;
                    }
                }
                LineArray[k] = "RequiredProducts::" + strFoundRecommendedProducts;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //************* Compatible Figures ****************
                foundArtists = false;
                string strCompatibleFigures = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // The figures value is the next kept line after this exact 55-character
                    // heading. Without the heading it becomes HelpLinks.strNone.
                    if (productPageLine.Length == 55 && productPageLine.Substring(0, 55) == "<div class=\"compatible_title\">Compatible Figures:</div>")
                    {
                        //The figures are on the next line
                        i = i + 1;
                        // A heading on the last kept line makes this index throw, and the product
                        // returns "Error".
                        strCompatibleFigures = ProductDataArray[i];
                        foundArtists = true;
                    }

                    if (foundArtists)
                    {
                        break;
                    }
                }
                if (strCompatibleFigures == "")
                {
                    strCompatibleFigures = HelpLinks.strNone;
                }
                LineArray[k] = "CompatibleFigures::" + strCompatibleFigures;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //********************Compatible Software ************************
                foundArtists = false;
                string strCompatibleSoftware = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // The software value is the next kept line with every "</div>" removed. Unlike
                    // figures, a missing heading leaves it empty.
                    if (productPageLine.Length == 38 && productPageLine.Substring(0, 38) == "<strong>Compatible Software: </strong>")
                    {
                        //The software is on the next line
                        i = i + 1;
                        strCompatibleSoftware = ProductDataArray[i].Replace("</div>", "");
                        foundArtists = true;
                    }

                    if (foundArtists)
                    {
                        break;
                    }
                }
                LineArray[k] = "CompatibleSoftware::" + strCompatibleSoftware;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //********************File Formats ************************
                foundArtists = false;
                string strFileFormats = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // The 24-character start line counts only when the next line is the
                    // 30-character second tag, and the value is the line after that.
                    // ProductDataArray[i + 1] is read for every matching start line, so a start
                    // tag on the last kept line throws.
                    if (productPageLine.Length == 24 && productPageLine.Substring(0, 24) == HelpLinks.strProductFileFormatsStartCheckTag && ProductDataArray[i + 1].Length == 30 && ProductDataArray[i + 1] == HelpLinks.strProductFileFormatsSecondLine)
                    {
                        //The formats are two lines further down
                        i = i + 1;
                        i = i + 1;
                        productPageLine = ProductDataArray[i];
                        strFileFormats = productPageLine;
                        foundArtists = true;
                    }

                    if (foundArtists)
                    {
                        break;
                    }
                }
                LineArray[k] = "FileFormats::" + strFileFormats;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //********************Bundle Items ************************
                foundArtists = false;
                string strBundleItems = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // Bundle items need three lines in a row: the exact bundle_info line, the
                    // 53-character section line, and a line matching strBundleItemsPattern. A
                    // different second line ends the search with no items.
                    if (productPageLine.Length == 21 && productPageLine.Substring(0, 21) == "<li id=\"bundle_info\">")
                    {
                        i = i + 1;
                        productPageLine = ProductDataArray[i];
                        if (productPageLine.Length == 53 && productPageLine == HelpLinks.strBundleSection)
                        {
                            i = i + 1;
                            productPageLine = ProductDataArray[i];
                            Match match = Regex.Match(productPageLine, HelpLinks.strBundleItemsPattern);
                            if (match.Success)
                            {
                                // Drops the first 15 characters and the last one of the match; a
                                // 40-character match keeps the 24 characters at indexes 15 to 38.
                                // If the third line does not match, the search goes on from that
                                // line.
                                strBundleItems = match.ToString().Substring(15, match.ToString().Length - 16);
                                foundArtists = true;
                            }
                        }
                        else
                        {
                            foundArtists = true;
                        }
                    }

                    if (foundArtists)
                    {
                        break;
                    }
                }
                LineArray[k] = "BundleItems::" + strBundleItems;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //********************Is In These Bundles ************************
                foundArtists = false;
                string strIsInTheseBundles = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    if (productPageLine.Length == 21 && productPageLine.Substring(0, 21) == HelpLinks.strBundleIsInStartCheckTag)
                    {
                        i = i + 1;
                        productPageLine = ProductDataArray[i];
                        // && binds tighter than ||, so this accepts either the 39-character link
                        // line or the 41-character slash variant.
                        if (productPageLine.Length == 39 && productPageLine == HelpLinks.strBundleHeadLink
                            || productPageLine.Length == 41 && productPageLine == HelpLinks.strBundleHeadLinkSlash)
                        {
                            i = i + 1;
                            productPageLine = ProductDataArray[i];
                            if (productPageLine.StartsWith("<ul class=\"renrovan-slab \" data-showowned=\""))
                            {
                                // The greedy (.*) runs to the last ">" that follows a word
                                // boundary. Substring(15, Length - 16) then drops 15 leading
                                // characters and the final one.
                                Match match = Regex.Match(productPageLine, @"(?<=\bdata-product=)(.*)(?=\b>)");
                                if (match.Success)
                                {
                                    strIsInTheseBundles = strIsInTheseBundles + match.ToString().Substring(15, match.ToString().Length - 16);
                                    foundArtists = true;
                                }
                                else
                                {
                                    // A tag with no data-product value shows a message box from
                                    // the worker thread and stops the search with the value empty.
                                    MessageBox.Show("Is in bundle not found, but there is a tag for it.");
                                    foundArtists = true;
                                }
                            }
                        }
                        // This break sits inside the start-tag test, so a start tag whose
                        // following lines do not match lets the search continue to a later one.
                        if (foundArtists)
                        {
                            break;
                        }
                    }
                }
                LineArray[k] = "IsInTheseBundles::" + strIsInTheseBundles;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //***************PRODUCT DESCRIPTION ***********************
                bool foundEnd = false;
                string strProductDescription = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // The description begins with the exact "<h3>Details</h3>" line itself and
                    // concatenates the following lines, with no separator, until a line equals
                    // strAttributeStartIndicator.
                    if (productPageLine.Length == 16 && productPageLine.Substring(0, 16) == "<h3>Details</h3>")
                    {
                        strProductDescription = productPageLine;
                        do
                        {
                            i = i + 1;
                            productPageLine = ProductDataArray[i];
                            if (productPageLine.Length == 6 && productPageLine == HelpLinks.strAttributeStartIndicator)
                            {
                                foundEnd = true;
                            }
                            strProductDescription = strProductDescription + productPageLine;
                            if (strProductDescription.Length >= 6)
                            {
                                // The indicator line is appended first and then cut off by this
                                // suffix test. Lines "<h3>Details</h3>", "<p>x</p>" and the
                                // indicator give "<h3>Details</h3><p>x</p>". A longer line that
                                // merely ends with the indicator also ends the section here.
                                if (strProductDescription.Substring(strProductDescription.Length - 6, 6) == HelpLinks.strAttributeStartIndicator)
                                {
                                    //Trimming off last divider
                                    strProductDescription = strProductDescription.Substring(0, strProductDescription.Length - 6);
                                    foundEnd = true;
                                }
                            }
                        } while (!foundEnd);
                        // Without an indicator, the do loop runs past the list and throws, so the
                        // product ends in "Error".
                        if (foundEnd)
                        {
                            break;
                        }
                    }
                }
                LineArray[k] = "ProductDescription::" + strProductDescription;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //***************PRODUCT INCLUDED AND FEATURES DESCRIPTION ***********************
                foundEnd = false;
                string strProductIncludedAndFeaturesDescription = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // Lines after the exact 40-character specs-table line are concatenated until
                    // one equals the 6-character system requirements indicator or the 14-character
                    // documentation indicator; neither boundary line is kept.
                    if (productPageLine.Length == 40 && productPageLine.Substring(0, 40) == "<div id=\"product-attribute-specs-table\">")
                    {
                        do
                        {
                            i = i + 1;
                            productPageLine = ProductDataArray[i];
                            if (productPageLine.Length == 6 && productPageLine == HelpLinks.strSystemRequirementsIndicator || productPageLine.Length == 14 && productPageLine == HelpLinks.strDocumentationStartIndicator)
                            {
                                foundEnd = true;
                                break;
                            }
                            strProductIncludedAndFeaturesDescription = strProductIncludedAndFeaturesDescription + productPageLine;
                        } while (!foundEnd);
                        if (foundEnd)
                        {
                            break;
                        }
                    }
                }
                LineArray[k] = "IncludedAndFeatures::" + strProductIncludedAndFeaturesDescription;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //********************NOTES ************************
                string strProductNotes = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // Unlike the other sections, notes keep both boundaries. The loop starts at
                    // the start line itself and adds each line, the end indicator included, before
                    // testing it.
                    if (productPageLine.Length == 14 && productPageLine.Substring(0, 14) == HelpLinks.strNotesStartIndicator)
                    {
                        do
                        {
                            productPageLine = ProductDataArray[i];
                            strProductNotes = strProductNotes + productPageLine;
                            i = i + 1;
                        } while (productPageLine != HelpLinks.strNotesEndIndicator);
                        // Only the first notes block is taken.
                        break;
                    }
                }
                LineArray[k] = "Notes::" + strProductNotes;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //********************DOCUMENTATION ************************
                foundEnd = false;
                string strDocumentation = "";
                for (i = 0; i < numOfLines; i++)
                {
                    productPageLine = ProductDataArray[i];
                    // The documentation value starts with the 24-character section line, skips the
                    // next line, and needs the one after it to begin with
                    // strDocumentationListStart. Otherwise a message box is shown and only the
                    // start line is kept.
                    if (productPageLine.Length == 24 && productPageLine.Substring(0, 24) == HelpLinks.strDocumentationSectionStart)
                    {
                        strDocumentation = productPageLine;
                        i = i + 1;
                        productPageLine = ProductDataArray[i];
                        i = i + 1;
                        productPageLine = ProductDataArray[i];
                        if (productPageLine.StartsWith(HelpLinks.strDocumentationListStart))
                        {
                            Match match = Regex.Match(productPageLine, HelpLinks.strDocumentationIdsPattern, RegexOptions.None);
                            // The id list is the match minus its first 10 characters and its last
                            // one, split on commas with empty entries kept. Ids 12,34 produce two
                            // links built from the start, middle and end constants. If the pattern
                            // does not match, the empty match makes Substring throw.
                            foreach (string strId in match.ToString().Substring(10, match.ToString().Length - 11).Split(new char[] { ',' }, StringSplitOptions.None))
                            {
                                strDocumentation = strDocumentation + HelpLinks.strDocumentationLinkStart + strId + HelpLinks.strDocumentationLinkMiddle + strId + HelpLinks.strDocumentationLinkEnd;
                            }
                            // One trailing space left after the last link is removed.
                            if (strDocumentation.Substring(strDocumentation.Length - 1, 1) == " ")
                            {
                                strDocumentation = strDocumentation.Substring(0, strDocumentation.Length - 1);
                            }
                            foundEnd = true;
                        }
                        else
                        {
                            MessageBox.Show(HelpLinks.strDocumentationNotFound);
                            foundEnd = true;
                        }
                    }
                    if (foundEnd)
                    {
                        break;
                    }
                }
                LineArray[k] = HelpLinks.strDocumentationPrefix + strDocumentation;
                k = k + 1;
                if (AppSettings.DebugMode)
                {
                    MessageBox.Show(LineArray[k - 1]);
                }

                //********************MASTER WRITE ********************
                //************ XML **************
                XmlWriterSettings s = new XmlWriterSettings();
                // Indented output with CRLF line ends. NewLineHandling.Replace also turns line
                // breaks inside element text into CRLF. NewLineOnAttributes has no effect because
                // no attributes are written.
                s.Indent = true;
                s.IndentChars = "   "; // for formating and easy reading
                s.NewLineChars = "\r\n";
                s.NewLineHandling = NewLineHandling.Replace;
                s.NewLineOnAttributes = true;
                string xmlString;

                // Utf8StringWriter makes the XML declaration say utf-8 instead of StringWriter's
                // UTF-16. File.WriteAllText later saves the string as UTF-8, which matches the
                // declaration.
                using (StringWriter sw = new Utf8StringWriter())
                {
                    using (XmlWriter writer = XmlWriter.Create(sw, s))
                    {
                        writer.WriteStartDocument();
                        // A single products root holds one product, in this order: name, sku,
                        // artists, figures, software, formats, required products, desc, bundles it
                        // is in, bundle items, included features, notes and documentation.
                        writer.WriteStartElement("products");

                        writer.WriteStartElement(HelpLinks.strProductNameElement);
                        // Each value passes through removeInvalidXmlChars before WriteString,
                        // because XmlWriter with default settings rejects characters that XML does
                        // not allow.
                        thisProductName = removeInvalidXmlChars(thisProductName);
                        writer.WriteString(thisProductName);
                        writer.WriteEndElement();

                        writer.WriteStartElement("sku");
                        thisSku = removeInvalidXmlChars(thisSku);
                        // The sku element gets the SKU without leading zeros, while thisSku itself
                        // keeps them.
                        writer.WriteString(thisSku.TrimStart(new char[] { '0' }));
                        writer.WriteEndElement();

                        writer.WriteStartElement("artists");
                        strArtists = removeInvalidXmlChars(strArtists);
                        writer.WriteString(strArtists);
                        writer.WriteEndElement();

                        writer.WriteStartElement("compatiblefigures");
                        strCompatibleFigures = removeInvalidXmlChars(strCompatibleFigures);
                        writer.WriteString(strCompatibleFigures);
                        writer.WriteEndElement();

                        writer.WriteStartElement("compatiblesoftware");
                        strCompatibleSoftware = removeInvalidXmlChars(strCompatibleSoftware);
                        writer.WriteString(strCompatibleSoftware);
                        writer.WriteEndElement();

                        writer.WriteStartElement("fileformats");
                        strFileFormats = removeInvalidXmlChars(strFileFormats);
                        writer.WriteString(strFileFormats);
                        writer.WriteEndElement();

                        writer.WriteStartElement("requiredproducts");
                        strFoundRecommendedProducts = removeInvalidXmlChars(strFoundRecommendedProducts);
                        writer.WriteString(strFoundRecommendedProducts);
                        writer.WriteEndElement();

                        writer.WriteStartElement("desc");
                        strProductDescription = removeInvalidXmlChars(strProductDescription);
                        writer.WriteString(strProductDescription);
                        writer.WriteEndElement();

                        writer.WriteStartElement("isinthesebundles");
                        strIsInTheseBundles = removeInvalidXmlChars(strIsInTheseBundles);
                        writer.WriteString(strIsInTheseBundles);
                        writer.WriteEndElement();

                        writer.WriteStartElement("bundleitems");
                        strBundleItems = removeInvalidXmlChars(strBundleItems);
                        writer.WriteString(strBundleItems);
                        writer.WriteEndElement();

                        writer.WriteStartElement("includedandfeaturedesc");
                        strProductIncludedAndFeaturesDescription = removeInvalidXmlChars(strProductIncludedAndFeaturesDescription);
                        writer.WriteString(strProductIncludedAndFeaturesDescription);
                        writer.WriteEndElement();

                        writer.WriteStartElement("notes");
                        strProductNotes = removeInvalidXmlChars(strProductNotes);
                        writer.WriteString(strProductNotes);
                        writer.WriteEndElement();

                        writer.WriteStartElement(HelpLinks.strDocumentationElement);
                        strDocumentation = removeInvalidXmlChars(strDocumentation);
                        writer.WriteString(strDocumentation);
                        writer.WriteEndElement();

                        writer.WriteEndElement();
                    }
                    // Read after the XmlWriter's using block, because disposing the writer flushes
                    // the end of the document into sw.
                    xmlString = sw.ToString();
                }

                if (ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryption)
                {
                    // The IV is the SKU with its leading zeros, after the XML cleanup, followed by
                    // the SKU suffix, so decryption must build it from the same SKU text. Encrypted
                    // mode also saves the raw page source; plain mode saves only the XML.
                    string strIV = thisSku + ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryptionSkuSuffix;
                    string strEncryptedPage = CleanHistoryFiles.EncryptAesString.AesEncryptString(_productPageSource, ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryptionUserVariableInput, strIV);
                    // The encrypted raw page goes into the product folder under
                    // HelpLinks.ProductDataGatheringFile, the same name used earlier for the plain
                    // filtered lines in the application folder.
                    File.WriteAllText(strProductSaveFolder + HelpLinks.ProductDataGatheringFile, strEncryptedPage);
                    string strEncryptedXml = CleanHistoryFiles.EncryptAesString.AesEncryptString(xmlString, ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryptionUserVariableInput, strIV);
                    File.WriteAllText(strProductSaveFolder + HelpLinks.ProductDataXmlFileName, strEncryptedXml);
                }
                else
                {
                    // Plain mode writes only the XML, as UTF-8 text.
                    File.WriteAllText(strProductSaveFolder + HelpLinks.ProductDataXmlFileName, xmlString);
                }
            }
            else
            {
                // Any result from GetPage other than loaded or too-many-requests, such as an HTTP
                // status name or a WebExceptionStatus name, counts as a blank page, and DoWork
                // then writes the blank-page marker.
                strResult = HelpLinks.strProductPageWasBlank;
                WriteErrorLog(thisSku + HelpLinks.strErrorLogSeparator + thisProductName + HelpLinks.strErrorLogSeparator + strVerifyProductPage);
            }
            return strResult;
        }
        catch (Exception ex)
        {
            //Remove the partially written product folder
            if (Directory.Exists(AppSettings.ProductDataFolder + HelpLinks.strSkuFolderPrefix + thisSku + HelpLinks.strFailedDownloadFolder))
            {
                // The folder built with HelpLinks.strFailedDownloadFolder is deleted only if it
                // exists. A timestamped entry with the full exception text then goes to the error
                // log.
                DeleteDirectory(AppSettings.ProductDataFolder + HelpLinks.strSkuFolderPrefix + thisSku + HelpLinks.strFailedDownloadFolder);
            }
            WriteErrorLog(DateTime.Now.ToString(HelpLinks.strLogDateFormat) + HelpLinks.strErrorGettingOfflineData + thisSku + " - " + thisProductName + "\r\n" + ex.ToString() + "\r\n");
            // DoWork has no branch for "Error", so it falls through to the promo-picture test and
            // otherwise to the new-product status.
            return "Error";
        }
    }

    //Deletes a folder with all its files and subfolders
    public static void DeleteDirectory(string target_dir)
    {
        // Clears attributes first because File.Delete refuses read-only files, deletes subfolders
        // recursively, then removes the emptied folder with a non-recursive Directory.Delete. Any
        // failure is shown in a message box and swallowed; a failed subfolder makes its parent's
        // delete fail too, giving a second message.
        try
        {
            string[] files = Directory.GetFiles(target_dir);
            string[] dirs = Directory.GetDirectories(target_dir);
            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }
            Directory.Delete(target_dir, false);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    public static string removeInvalidXmlChars(string text)
    {
        // Removes every match of HelpLinks.strInvalidXmlCharsPattern; Regex.Replace throws
        // ArgumentNullException for null text.
        return Regex.Replace(text, HelpLinks.strInvalidXmlCharsPattern, "");
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
        // Close raises FormClosing, which refuses to close while a download runs.
        Close();
    }

    private void DownloadProductDataForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Closing is refused while the worker is busy; the user must cancel and wait for the run
        // to end first.
        if (backgroundWorkerGetProductData.IsBusy)
        {
            MessageBox.Show(HelpLinks.strDownloadStillRunning, FormMain.ApplicationTitle);
            e.Cancel = true;
            return;
        }
        // The shared list survives the dialog unless the user answers Yes; the form closes either
        // way.
        if (UpdateProductData.strArrayListProductsToDownload != null && UpdateProductData.strArrayListProductsToDownload.Count > 0 && MessageBox.Show(HelpLinks.strClearProductListQuestion, FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            UpdateProductData.strArrayListProductsToDownload = null;
        }
    }

    private void buttonDeleteProductDataFolder_Click(object sender, EventArgs e)
    {
        if (Directory.Exists(AppSettings.ProductDataFolder))
        {
            try
            {
                // Deletes the whole data folder recursively, then recreates it empty. Only
                // IOException is caught here, and the button is created hidden.
                Directory.Delete(AppSettings.ProductDataFolder, true);
                if (!Directory.Exists(AppSettings.ProductDataFolder))
                {
                    Directory.CreateDirectory(AppSettings.ProductDataFolder);
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        else
        {
            MessageBox.Show(HelpLinks.strDataFolderNotFound, HelpLinks.strDataFolderNotFoundTitle);
        }
    }

    private void checkBoxPromoPictureLimit_CheckedChanged(object sender, EventArgs e)
    {
        // Keeps the limit box enabled exactly while its checkbox is checked; DoWork reads the
        // checkbox to decide whether to apply the limit.
        if (checkBoxPromoPictureLimit.Checked)
        {
            numericUpDownPromoPictureLimit.Enabled = true;
            return;
        }
        numericUpDownPromoPictureLimit.Enabled = false;
    }

    private void checkBoxGetProductPages_CheckedChanged(object sender, EventArgs e)
    {
        // Unchecking product pages forces the library radio to Always and disables the
        // only-if-no-product-page choice. Checking it again re-enables that choice without
        // changing the selection.
        if (checkBoxGetProductPages.Checked)
        {
            radioButtonGetLibraryPagesOnlyIfNoProductPage.Enabled = true;
            return;
        }
        radioButtonGetLibraryPagesAlways.Checked = true;
        radioButtonGetLibraryPagesOnlyIfNoProductPage.Enabled = false;
    }

    private void button1_Click(object sender, EventArgs e)
    {
        // Shows AppSettings.TestText in richTextBox1; this button and the box are both created
        // hidden.
        richTextBox1.Text = AppSettings.TestText;
    }

    protected override void Dispose(bool disposing)
    {
        // The components container owns toolTip1 and is disposed before the base Form disposes the
        // controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Control texts come from HelpLinks constants; product pages, library pages
    /// and list mode start checked; the promo limit starts at 1; several test controls are created
    /// hidden. The worker is set to report progress and support cancellation, which ReportProgress
    /// and CancelAsync in this form require.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadProductDataForm));
        this.buttonStartDownload = new System.Windows.Forms.Button();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.buttonCancelGetOfflineDataData = new System.Windows.Forms.Button();
        this.buttonClose = new System.Windows.Forms.Button();
        this.numericUpDownPromoPictureLimit = new System.Windows.Forms.NumericUpDown();
        this.labelLimitTo2 = new System.Windows.Forms.Label();
        this.progressBarDownloadProductData = new System.Windows.Forms.ProgressBar();
        this.checkBoxPromoPictureLimit = new System.Windows.Forms.CheckBox();
        this.buttonDeleteProductDataFolder = new System.Windows.Forms.Button();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.checkBoxRescanMissingProductPages = new System.Windows.Forms.CheckBox();
        this.checkBoxScanEmptyFolders = new System.Windows.Forms.CheckBox();
        this.checkBoxMakeTestError = new System.Windows.Forms.CheckBox();
        this.backgroundWorkerGetProductData = new System.ComponentModel.BackgroundWorker();
        this.groupBoxLibraryDataPages = new System.Windows.Forms.GroupBox();
        this.checkBoxGetLibraryPages = new System.Windows.Forms.CheckBox();
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage = new System.Windows.Forms.RadioButton();
        this.radioButtonGetLibraryPagesAlways = new System.Windows.Forms.RadioButton();
        this.groupBoxProductDataPages = new System.Windows.Forms.GroupBox();
        this.checkBoxGetProductPages = new System.Windows.Forms.CheckBox();
        this.textBox2 = new System.Windows.Forms.TextBox();
        this.richTextBox1 = new System.Windows.Forms.RichTextBox();
        this.button1 = new System.Windows.Forms.Button();
        this.groupBoxProductDataToDownload = new System.Windows.Forms.GroupBox();
        this.radioButtonDownloadList = new System.Windows.Forms.RadioButton();
        this.radioButtonDownloadAll = new System.Windows.Forms.RadioButton();
        this.checkBoxLoadProductPageFromFile = new System.Windows.Forms.CheckBox();
        this.checkBoxGetReadMePdf = new System.Windows.Forms.CheckBox();
        this.groupBoxReadMePdf = new System.Windows.Forms.GroupBox();
        this.checkBoxRescanMissingReadmePdfs = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPromoPictureLimit)).BeginInit();
        this.groupBoxLibraryDataPages.SuspendLayout();
        this.groupBoxProductDataPages.SuspendLayout();
        this.groupBoxProductDataToDownload.SuspendLayout();
        this.groupBoxReadMePdf.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonStartDownload
        // 
        this.buttonStartDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonStartDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonStartDownload.Location = new System.Drawing.Point(854, 495);
        this.buttonStartDownload.Name = "buttonStartDownload";
        this.buttonStartDownload.Size = new System.Drawing.Size(99, 23);
        this.buttonStartDownload.TabIndex = 0;
        this.buttonStartDownload.Text = HelpLinks.buttonStartDownloadText;
        this.buttonStartDownload.UseVisualStyleBackColor = true;
        this.buttonStartDownload.Click += new System.EventHandler(this.buttonStartDownload_Click);
        // 
        // textBox1
        // 
        this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.textBox1.BackColor = System.Drawing.Color.LightSteelBlue;
        this.textBox1.Location = new System.Drawing.Point(1, 1);
        this.textBox1.Multiline = true;
        this.textBox1.Name = "textBox1";
        this.textBox1.ReadOnly = true;
        this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.textBox1.Size = new System.Drawing.Size(841, 583);
        this.textBox1.TabIndex = 2;
        // 
        // buttonCancelGetOfflineDataData
        // 
        this.buttonCancelGetOfflineDataData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonCancelGetOfflineDataData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonCancelGetOfflineDataData.Location = new System.Drawing.Point(964, 495);
        this.buttonCancelGetOfflineDataData.Name = "buttonCancelGetOfflineDataData";
        this.buttonCancelGetOfflineDataData.Size = new System.Drawing.Size(69, 23);
        this.buttonCancelGetOfflineDataData.TabIndex = 3;
        this.buttonCancelGetOfflineDataData.Text = HelpLinks.buttonCancelGetOfflineDataDataText;
        this.buttonCancelGetOfflineDataData.UseVisualStyleBackColor = true;
        this.buttonCancelGetOfflineDataData.Click += new System.EventHandler(this.buttonCancelGetOfflineDataData_Click);
        // 
        // buttonClose
        // 
        this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonClose.Location = new System.Drawing.Point(963, 552);
        this.buttonClose.Name = "buttonClose";
        this.buttonClose.Size = new System.Drawing.Size(69, 23);
        this.buttonClose.TabIndex = 4;
        this.buttonClose.Text = HelpLinks.buttonCloseText;
        this.buttonClose.UseVisualStyleBackColor = true;
        this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
        // 
        // numericUpDownPromoPictureLimit
        // 
        this.numericUpDownPromoPictureLimit.Location = new System.Drawing.Point(92, 44);
        this.numericUpDownPromoPictureLimit.Name = "numericUpDownPromoPictureLimit";
        this.numericUpDownPromoPictureLimit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.numericUpDownPromoPictureLimit.Size = new System.Drawing.Size(34, 20);
        this.numericUpDownPromoPictureLimit.TabIndex = 5;
        this.numericUpDownPromoPictureLimit.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // labelLimitTo2
        // 
        this.labelLimitTo2.AutoSize = true;
        this.labelLimitTo2.Location = new System.Drawing.Point(129, 46);
        this.labelLimitTo2.Name = "labelLimitTo2";
        this.labelLimitTo2.Size = new System.Drawing.Size(45, 13);
        this.labelLimitTo2.TabIndex = 7;
        this.labelLimitTo2.Text = HelpLinks.labelLimitTo2Text;
        // 
        // progressBarDownloadProductData
        // 
        this.progressBarDownloadProductData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.progressBarDownloadProductData.Location = new System.Drawing.Point(855, 525);
        this.progressBarDownloadProductData.Name = "progressBarDownloadProductData";
        this.progressBarDownloadProductData.Size = new System.Drawing.Size(176, 12);
        this.progressBarDownloadProductData.TabIndex = 8;
        // 
        // checkBoxPromoPictureLimit
        // 
        this.checkBoxPromoPictureLimit.AutoSize = true;
        this.checkBoxPromoPictureLimit.Location = new System.Drawing.Point(11, 45);
        this.checkBoxPromoPictureLimit.Name = "checkBoxPromoPictureLimit";
        this.checkBoxPromoPictureLimit.Size = new System.Drawing.Size(81, 17);
        this.checkBoxPromoPictureLimit.TabIndex = 9;
        this.checkBoxPromoPictureLimit.Text = HelpLinks.checkBoxPromoPictureLimitText;
        this.checkBoxPromoPictureLimit.UseVisualStyleBackColor = true;
        this.checkBoxPromoPictureLimit.CheckedChanged += new System.EventHandler(this.checkBoxPromoPictureLimit_CheckedChanged);
        // 
        // buttonDeleteProductDataFolder
        // 
        this.buttonDeleteProductDataFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonDeleteProductDataFolder.Location = new System.Drawing.Point(887, 52);
        this.buttonDeleteProductDataFolder.Name = "buttonDeleteProductDataFolder";
        this.buttonDeleteProductDataFolder.Size = new System.Drawing.Size(75, 23);
        this.buttonDeleteProductDataFolder.TabIndex = 10;
        this.buttonDeleteProductDataFolder.Text = HelpLinks.buttonDeleteProductDataFolderText;
        this.buttonDeleteProductDataFolder.UseVisualStyleBackColor = true;
        this.buttonDeleteProductDataFolder.Visible = false;
        this.buttonDeleteProductDataFolder.Click += new System.EventHandler(this.buttonDeleteProductDataFolder_Click);
        // 
        // toolTip1
        // 
        this.toolTip1.AutoPopDelay = 5000;
        this.toolTip1.InitialDelay = 500;
        this.toolTip1.ReshowDelay = 100;
        // 
        // checkBoxRescanMissingProductPages
        // 
        this.checkBoxRescanMissingProductPages.AutoSize = true;
        this.checkBoxRescanMissingProductPages.Location = new System.Drawing.Point(11, 67);
        this.checkBoxRescanMissingProductPages.Name = "checkBoxRescanMissingProductPages";
        this.checkBoxRescanMissingProductPages.Size = new System.Drawing.Size(134, 17);
        this.checkBoxRescanMissingProductPages.TabIndex = 13;
        this.checkBoxRescanMissingProductPages.Text = HelpLinks.checkBoxRescanMissingProductPagesText;
        this.toolTip1.SetToolTip(this.checkBoxRescanMissingProductPages, resources.GetString("checkBoxRescanMissingProductPages.ToolTip"));
        this.checkBoxRescanMissingProductPages.UseVisualStyleBackColor = true;
        // 
        // checkBoxScanEmptyFolders
        // 
        this.checkBoxScanEmptyFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.checkBoxScanEmptyFolders.AutoSize = true;
        this.checkBoxScanEmptyFolders.Location = new System.Drawing.Point(850, 81);
        this.checkBoxScanEmptyFolders.Name = "checkBoxScanEmptyFolders";
        this.checkBoxScanEmptyFolders.Size = new System.Drawing.Size(131, 17);
        this.checkBoxScanEmptyFolders.TabIndex = 16;
        this.checkBoxScanEmptyFolders.Text = HelpLinks.checkBoxScanEmptyFoldersText;
        this.toolTip1.SetToolTip(this.checkBoxScanEmptyFolders, resources.GetString("checkBoxScanEmptyFolders.ToolTip"));
        this.checkBoxScanEmptyFolders.UseVisualStyleBackColor = true;
        this.checkBoxScanEmptyFolders.Visible = false;
        // 
        // checkBoxMakeTestError
        // 
        this.checkBoxMakeTestError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.checkBoxMakeTestError.AutoSize = true;
        this.checkBoxMakeTestError.Location = new System.Drawing.Point(1010, 81);
        this.checkBoxMakeTestError.Name = "checkBoxMakeTestError";
        this.checkBoxMakeTestError.Size = new System.Drawing.Size(15, 14);
        this.checkBoxMakeTestError.TabIndex = 17;
        this.checkBoxMakeTestError.UseVisualStyleBackColor = true;
        this.checkBoxMakeTestError.Visible = false;
        // 
        // backgroundWorkerGetProductData
        // 
        this.backgroundWorkerGetProductData.WorkerReportsProgress = true;
        this.backgroundWorkerGetProductData.WorkerSupportsCancellation = true;
        this.backgroundWorkerGetProductData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetProductData_DoWork);
        this.backgroundWorkerGetProductData.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerGetProductData_ProgressChanged);
        this.backgroundWorkerGetProductData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetProductData_RunWorkerCompleted);
        // 
        // groupBoxLibraryDataPages
        // 
        this.groupBoxLibraryDataPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBoxLibraryDataPages.Controls.Add(this.checkBoxGetLibraryPages);
        this.groupBoxLibraryDataPages.Location = new System.Drawing.Point(854, 174);
        this.groupBoxLibraryDataPages.Name = "groupBoxLibraryDataPages";
        this.groupBoxLibraryDataPages.Size = new System.Drawing.Size(179, 51);
        this.groupBoxLibraryDataPages.TabIndex = 19;
        this.groupBoxLibraryDataPages.TabStop = false;
        this.groupBoxLibraryDataPages.Text = HelpLinks.groupBoxLibraryDataPagesText;
        // 
        // checkBoxGetLibraryPages
        // 
        this.checkBoxGetLibraryPages.AutoSize = true;
        this.checkBoxGetLibraryPages.Checked = true;
        this.checkBoxGetLibraryPages.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxGetLibraryPages.Location = new System.Drawing.Point(11, 22);
        this.checkBoxGetLibraryPages.Name = "checkBoxGetLibraryPages";
        this.checkBoxGetLibraryPages.Size = new System.Drawing.Size(150, 17);
        this.checkBoxGetLibraryPages.TabIndex = 22;
        this.checkBoxGetLibraryPages.Text = HelpLinks.checkBoxGetLibraryPagesText;
        this.checkBoxGetLibraryPages.UseVisualStyleBackColor = true;
        // 
        // radioButtonGetLibraryPagesOnlyIfNoProductPage
        // 
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.AutoSize = true;
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.Enabled = false;
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.Location = new System.Drawing.Point(896, 138);
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.Name = "radioButtonGetLibraryPagesOnlyIfNoProductPage";
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.Size = new System.Drawing.Size(137, 17);
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.TabIndex = 0;
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.Text = HelpLinks.radioButtonGetLibraryPagesOnlyIfNoProductPageText;
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.UseVisualStyleBackColor = true;
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.UseWaitCursor = true;
        this.radioButtonGetLibraryPagesOnlyIfNoProductPage.Visible = false;
        // 
        // radioButtonGetLibraryPagesAlways
        // 
        this.radioButtonGetLibraryPagesAlways.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButtonGetLibraryPagesAlways.AutoSize = true;
        this.radioButtonGetLibraryPagesAlways.Checked = true;
        this.radioButtonGetLibraryPagesAlways.Enabled = false;
        this.radioButtonGetLibraryPagesAlways.Location = new System.Drawing.Point(923, 122);
        this.radioButtonGetLibraryPagesAlways.Name = "radioButtonGetLibraryPagesAlways";
        this.radioButtonGetLibraryPagesAlways.Size = new System.Drawing.Size(58, 17);
        this.radioButtonGetLibraryPagesAlways.TabIndex = 0;
        this.radioButtonGetLibraryPagesAlways.TabStop = true;
        this.radioButtonGetLibraryPagesAlways.Text = HelpLinks.radioButtonGetLibraryPagesAlwaysText;
        this.radioButtonGetLibraryPagesAlways.UseVisualStyleBackColor = true;
        this.radioButtonGetLibraryPagesAlways.Visible = false;
        // 
        // groupBoxProductDataPages
        // 
        this.groupBoxProductDataPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBoxProductDataPages.Controls.Add(this.checkBoxGetProductPages);
        this.groupBoxProductDataPages.Controls.Add(this.checkBoxPromoPictureLimit);
        this.groupBoxProductDataPages.Controls.Add(this.numericUpDownPromoPictureLimit);
        this.groupBoxProductDataPages.Controls.Add(this.labelLimitTo2);
        this.groupBoxProductDataPages.Controls.Add(this.checkBoxRescanMissingProductPages);
        this.groupBoxProductDataPages.Location = new System.Drawing.Point(854, 231);
        this.groupBoxProductDataPages.Name = "groupBoxProductDataPages";
        this.groupBoxProductDataPages.Size = new System.Drawing.Size(179, 96);
        this.groupBoxProductDataPages.TabIndex = 20;
        this.groupBoxProductDataPages.TabStop = false;
        this.groupBoxProductDataPages.Text = HelpLinks.groupBoxProductDataPagesText;
        // 
        // checkBoxGetProductPages
        // 
        this.checkBoxGetProductPages.AutoSize = true;
        this.checkBoxGetProductPages.Checked = true;
        this.checkBoxGetProductPages.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBoxGetProductPages.Location = new System.Drawing.Point(11, 22);
        this.checkBoxGetProductPages.Name = "checkBoxGetProductPages";
        this.checkBoxGetProductPages.Size = new System.Drawing.Size(116, 17);
        this.checkBoxGetProductPages.TabIndex = 21;
        this.checkBoxGetProductPages.Text = HelpLinks.checkBoxGetProductPagesText;
        this.checkBoxGetProductPages.UseVisualStyleBackColor = true;
        this.checkBoxGetProductPages.CheckedChanged += new System.EventHandler(this.checkBoxGetProductPages_CheckedChanged);
        // 
        // textBox2
        // 
        this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.textBox2.Location = new System.Drawing.Point(848, 7);
        this.textBox2.Multiline = true;
        this.textBox2.Name = "textBox2";
        this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.textBox2.Size = new System.Drawing.Size(60, 39);
        this.textBox2.TabIndex = 21;
        this.textBox2.Visible = false;
        // 
        // richTextBox1
        // 
        this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.richTextBox1.Location = new System.Drawing.Point(918, 1);
        this.richTextBox1.Name = "richTextBox1";
        this.richTextBox1.Size = new System.Drawing.Size(125, 45);
        this.richTextBox1.TabIndex = 22;
        this.richTextBox1.Text = HelpLinks.richTextBox1Text;
        this.richTextBox1.Visible = false;
        // 
        // button1
        // 
        this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button1.Location = new System.Drawing.Point(968, 52);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 23);
        this.button1.TabIndex = 23;
        this.button1.Text = HelpLinks.button1Text;
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Visible = false;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // groupBoxProductDataToDownload
        // 
        this.groupBoxProductDataToDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBoxProductDataToDownload.Controls.Add(this.radioButtonDownloadList);
        this.groupBoxProductDataToDownload.Controls.Add(this.radioButtonDownloadAll);
        this.groupBoxProductDataToDownload.Location = new System.Drawing.Point(854, 420);
        this.groupBoxProductDataToDownload.Name = "groupBoxProductDataToDownload";
        this.groupBoxProductDataToDownload.Size = new System.Drawing.Size(179, 65);
        this.groupBoxProductDataToDownload.TabIndex = 24;
        this.groupBoxProductDataToDownload.TabStop = false;
        this.groupBoxProductDataToDownload.Text = HelpLinks.groupBoxProductDataToDownloadText;
        // 
        // radioButtonDownloadList
        // 
        this.radioButtonDownloadList.AutoSize = true;
        this.radioButtonDownloadList.Checked = true;
        this.radioButtonDownloadList.Location = new System.Drawing.Point(11, 38);
        this.radioButtonDownloadList.Name = "radioButtonDownloadList";
        this.radioButtonDownloadList.Size = new System.Drawing.Size(92, 17);
        this.radioButtonDownloadList.TabIndex = 0;
        this.radioButtonDownloadList.TabStop = true;
        this.radioButtonDownloadList.Text = HelpLinks.radioButtonDownloadListText;
        this.radioButtonDownloadList.UseVisualStyleBackColor = true;
        // 
        // radioButtonDownloadAll
        // 
        this.radioButtonDownloadAll.AutoSize = true;
        this.radioButtonDownloadAll.Location = new System.Drawing.Point(11, 17);
        this.radioButtonDownloadAll.Name = "radioButtonDownloadAll";
        this.radioButtonDownloadAll.Size = new System.Drawing.Size(107, 17);
        this.radioButtonDownloadAll.TabIndex = 0;
        this.radioButtonDownloadAll.Text = HelpLinks.radioButtonDownloadAllText;
        this.radioButtonDownloadAll.UseVisualStyleBackColor = true;
        // 
        // checkBoxLoadProductPageFromFile
        // 
        this.checkBoxLoadProductPageFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.checkBoxLoadProductPageFromFile.AutoSize = true;
        this.checkBoxLoadProductPageFromFile.Location = new System.Drawing.Point(850, 101);
        this.checkBoxLoadProductPageFromFile.Name = "checkBoxLoadProductPageFromFile";
        this.checkBoxLoadProductPageFromFile.Size = new System.Drawing.Size(163, 17);
        this.checkBoxLoadProductPageFromFile.TabIndex = 25;
        this.checkBoxLoadProductPageFromFile.Text = HelpLinks.checkBoxLoadProductPageFromFileText;
        this.checkBoxLoadProductPageFromFile.UseVisualStyleBackColor = true;
        this.checkBoxLoadProductPageFromFile.Visible = false;
        // 
        // checkBoxGetReadMePdf
        // 
        this.checkBoxGetReadMePdf.AutoSize = true;
        this.checkBoxGetReadMePdf.Enabled = true;
        this.checkBoxGetReadMePdf.Location = new System.Drawing.Point(10, 21);
        this.checkBoxGetReadMePdf.Name = "checkBoxGetReadMePdf";
        this.checkBoxGetReadMePdf.Size = new System.Drawing.Size(67, 17);
        this.checkBoxGetReadMePdf.TabIndex = 26;
        this.checkBoxGetReadMePdf.Text = HelpLinks.checkBoxGetReadMePdfText;
        this.checkBoxGetReadMePdf.UseVisualStyleBackColor = true;
        // 
        // groupBoxReadMePdf
        // 
        this.groupBoxReadMePdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBoxReadMePdf.Controls.Add(this.checkBoxRescanMissingReadmePdfs);
        this.groupBoxReadMePdf.Controls.Add(this.checkBoxGetReadMePdf);
        this.groupBoxReadMePdf.Location = new System.Drawing.Point(854, 333);
        this.groupBoxReadMePdf.Name = "groupBoxReadMePdf";
        this.groupBoxReadMePdf.Size = new System.Drawing.Size(179, 72);
        this.groupBoxReadMePdf.TabIndex = 27;
        this.groupBoxReadMePdf.TabStop = false;
        this.groupBoxReadMePdf.Text = HelpLinks.groupBoxReadMePdfText;
        // 
        // checkBoxRescanMissingReadmePdfs
        // 
        this.checkBoxRescanMissingReadmePdfs.AutoSize = true;
        this.checkBoxRescanMissingReadmePdfs.Enabled = true;
        this.checkBoxRescanMissingReadmePdfs.Location = new System.Drawing.Point(10, 44);
        this.checkBoxRescanMissingReadmePdfs.Name = "checkBoxRescanMissingReadmePdfs";
        this.checkBoxRescanMissingReadmePdfs.Size = new System.Drawing.Size(130, 17);
        this.checkBoxRescanMissingReadmePdfs.TabIndex = 27;
        this.checkBoxRescanMissingReadmePdfs.Text = HelpLinks.checkBoxRescanMissingReadmePdfsText;
        this.checkBoxRescanMissingReadmePdfs.UseVisualStyleBackColor = true;
        // 
        // DownloadProductDataForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        this.ClientSize = new System.Drawing.Size(1046, 585);
        this.Controls.Add(this.groupBoxReadMePdf);
        this.Controls.Add(this.radioButtonGetLibraryPagesOnlyIfNoProductPage);
        this.Controls.Add(this.checkBoxLoadProductPageFromFile);
        this.Controls.Add(this.radioButtonGetLibraryPagesAlways);
        this.Controls.Add(this.groupBoxProductDataToDownload);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.richTextBox1);
        this.Controls.Add(this.textBox2);
        this.Controls.Add(this.groupBoxProductDataPages);
        this.Controls.Add(this.groupBoxLibraryDataPages);
        this.Controls.Add(this.checkBoxMakeTestError);
        this.Controls.Add(this.checkBoxScanEmptyFolders);
        this.Controls.Add(this.buttonDeleteProductDataFolder);
        this.Controls.Add(this.progressBarDownloadProductData);
        this.Controls.Add(this.buttonClose);
        this.Controls.Add(this.buttonCancelGetOfflineDataData);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.buttonStartDownload);
        this.MaximizeBox = false;
        this.MinimumSize = new System.Drawing.Size(835, 470);
        this.Name = "DownloadProductDataForm";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = HelpLinks.DownloadProductDataFormText;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadProductDataForm_FormClosing);
        this.Load += new System.EventHandler(this.DownloadProductDataForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPromoPictureLimit)).EndInit();
        this.groupBoxLibraryDataPages.ResumeLayout(false);
        this.groupBoxLibraryDataPages.PerformLayout();
        this.groupBoxProductDataPages.ResumeLayout(false);
        this.groupBoxProductDataPages.PerformLayout();
        this.groupBoxProductDataToDownload.ResumeLayout(false);
        this.groupBoxProductDataToDownload.PerformLayout();
        this.groupBoxReadMePdf.ResumeLayout(false);
        this.groupBoxReadMePdf.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    //StringWriter that reports UTF-8 so the XML declaration says utf-8
    public class Utf8StringWriter : StringWriter
    {
        /// <summary>
        /// XmlWriter takes the encoding for the declaration from this property; StringWriter
        /// reports UTF-16 by default.
        /// </summary>
        public override Encoding Encoding
        {
            get
            {
                return encoding;
            }
        }

        /// <summary>
        /// Encoding.UTF8 only changes the reported encoding; the characters are still stored in the
        /// StringWriter's StringBuilder.
        /// </summary>
        private readonly Encoding encoding = Encoding.UTF8;
    }
}
