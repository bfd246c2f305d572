using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Fetches one purchased item's library page as JSON-wrapped HTML, extracts name, version, date
    /// and license codes into ProductData, downloads gallery images, and writes the raw and cleaned
    /// page to disk, encrypted or not depending on settings.
    /// </summary>
    class GetRenrovanLibraryPageData
    {
        /// <summary>
        /// Returns "OK" on success or an "ERROR: ..." text; sku must parse as an integer, because
        /// Convert.ToInt32 throws otherwise, and it is zero-padded to six digits for the folder
        /// name, e.g. "1234" gives "001234".
        /// </summary>
        public static string GetAndSaveRenrovanLibraryPageData(string sku, string mode)
        {
            // Resets the shared ProductData fields first, so values from a previously processed
            // item never carry over when this page lacks them.
            ProductData.ProductItemSku = sku.Trim();
            ProductData.ProductItemRenrovanProductName = "";
            ProductData.ProductItemDateEntitlementExpires = " - n/a -";
            ProductData.ProductItemVersionNr = " - n/a -";
            ProductData.ProductItemLicenseType = "no";
            ProductData.ProductItemLicenseTypeHumanReadable = "";
            ProductData.ProductItemIsBundleLicense = "no";     // is the license a BUNDLE license?

            bool productNameFound = false;     // has the product name already been found
            bool isBundlePage = false;
            bool isOldLicense = false;
            bool licenseTypeFound = false;     // has License Type already been found

            string strProductLicenseExtract = "";  // final extracted license page without header stuff, etc.

            string dirProducts = AppSettings.ProductDataFolder + @"\" + String.Format("{0:000000}", Convert.ToInt32(sku)) + @"\" + AppSettings.ProductLibraryPageName;

            // The helper returns "GetPageError" on failure, never an empty string, so a failed
            // request is caught by the "[\"OK\"" prefix check below rather than this one.
            string webgetRenrovanLibraryPageDatajson = GetRenrovanLibraryPageData.GetAndSaveRenrovanLibraryPageData_GetPageContent(AppSettings.StoreBaseUrl + "/downloader/customer/ajaxfiles/prod/" + sku);
            if (webgetRenrovanLibraryPageDatajson == "")
            {
                return "ERROR: could not access Library Data (1)...";
            }

            // check for "success" string in returned website content
            // ["OK" -> 6 characters = success
            // ["NOT-OK" -> 8 characters = NO success
            if (webgetRenrovanLibraryPageDatajson.StartsWith(@"[""OK""") == false)
            {
                return "ERROR: could not access Library Data (2)...";
            }

            // temporarily clean-up the output and strip the "json" part for inspection

            // remove first 7 characters ["OK","
            webgetRenrovanLibraryPageDatajson = webgetRenrovanLibraryPageDatajson.Substring(7, webgetRenrovanLibraryPageDatajson.Length - 9);

            // remove \r \n \t and \/ for proper reading of the returned webpage content
            // remove backlash
            String tmpWebgetRenrovanLibraryPageDatajson = webgetRenrovanLibraryPageDatajson.Replace(@"\r", "\r")
                                                                          .Replace(@"\n", "\n")
                                                                          .Replace(@"\t", "")
                                                                          .Replace(@"\/", "/")
                                                                          .Replace(@"\""", "\"")
                                                                          .Replace("\\u003c", "<")
                                                                          .Replace("\\u003e", ">")
                                                                          .Replace("\\u0026", "&")
                                                                          .Replace("\\u2019", "'");

            String sTmp;
            // A first full pass is needed because the bundle flag decides which extraction branch
            // the second pass takes, and the marker may appear after the lines that branch depends
            // on.
            StringReader strReaderTest = new StringReader(tmpWebgetRenrovanLibraryPageDatajson);
            while (strReaderTest.Peek() >= 0)
            {
                sTmp = strReaderTest.ReadLine();
                sTmp = sTmp.Trim();

                if (sTmp.Contains("This product is a bundle"))
                {
                    //   bundle page found..
                    isBundlePage = true;
                    ProductData.ProductItemIsBundleLicense = "yes";
                }
            }
            strReaderTest.Close();

            // temporary license page extract
            String strProductLicenseExtractTmp = "";

            // read through make changes where needed
            StringReader strReader = new StringReader(tmpWebgetRenrovanLibraryPageDatajson);

            while(strReader.Peek() >= 0)
            {
                sTmp = strReader.ReadLine();
                sTmp = sTmp.Trim();

                // get product name - the usual way
                if (productNameFound == false && sTmp.StartsWith(@"<h2 class=""bold"">"))
                {
                    ProductData.ProductItemRenrovanProductName = Regex.Replace(sTmp, "<(.|\n)*?>", string.Empty);
                    productNameFound = true;
                }

                // version
                Match m = Regex.Match(sTmp, "order_id/([\\w\\d]+-[\\w\\d]+-[\\w\\d]+-[\\w\\d]+-[\\w\\d]+/|[\\d]+/)", RegexOptions.IgnoreCase);
                if (m.Success == true)
                {
                    // Drops the leading "order_id/" (9 characters) and the trailing slash; a
                    // purely numeric id shorter than 9 digits is zero-padded to 9, e.g. "12345"
                    // gives "000012345". GUID-style ids are always 36 characters, so they are
                    // never padded.
                    ProductData.ProductItemVersionNr = m.ToString().Substring(9, m.ToString().Length - 10);
                    if(ProductData.ProductItemVersionNr.Length < 9)
                    {
                        ProductData.ProductItemVersionNr = String.Format("{0:000000000}", Convert.ToInt32( ProductData.ProductItemVersionNr ));
                    }
                }

                // date
                Match date = Regex.Match(sTmp, "[\\d]+-[\\d]+-[\\d]+ [\\d]+:[\\d]+:[\\d]+ (AM|PM)", RegexOptions.IgnoreCase);
                if (date.Success == true)
                {
                    ProductData.ProductItemDateEntitlementExpires = date.ToString();
                    // The page's month-first US date is reparsed as en-US on any machine and
                    // stored as "yyyy-MM-dd  HH:mm:ss", with two spaces. If several lines match,
                    // the last one wins.
                    ProductData.ProductItemDateEntitlementExpires = Convert.ToDateTime(ProductData.ProductItemDateEntitlementExpires, AppSettings.EnUsCultureInfo).ToString("yyyy-MM-dd  HH:mm:ss");
                }

                // license
                if (licenseTypeFound == false && sTmp.Contains("License"))
                {
                    //  Various new licenses  -- start -- 

                    if (sTmp.ToLower().Contains("interactive"))
                    {
                        ProductData.ProductItemLicenseTypeHumanReadable += "IA ";     // Interactive Apps License
                        // ReadLine returns an untrimmed line here, and it returns null at the end
                        // of input, which would make the next ToLower call throw.
                        sTmp = strReader.ReadLine();     // move on to the next line
                    }

                    if (sTmp.ToLower().Contains("3dprinting"))
                    {
                        ProductData.ProductItemLicenseTypeHumanReadable += "3D ";     // 3DPrinting License
                        sTmp = strReader.ReadLine();     // move on to the next line
                    }
                    if (sTmp.ToLower().Contains("standard"))
                    {
                        ProductData.ProductItemLicenseTypeHumanReadable += "ST ";     // Standard License
                        sTmp = strReader.ReadLine();     // move on to the next line
                    }

                    if (sTmp.ToLower().Contains("editorial"))
                    {
                        ProductData.ProductItemLicenseTypeHumanReadable += "ED ";     // Editorial License
                        sTmp = strReader.ReadLine();     // move on to the next line
                    }

                    ProductData.ProductItemLicenseTypeHumanReadable = ProductData.ProductItemLicenseTypeHumanReadable.Trim();

                    //  -- end --

                    licenseTypeFound = true;
                }

                // skip part until RenrovanCentral part
                if (sTmp.StartsWith(@"<h4>Don't have <span class=""bold"">Renrovan</span>Central"))
                {
                    // Discards the three lines that follow the RenrovanCentral heading plus one more,
                    // so they do not reach the extract. The fourth line is also skipped because
                    // this branch bypasses the copy at the end of the loop.
                    strReader.ReadLine();
                    strReader.ReadLine();
                    strReader.ReadLine();
                    sTmp = strReader.ReadLine();
                }
                else
                {
                    if (isBundlePage == false)
                    {
                        // regular single product page
                        if (sTmp == "<div class=\"accordian\">")
                        {
                            //yep, we found a regular single product page end -> stop copying

                            while (strReader.Peek() >= 0 && sTmp != @"<hr>")
                            {
                                sTmp = strReader.ReadLine();
                                sTmp = sTmp.Trim();

                                // extract description part for final page
                                if (sTmp == @"<div class=""short-desc"">")
                                {
                                    // The opening div is copied by itself so the block's lines
                                    // that follow stay wrapped in it.
                                    strProductLicenseExtractTmp = strProductLicenseExtractTmp + sTmp + "\r\n";   // hack

                                    strProductLicenseExtractTmp += "<br><p><b>DESCRIPTION</b></p>";

                                    do
                                    {
                                        sTmp = strReader.ReadLine();
                                        sTmp = sTmp.Trim();

                                        strProductLicenseExtractTmp = strProductLicenseExtractTmp + sTmp + "\r\n";

                                    } while (strReader.Peek() >= 0 && sTmp != "</div>");
                                }

                                // extract "What's Included" for final page
                                if (sTmp.StartsWith(@"<div class=""data data_for_whats_included"""))
                                {
                                    strProductLicenseExtractTmp += "<div class=\"data data_for_whats_included\">\r\n";

                                    strProductLicenseExtractTmp += "<br><p><b>WHAT'S INCLUDED</b></p>";

                                    do
                                    {
                                        sTmp = strReader.ReadLine();
                                        sTmp = sTmp.Trim();

                                        strProductLicenseExtractTmp = strProductLicenseExtractTmp + sTmp + "\r\n";

                                    } while (strReader.Peek() >= 0 && sTmp != "</div>");
                                }
                            }
                            // stop copying strings for final page
                            isOldLicense = true;

                            // finish final pzge with a few breaks
                            strProductLicenseExtractTmp += "<br><br>\r\n";
                        }

                    } else {
                        // [[[  Bundle page  ]]]  extraction

                        if (sTmp == @"<div class=""accordian"">")
                        {
                            //yep, we found a regular single product page end -> stop copying

                            while (strReader.Peek() >= 0)
                            {
                                sTmp = strReader.ReadLine();
                                sTmp = sTmp.Trim();

                                // extract description part for final page
                                if (sTmp == @"<div class=""short-desc"">")
                                {
                                    strProductLicenseExtractTmp = strProductLicenseExtractTmp + sTmp + "\r\n";   // hack

                                    strProductLicenseExtractTmp += "<br><p><b>DESCRIPTION</b></p>";

                                    do
                                    {
                                        sTmp = strReader.ReadLine();
                                        sTmp = sTmp.Trim();

                                        strProductLicenseExtractTmp = strProductLicenseExtractTmp + sTmp + "\r\n";

                                    } while (strReader.Peek() >= 0 && sTmp != "</div>");
                                }

                                // extract "What's Included" for final page
                                if (sTmp.StartsWith(@"<div class=""data data_for_whats_included"""))
                                {
                                    strProductLicenseExtractTmp += "<div class=\"data data_for_whats_included\">\r\n";

                                    strProductLicenseExtractTmp += "<br><p><b>WHAT'S INCLUDED</b></p>";

                                    do
                                    {
                                        sTmp = strReader.ReadLine();
                                        sTmp = sTmp.Trim();

                                        strProductLicenseExtractTmp = strProductLicenseExtractTmp + sTmp + "\r\n";

                                    } while (strReader.Peek() >= 0 && sTmp != "</div>");
                                }

                                // extract "Bundle Includes" part for final page
                                if (sTmp == @"<div class=""info-box"">")
                                {
                                    strProductLicenseExtractTmp += "<br>\r\n";

                                    while (strReader.Peek() >= 0 && sTmp != "<div class=\"clear\"></div>")
                                    {
                                        sTmp = strReader.ReadLine();
                                        sTmp = sTmp.Trim();

                                        strProductLicenseExtractTmp = strProductLicenseExtractTmp + sTmp + "\r\n";
                                    }
                                }
                            }
                            // stop copying strings for final page

                            isOldLicense = true;
                        }
                    }

                    // Detect whether a product can be installed with the Renrovan Install Manager
                    if (sTmp.ToLower().Contains("renrovan install manager") || sTmp.ToLower().Contains("install manager ready"))
                    {
                        ProductData.ProductItemLicenseType = "yes";
                    }

                    // Lines outside the accordion are copied verbatim into the extract, after the
                    // flag check above.
                    strProductLicenseExtractTmp = strProductLicenseExtractTmp + sTmp + "\r\n";
                }
            }

            // copy over temp content
            strProductLicenseExtract = strProductLicenseExtractTmp;

            ProductData.ProductItemRenrovanLibraryPageData = strProductLicenseExtract;

            //
            // Continue with main part of the routine, after the product page data has been gathered and stripped 
            //

            // extract images from downloaded page => save in "productDir" on local storage
            MatchCollection mGalleryImages = Regex.Matches(tmpWebgetRenrovanLibraryPageDatajson, @"https://gcdn\.renrovan3d\.com/.*?/[0-9]+/.*?(\.jpg\.jpg|\.jpg|\.jpeg|\.png)");

            // create product license full path in first run only
            if (System.IO.Directory.Exists(dirProducts) == false)
            {
                System.IO.Directory.CreateDirectory(dirProducts);
            }

            int mGalleryImagesCntrX = 0;
            string mainImage = "";    // later used to create thumb.jpg

            foreach (var m in mGalleryImages)
            {
                string ext = System.IO.Path.GetExtension(m.ToString());

                mGalleryImagesCntrX++;

                // replace here for database
                strProductLicenseExtract = strProductLicenseExtract.Replace(
                    m.ToString(), "s3dcy84fvvlkk3kwhuudazl-" + String.Format("{0:00}", mGalleryImagesCntrX) + ext
                );

                // Only a 404 result blocks the main image. Other HTTP errors still set it, and the
                // File.Exists check later covers those.
                string downloadResult = DownloadWebFile_Product(AppSettings.AtBaseAddress(m.ToString()), dirProducts + @"\dazl-" + String.Format("{0:00}", mGalleryImagesCntrX) + ext, sku);
                if (downloadResult != "NotFound")
                {
                    // Only the first gallery image is used for the thumbnail, so if it fails no
                    // thumbnail is made even when later images download.
                    if (mGalleryImagesCntrX == 1)   // MAINIMAGE
                    {
                        mainImage = dirProducts + @"\dazl-" + String.Format("{0:00}", mGalleryImagesCntrX) + ext;
                    }
                }

            }

            // create thumbnail from the main image
            if (File.Exists(AppSettings.ProductDataFolder + @"\" + String.Format("{0:000000}", Convert.ToInt32(sku)) + HelpLinks.strPromoThumbnailFile) == false)
            {
                if (File.Exists(mainImage) == true)
                {
                    CreateThumbnailImage.CreateThumbnailImageByFile(mainImage, AppSettings.ProductDataFolder + @"\" + String.Format("{0:000000}", Convert.ToInt32(sku)) + HelpLinks.strPromoThumbnailFile);
                }
            }

            strProductLicenseExtract = strProductLicenseExtract.Replace("href=\"/", "href=\"https://www.renrovan3d.com/");

            //
            // Reformat Label of Product Date
            //
            Regex regExHtmlProductDateTimeStaticFormat = new Regex(@"[\d]+-[\d]+-[\d]+ [\d]+:[\d]+:[\d]+ (AM|PM)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Every date in the extract is rewritten to the format parsed above, so the page shows
            // the same form as ProductData.
            strProductLicenseExtract = regExHtmlProductDateTimeStaticFormat.Replace(
                    strProductLicenseExtract, ProductData.ProductItemDateEntitlementExpires
                );

            // HTML code cleanup step 1 of 4
            // remove empty html tags (and bogus doctype)
            // We use a trick here... add some valid html code and read it back again ;)
            // This will automatically remove empty html tags (<a></a>), etc.

            String webgetRenrovanLibraryPageData = "<!DOCTYPE HTML>"
                                       + "\r\n<html>\r\n<head>\r\n<title></title>\r\n"
                                       + "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">\r\n"
                                       + strProductLicenseExtract +
                                       "\r\n</body>\r\n</html>";
            var cleanhtmlTmp = new HtmlParser();
            //  Input: 
            //  <body><p></p><a href="">link</a><br></br><div>div</div><a href="link">www.link.com</a><div></div><br></br><p></p><a href="link"></a></body>
            //  AngleSharp: 
            //  .ToHtml() 
            //  Output:
            // <p></p>
            //  <a href="">link</a>
            //  <br>
            //  <div>div</div>
            //  <a href="link">www.link.com</a>
            //  <div></div>
            //  <br>
            //  <p></p>
            var documentTmp = cleanhtmlTmp.ParseDocument(webgetRenrovanLibraryPageData);

            // HTML code cleanup step 2 of 4
            // convert to propper HTML again
            using (var writerTmp = new StringWriter())
            {
                // The re-serialised output is normalised markup, and the regex in the next step
                // runs on that output rather than on the raw text.
                documentTmp.ToHtml(writerTmp, new AngleSharp.Html.PrettyMarkupFormatter());
                strProductLicenseExtract = writerTmp.ToString();
            }

            // HTML code cleanup step 3 of 4
            Regex regExHtmlCleanupScriptStyle = new Regex(@"(\<script(.+?)\</script\>)|(\<style(.+?)\</style\>)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            strProductLicenseExtract = regExHtmlCleanupScriptStyle.Replace(
                    strProductLicenseExtract, Properties.Settings.Default.htmlCleanupReplacement
                );

            //
            // create files for local storage
            //

            if (Properties.Settings.Default.dbUseEncryption == true)
            {
                // key material for the encryption: the padded SKU of the folder name, as the readers build it
                String encryptionSalt = String.Format("{0:000000}", Convert.ToInt32(sku)) + Properties.Settings.Default.dbUseEncryptionSkuSuffix;

                // encrypt the original JSON response
                String pStr_1 = CleanHistoryFiles.EncryptAesString.AesEncryptString(webgetRenrovanLibraryPageDatajson, Properties.Settings.Default.dbUseEncryptionUserVariableInput, encryptionSalt);

                // The JSON text, with only its outer wrapper removed, is encrypted here, not the
                // cleaned HTML.
                File.WriteAllText(dirProducts + @"\ld.onc", pStr_1);

                // encrypt the license content
                pStr_1 = CleanHistoryFiles.EncryptAesString.AesEncryptString(SaveRenrovanLibraryPageConvertedHtml.ConvertXMLHttpRequestPageSourceToHTMLPageSource(webgetRenrovanLibraryPageDatajson, sku), Properties.Settings.Default.dbUseEncryptionUserVariableInput, encryptionSalt);

                File.WriteAllText(dirProducts + @"\ld.hnc", pStr_1);

                // Update licenseFiles "is downloaded yes no" state in database
                UpdateProductData.WriteUpdateProductData_ini(true);

            }
            else if (!Properties.Settings.Default.dbUseEncryption == true)
            {
                // Write raw response and the cleaned HTML to files
                File.WriteAllText(dirProducts + @"\ld.ori", webgetRenrovanLibraryPageDatajson);
                File.WriteAllText(dirProducts + @"\ld.htm", strProductLicenseExtract);

                // Update licenseFiles "is downloaded yes no" state in database
                UpdateProductData.WriteUpdateProductData_ini(true);
            }

            // update current SKU in Database
            ProductData.ProductItemSku = sku.Trim();

            // Runs after ProductItemSku is set again above, because it reads that shared field.
            RemoveExistingProductFromDB2.RemoveExistingProductFromDB2_Run();

            return "OK";
        }

        /// <summary>
        /// Returns the body read as UTF-8, or "GetPageError" on any exception, so HTTP errors never
        /// escape to the caller.
        /// </summary>
        private static string GetAndSaveRenrovanLibraryPageData_GetPageContent(string RequestStr)
        {
            // This is a little helper function to aid in creating the Get request.

            try
            {
                // Create our request
                HttpWebRequest RequestObj = (HttpWebRequest)WebRequest.Create(RequestStr);

                // Uses the shared logged-in session cookies; without them the library endpoint
                // cannot return the customer's data.
                RequestObj.CookieContainer = Legacy.SessionCookieContainer;


                HttpWebResponse respObj = (HttpWebResponse)RequestObj.GetResponse();

                // execute if we have a response
                if (RequestObj.HaveResponse)
                {
                    using (var stream = respObj.GetResponseStream())
                    {
                        using (var reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return ("GetPageError");
        }

        /// <summary>
        /// Returns "ok" or the HTTP status name, e.g. "NotFound". Non-protocol WebExceptions also
        /// leave "ok", and other exceptions propagate to the caller.
        /// </summary>
        private static string DownloadWebFile_Product(string url, string filePath, string sku)
        {
            String downloadResult = "ok";

            try
            {
                // we set up a http-request for the *next* file to download
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                // use the cookies of the logged in session
                webRequest.CookieContainer = Legacy.SessionCookieContainer;
                webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko";  // IE 11.0

                // Enable keepalive
                webRequest.KeepAlive = true;

                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                // File that will be saved
                using (Stream fileStream = File.Create(filePath))
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        byte[] buffer = new byte[8192];
                        int bytesRead;
                        while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fileStream.Write(buffer, 0, bytesRead);
                        }
                        responseStream.Close();
                        fileStream.Close();
                    }
                }

                response.Close();
            }
            catch (WebException ex)
            {
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    downloadResult = ((HttpWebResponse)ex.Response).StatusCode.ToString();
                }
            }

            return downloadResult;
        }

    }
}
