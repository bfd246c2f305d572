/*
 * Rebuilds one product's record from its saved library page, and fills the backup or history
 * tables from a history file. RestoreLibraryPageData first resets the static ProductData fields to
 * their defaults. It then reads the saved page, decrypting it if the settings call for that, and
 * unescapes it. A first pass over the lines looks for the bundle marker; a second pass fills the
 * name, order number, expiry date, license tags and the assembled page HTML. The RestoreDatabase
 * methods load the first *.his file into Globals.gBackupName, then copy its rows into
 * Globals.gBackupData or fileElement.productInfo.
 */
using AngleSharp;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using ProductManagerRENROVAN;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Static helpers that share their results through the static ProductData fields rather than
    /// through return values.
    /// </summary>
    class RestoreDataFromSavedLibraryPages
    {
        /// <summary>
        /// Returns "OK" on success, or a short message when the folder, file or page text is
        /// missing. On any early return the ProductData fields already hold the defaults set below.
        /// A non-numeric sku makes Convert.ToInt32 throw a FormatException, which this method does
        /// not catch.
        /// </summary>
        public static string RestoreLibraryPageData(string sku)
        {
            ProductData.ProductItemSku = sku.Trim();
            ProductData.ProductItemRenrovanProductName = ""; 
            // These placeholders stay in place when the page has no order-id or date line to
            // overwrite them.
            ProductData.ProductItemDateEntitlementExpires = " - n/a -";
            ProductData.ProductItemVersionNr = " - n/a -";
            ProductData.ProductItemLicenseType = "no";
            ProductData.ProductItemLicenseTypeHumanReadable = "";
           
            ProductData.ProductItemIsBundleLicense = "no";

            bool titleFound;
            bool isBundle;
            bool vbflg;

            string libraryFolder;

            titleFound = false;
            isBundle = false;
            vbflg = false;

            // The trimmed sku set above is replaced here by the sku formatted through
            // HelpLinks.strSkuFormat, and that form is also used to build the folder path and the
            // decryption key.
            ProductData.ProductItemSku = string.Format(HelpLinks.strSkuFormat, Convert.ToInt32(sku));

            // The library data sits in the product folder's library sub-folder, where the download
            // saves it.
            libraryFolder = AppSettings.ProductDataFolder + "\\" + ProductData.ProductItemSku + "\\" + AppSettings.ProductLibraryPageName;

            string pageSource = "";

            if (Directory.Exists(libraryFolder))
            {
                if (Properties.Settings.Default.dbUseEncryption)
                {
                    if (!File.Exists(libraryFolder + "\\" + "ld.onc"))
                    {
                        return "could not find file 'ld.onc'";
                    }

                    string encryptedPage = File.ReadAllText(libraryFolder + "\\" + "ld.onc");
                    // The key is per product: the formatted sku with the configured suffix
                    // appended.
                    string decryptionKey = ProductData.ProductItemSku + Properties.Settings.Default.dbUseEncryptionSkuSuffix;

                    // An empty decryption result is caught by the empty-source check below and
                    // gives the same message as an empty plain file.
                    pageSource = CleanHistoryFiles.EncryptAesString.AesDecryptString(encryptedPage, Properties.Settings.Default.dbUseEncryptionUserVariableInput, decryptionKey);
                }
                else if (!Properties.Settings.Default.dbUseEncryption)
                {
                    if (!File.Exists(libraryFolder + "\\" + "ld.ori"))
                    {
                        return "could not find file 'ld.ori'";
                    }
                    pageSource = File.ReadAllText(libraryFolder + "\\" + "ld.ori");
                }
            }
            else
            {
                return "no library data folder";
            }

            if (pageSource == "")
            {
                return "could not get library page source";
            }

            // Drops the first 7 and last 2 characters of the stored text. Text shorter than 9
            // characters makes Substring throw.
            pageSource = pageSource.Substring(7, pageSource.Length - 9);

            string pageHtml;
            string odpt;

            pageHtml = pageSource.Replace(@"\r", "\r").Replace(@"\n", "\n").Replace(@"\t", "").Replace(@"\/", "/").Replace("\\\"", "\"").Replace(@"\u003c", "<").Replace(@"\u003e", ">").Replace(@"\u0026", "&").Replace(@"\u2019", "'");

            odpt = "";
            // A first full pass only finds the bundle marker, because the second pass picks its
            // accordion branch from isBundle and needs the answer before it reaches the
            // accordion.
            using (StringReader reader = new StringReader(pageHtml))
            {
                while (reader.Peek() >= 0)
                {
                    odpt = reader.ReadLine();
                    odpt = odpt.Trim();

                    if (odpt.Contains("This product is a bundle"))
                    {
                        isBundle = true;
                        ProductData.ProductItemIsBundleLicense = "yes";
                    }
                }
                reader.Close();
            }

            string odcb;

            odcb = "";
            using (StringReader reader = new StringReader(pageHtml))
            {
                odpt = "";

                while (reader.Peek() >= 0)
                {
                    odpt = reader.ReadLine();
                    odpt = odpt.Trim();

                    // Only the first matching heading line is used. The lazy regex strips every
                    // tag, so "<h2 class="bold">Name</h2>" gives "Name".
                    if (titleFound == false && odpt.StartsWith("<h2 class=\"bold\">"))
                    {
                        ProductData.ProductItemRenrovanProductName = Regex.Replace(odpt, "<(.|\\n)*?>", string.Empty);
                        titleFound = true;
                    }

                    // Matches "order_id/" followed by either five dash-separated word groups or a
                    // run of digits, and then a closing slash.
                    Match orderIdMatch = Regex.Match(odpt, @"order_id/([\w\d]+-[\w\d]+-[\w\d]+-[\w\d]+-[\w\d]+/|[\d]+/)", RegexOptions.IgnoreCase);

                    if (orderIdMatch.Success)
                    {
                        // Cuts off the 9-character "order_id/" prefix and the trailing slash, so
                        // "order_id/12345/" yields "12345".
                        ProductData.ProductItemVersionNr = orderIdMatch.ToString().Substring(9, orderIdMatch.ToString().Length - 10);

                        // Only the digit form can be shorter than 9 characters, because the
                        // five-group form is at least 9 long. Its Convert.ToInt32 therefore always
                        // gets digits: "12345" becomes "000012345".
                        if (ProductData.ProductItemVersionNr.Length < 9)
                        {
                            ProductData.ProductItemVersionNr = string.Format("{0:000000000}", Convert.ToInt32(ProductData.ProductItemVersionNr));
                        }

                        // The date is only looked for on a line that also carried an order id. A
                        // later such line overwrites both values, so the last one wins.
                        Match mw4 = Regex.Match(odpt, @"[\d]+-[\d]+-[\d]+ [\d]+:[\d]+:[\d]+ (AM|PM)", RegexOptions.IgnoreCase);

                        if (mw4.Success)
                        {
                            ProductData.ProductItemDateEntitlementExpires = mw4.ToString();
                            // Reformats the page's month-first US date, parsed as en-US on any
                            // machine: "3-7-2020 2:05:09 PM" becomes "2020-03-07  14:05:09";
                            // the two spaces are part of the format.
                            ProductData.ProductItemDateEntitlementExpires = Convert.ToDateTime(ProductData.ProductItemDateEntitlementExpires, AppSettings.EnUsCultureInfo).ToString("yyyy-MM-dd  HH:mm:ss");
                        }
                    }

                    // The vbflg flag limits this block to the first line that contains "License".
                    // Each tag that matches reads the next line and tests the later tags against
                    // it. The tags are therefore only collected when they sit on consecutive lines
                    // in this order, e.g. "IA ST" trimmed from "IA ST ".
                    if (vbflg == false && odpt.Contains("License"))
                    {
                        if (odpt.ToLower().Contains("interactive"))
                        {
                            ProductData.ProductItemLicenseTypeHumanReadable += "IA ";
                            odpt = reader.ReadLine();
                        }
                        if (odpt.ToLower().Contains("3dprinting"))
                        {
                            ProductData.ProductItemLicenseTypeHumanReadable += "3D ";
                            odpt = reader.ReadLine();
                        }
                        if (odpt.ToLower().Contains("standard"))
                        {
                            ProductData.ProductItemLicenseTypeHumanReadable += "ST ";
                            odpt = reader.ReadLine();
                        }
                        if (odpt.ToLower().Contains("editorial"))
                        {
                            ProductData.ProductItemLicenseTypeHumanReadable += "ED ";
                            odpt = reader.ReadLine();
                        }

                        ProductData.ProductItemLicenseTypeHumanReadable = ProductData.ProductItemLicenseTypeHumanReadable.Trim();
                        vbflg = true;
                    }

                    ////Don't have <span class="bold">Renrovan</span>Central?
                    if (odpt.StartsWith("<h4>Don't have <span class=\"bold\">Renrovan</span>Central"))
                    {
                        reader.ReadLine();
                        reader.ReadLine();
                        reader.ReadLine();
                        odpt = reader.ReadLine();
                    }
                    else
                    {
                        if (isBundle == false)
                        {
                            // For a single product, accordion lines are only kept inside the
                            // description and what's-included blocks, up to the "<hr>" line. The
                            // accordion's own opening line is replaced before the append below, so
                            // it is not kept.
                            if (odpt == @"<div class=""accordian"">")
                            {
                                while ((reader.Peek() >= 0) && (odpt != "<hr>"))
                                {
                                    odpt = reader.ReadLine();
                                    odpt = odpt.Trim();

                                    if (odpt == @"<div class=""short-desc"">")
                                    {
                                        odcb = odcb + odpt + "\r\n";
                                        odcb = odcb + @"<br><p><b>DESCRIPTION</b></p>";

                                        // Copies the line after the opening div and every
                                        // following line, up to and including the first line that
                                        // is exactly "</div>". A nested div therefore ends the
                                        // copy early.
                                        do
                                        {
                                            odpt = reader.ReadLine();
                                            odpt = odpt.Trim();
                                            odcb = odcb + odpt + "\r\n";
                                        }
                                        while ((reader.Peek() >= 0) && (odpt != "</div>"));
                                    }

                                    if (odpt.StartsWith(@"<div class=""data data_for_whats_included"""))
                                    {
                                        // Writes the opening tag in a fixed form, so any further
                                        // attributes on the page's own tag are dropped.
                                        odcb = odcb + @"<div class=""data data_for_whats_included"">" + "\r\n";

                                        odcb = odcb + @"<br><p><b>WHAT'S INCLUDED</b></p>";
                                        do
                                        {
                                            odpt = reader.ReadLine();
                                            odpt = odpt.Trim();
                                            odcb = odcb + odpt + "\r\n";

                                        }
                                        while ((reader.Peek() >= 0) && (odpt != "</div>"));
                                    }
                                }

                                // After the loop odpt holds the "<hr>" line, or the last line
                                // read, and the append below adds it after these breaks.
                                odcb = odcb + "<br><br>" + "\r\n";
                            }
                        }
                        else
                        {
                            if (odpt == @"<div class=""accordian"">")
                            {
                                // For a bundle the loop runs to the end of the page, so the outer
                                // loop ends after this accordion. Only the blocks matched inside
                                // the loop are kept.
                                while (reader.Peek() >= 0)
                                {
                                    odpt = reader.ReadLine();
                                    odpt = odpt.Trim();

                                    if (odpt == @"<div class=""short-desc"">")
                                    {
                                        odcb = odcb + odpt + "\r\n";
                                        odcb = odcb + @"<br><p><b>DESCRIPTION</b></p>";

                                        do
                                        {
                                            odpt = reader.ReadLine();
                                            odpt = odpt.Trim();
                                            odcb = odcb + odpt + "\r\n";
                                        }
                                        while ((reader.Peek() >= 0) && (odpt != "</div>"));
                                    }
                                    
                                    if (odpt.StartsWith(@"<div class=""data data_for_whats_included"""))
                                    {
                                        odcb = odcb + @"<div class=""data data_for_whats_included"">" + "\r\n";

                                        odcb = odcb + @"<br><p><b>WHAT'S INCLUDED</b></p>";

                                        do
                                        {
                                            odpt = reader.ReadLine();
                                            odpt = odpt.Trim();
                                            odcb = odcb + odpt + "\r\n";
                                        }
                                        while ((reader.Peek() >= 0) && (odpt != "</div>"));
                                    }

                                    if (odpt == @"<div class=""info-box"">")
                                    {
                                        odcb = odcb + "<br>" + "\r\n";

                                        // Copies info-box lines up to and including the clear div
                                        // line, or up to the end of the input.
                                        while ((reader.Peek() >= 0) && (odpt != @"<div class=""clear""></div>"))
                                        {
                                            odpt = reader.ReadLine();
                                            odpt = odpt.Trim();
                                            odcb = odcb + odpt + "\r\n";
                                        }
                                    }
                                }
                            }
                        }

                        // Only lines seen by the outer loop are tested here. Lines consumed inside
                        // an accordion are not, except the last one read.
                        if (odpt.ToLower().Contains("renrovan install manager") || odpt.ToLower().Contains("install manager ready"))
                        {
                            ProductData.ProductItemLicenseType = "yes";
                        }

                        // Every line that reaches this point is kept, so the result is the whole
                        // page minus the skipped and filtered parts, plus the inserted section
                        // headings.
                        odcb = odcb + odpt + "\r\n";
                    }
                }
            }

            // The stored value is the assembled text as it stands here, before the link and date
            // rewriting that follows.
            ProductData.ProductItemRenrovanLibraryPageData = odcb;

            // Root-relative links such as href="/item" become absolute links under
            // AppSettings.StoreBaseUrl.
            odcb = odcb.Replace("href=\"/", "href=\"" + AppSettings.StoreBaseUrl + "/");

            Regex dateTimeRegex = new Regex(@"[\d]+-[\d]+-[\d]+ [\d]+:[\d]+:[\d]+ (AM|PM)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Every US-style timestamp in the text is replaced by the single reformatted expiry
            // date, or by " - n/a -" if no date was found.
            odcb = dateTimeRegex.Replace(odcb, ProductData.ProductItemDateEntitlementExpires);
            // Wraps the fragment in a minimal document head. The HTML5 parser creates the body
            // element on its own, so a missing opening body tag still parses.
            odcb = "<!DOCTYPE HTML>\r\n<html>\r\n<head>\r\n" + "<title></title>" + "\r\n" + "<meta http-equiv=" + '"' + "content-type" + '"' + " content=" + '"' + "text/html; charset=utf-8" + '"' + ">\r\n" + 
                odcb + "\r\n</body>\r\n</html>";
            var htmlParser = new HtmlParser();

            IHtmlDocument document = htmlParser.ParseDocument(odcb);

            using (StringWriter sw = new StringWriter())
            {
                // Re-serializes the parsed tree with indentation through AngleSharp's pretty
                // formatter.
                document.ToHtml(sw, new PrettyMarkupFormatter());
                odcb = sw.ToString();
            }

            // The restored fields replace the product's row in the library table.
            RemoveExistingProductFromDB2.RemoveExistingProductFromDB2_Run();

            // Clears the status bar only on the success path. The early returns above leave it
            // unchanged.
            Statusbar.StatusbarClear();

            return "OK";
        }

        /// <summary>
        /// Sends a GET with the shared session cookies and returns the body decoded as UTF-8. Any
        /// exception, including the WebException that GetResponse throws for an error status, gives
        /// the "GetPageError" marker instead.
        /// </summary>
        private static string GetPageSource(string pageUrl)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(pageUrl);
                httpWebRequest.CookieContainer = Legacy.SessionCookieContainer;

                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                if (httpWebRequest.HaveResponse)
                {
                    using (Stream responseStream = httpWebResponse.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            return streamReader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return "GetPageError";
        }

        /// <summary>
        /// Streams the response body into savePath in 8 KB chunks and returns "ok". When the server
        /// answers with an error status, it returns that status code's enum name instead, e.g.
        /// "NotFound" for 404. Exceptions other than WebException, such as an IOException from
        /// File.Create, are not caught here.
        /// </summary>
        private static string DownloadSingleFileThumb(string fileUrl, string savePath, string itemName)
        {
            string result = "ok";
            try
            {
                // Open the conneciton to the specified URL.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(fileUrl);
                httpWebRequest.CookieContainer = Legacy.SessionCookieContainer;
                httpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";
                httpWebRequest.KeepAlive = true;

                HttpWebResponse httpWebResponse = null;


                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                var headers = httpWebResponse.Headers;
                var fileSize = httpWebResponse.ContentLength;

                // Create truncates, so an existing longer file keeps none of its old bytes.
                using (Stream outputStream = File.Create(savePath))
                {
                    using (Stream inputStream = httpWebResponse.GetResponseStream())
                    {
                        int bytesSize;
                        var buffer = new byte[8192];

                        while ((bytesSize = inputStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            outputStream.Write(buffer, 0, bytesSize);
                        }

                        inputStream.Close();
                        outputStream.Close();
                    }
                }

                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    // On ProtocolError the exception carries the server's response, so the cast
                    // and status read have a response object to work on.
                    var response = (HttpWebResponse)e.Response;
                    var statusCode = response.StatusCode;
                    var description = response.StatusDescription;

                    result = statusCode.ToString();
                }
            }
            return result;
        }


    }

    /// <summary>
    /// Both methods read the first *.his file in the history folder, in the order
    /// Directory.GetFiles returns the paths, and store its rows in static tables.
    /// </summary>
    class RestoreDatabase
    {
        /// <summary>
        /// Returns "OK", "noHistoryFile" when the folder holds no *.his file, or the full exception
        /// text for any failure, including a missing history folder.
        /// </summary>
        public static string RestoreDatabaseDatasFromBup()
        {
            try
            {
                var historyFiles = Directory.GetFiles(GlobalVariables.HistoryFolderPath, "*.his", SearchOption.TopDirectoryOnly);

                if (historyFiles.Length == 0)
                {
                    return "noHistoryFile";
                }

                // The loaded rows stay in Globals.gBackupName, and the copy below reads them from
                // there.
                Globals.gBackupName = History.ReadHistoryItems(historyFiles[0]);

                Statusbar.StatusbarBackupDataLoaded();

                int rowCount = Globals.gBackupName.Length;

                Globals.gBackupData = new string[rowCount][];

                // The outer array is new, but each entry is the same row array read from the file,
                // so a change inside a row shows through both tables.
                for (int r = 0; r < rowCount; r++)
                {
                    Globals.gBackupData[r] = Globals.gBackupName[r];
                }

                Statusbar.StatusbarBackupDataStructured();
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
         
            return "OK";
        }
        /// <summary>
        /// Follows the same steps as RestoreDatabaseDatasFromBup, but fills
        /// fileElement.productInfo, reports different status-bar stages and prefixes failures with
        /// "Restore failed!". Globals.gBackupName is overwritten here as well.
        /// </summary>
        public static string RestoreDatabaseDatasFromProdhis()
        {
            try
            {
                var historyFiles = Directory.GetFiles(GlobalVariables.HistoryFolderPath, "*.his", SearchOption.TopDirectoryOnly);

                if (historyFiles.Length == 0)
                {
                    return "noHistoryFile";
                }

                Globals.gBackupName = History.ReadHistoryItems(historyFiles[0]);

                Statusbar.StatusbarHistoryDataLoaded();

                int rowCount = Globals.gBackupName.Length;

                fileElement.productInfo = new string[rowCount][];

                for (int r = 0; r < rowCount; r++)
                {
                    fileElement.productInfo[r] = Globals.gBackupName[r];
                }

                Statusbar.StatusbarHistoryDataStructured();
                // The restore-done status is only shown when every step above finished without an
                // exception.
                Statusbar.StatusbarRestoreDone();
            }
            catch (Exception ex)
            {
                return "Restore failed!\r\n\r\n" + ex.ToString();
            }

            return "OK";
        }
    }
}
