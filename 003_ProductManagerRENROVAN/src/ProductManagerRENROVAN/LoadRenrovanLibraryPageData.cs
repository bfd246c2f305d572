/*
 * Turns a product's saved library page into cleaned, standalone HTML and fills the shared
 * ProductData fields along the way. The page is read from the product's page subfolder, decrypted
 * with AES when encryption is on, and its escape sequences are undone. A first pass over the lines
 * detects a bundle. A second pass takes the name, order number, expiry date and license flag and
 * copies chosen sections, with AppendDescriptionSections and AppendUntilDivEnd reading from the
 * same reader. The HTML is then relinked, wrapped, reformatted by AngleSharp and stripped of
 * scripts and styles.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using AngleSharp;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

namespace ProductManagerRENROVAN
{
    internal class LoadRenrovanLibraryPageData
    {
        public static string LoadRenrovanLibraryPage(string sku)
        {
            // The SKU must parse as an integer; it is zero-padded to six digits, so "42" gives the
            // folder "000042".
            string productFolder = AppSettings.ProductDataFolder + @"\" + string.Format("{0:000000}", Convert.ToInt32(sku));
            string libraryDataFolder = productFolder + @"\" + Globals.PageSubfolder;
            string encryptedFilePath = libraryDataFolder + @"\ld.onc";
            string originalFilePath = libraryDataFolder + @"\ld.ori";

            // Only the file for the active storage mode is checked, and a missing one returns the
            // no-page text before any ProductData field is touched.
            if (Properties.Settings.Default.dbUseEncryption)
            {
                if (!File.Exists(encryptedFilePath))
                {
                    return Texts.NoPage;
                }
            }
            else if (!File.Exists(originalFilePath))
            {
                return Texts.NoPage;
            }

            // Fields are reset first so that values from a previously loaded product never survive
            // when this page lacks them.
            ProductData.ProductItemSku = sku.Trim();
            ProductData.ProductItemRenrovanProductName = "";
            ProductData.ProductItemDateEntitlementExpires = " - n/a -";
            ProductData.ProductItemVersionNr = " - n/a -";
            ProductData.ProductItemLicenseType = "no";
            ProductData.ProductItemLicenseTypeHumanReadable = "";
            ProductData.ProductItemIsBundleLicense = "no";

            bool titleFound = false;
            bool isBundle = false;
            string pageContent = "";

            if (Properties.Settings.Default.dbUseEncryption)
            {
                if (File.Exists(encryptedFilePath))
                {
                    string encryptedString = File.ReadAllText(encryptedFilePath);
                    // The salt is built from the six-digit SKU, as GetRenrovanLibraryPageData
                    // encrypts the file.
                    string decryptSalt = string.Format("{0:000000}", Convert.ToInt32(sku)) + Properties.Settings.Default.dbUseEncryptionSkuSuffix;
                    pageContent = CleanHistoryFiles.EncryptAesString.AesDecryptString(encryptedString, Properties.Settings.Default.dbUseEncryptionUserVariableInput, decryptSalt);
                }
            }
            else if (File.Exists(originalFilePath))
            {
                pageContent = File.ReadAllText(originalFilePath);
            }

            // Literal backslash escapes in the saved text are turned back into characters; escaped
            // tabs are dropped rather than restored.
            string unescaped = pageContent.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "").Replace("\\/", "/").Replace("\\\"", "\"").Replace("\\u003c", "<").Replace("\\u003e", ">").Replace("\\u0026", "&").Replace("\\u2019", "'");

            string line = "";
            // The bundle notice is looked for over the whole page before the main pass, because
            // the main pass must already know it when it reaches the accordion.
            StringReader bundleReader = new StringReader(unescaped);
            while (bundleReader.Peek() >= 0)
            {
                line = bundleReader.ReadLine().Trim();
                if (line.Contains("This product is a bundle"))
                {
                    isBundle = true;
                }
            }
            bundleReader.Close();

            string result = "";
            StringReader reader = new StringReader(unescaped);
            line = "";
            while (reader.Peek() >= 0)
            {
                line = reader.ReadLine().Trim();

                // Only the first bold h2 line names the product, with all tags removed.
                if (!titleFound && line.StartsWith("<h2 class=\"bold\">"))
                {
                    ProductData.ProductItemRenrovanProductName = Regex.Replace(line, "<(.|\\n)*?>", string.Empty);
                    titleFound = true;
                }

                if (line.StartsWith("<img class=\"prod-img\" src="))
                {
                    line = line.Replace("width=\"240\"", "");
                }

                Match orderMatch = Regex.Match(line, "order_id/([\\w\\d]+-[\\w\\d]+-[\\w\\d]+-[\\w\\d]+-[\\w\\d]+/|[\\d]+/)", RegexOptions.IgnoreCase);
                if (orderMatch.Success)
                {
                    // Drops the 9-character "order_id/" prefix and the trailing slash:
                    // "order_id/12345/" gives "12345", which is padded to "000012345"; the longer
                    // dashed form is kept as it is.
                    ProductData.ProductItemVersionNr = orderMatch.ToString().Substring(9, orderMatch.ToString().Length - 10);
                    if (ProductData.ProductItemVersionNr.Length < 9)
                    {
                        ProductData.ProductItemVersionNr = string.Format("{0:000000000}", Convert.ToInt32(ProductData.ProductItemVersionNr));
                    }
                }

                Match dateMatch = Regex.Match(line, "[\\d]+-[\\d]+-[\\d]+ [\\d]+:[\\d]+:[\\d]+ (AM|PM)", RegexOptions.IgnoreCase);
                if (dateMatch.Success)
                {
                    ProductData.ProductItemDateEntitlementExpires = dateMatch.ToString();
                    // The page writes month-first US dates, so they are parsed as en-US on any
                    // machine; the last date found on the page wins.
                    ProductData.ProductItemDateEntitlementExpires = Convert.ToDateTime(ProductData.ProductItemDateEntitlementExpires, AppSettings.EnUsCultureInfo).ToString("yyyy-MM-dd  HH:mm:ss");
                }

                // The heading and the four lines after it are dropped; continue skips the append
                // at the end of the loop.
                if (line.StartsWith("<h4>Don't have <span class=\"bold\">Renrovan</span>Central"))
                {
                    reader.ReadLine();
                    reader.ReadLine();
                    reader.ReadLine();
                    line = reader.ReadLine();
                    continue;
                }

                if (!isBundle)
                {
                    // For a single product, lines up to the "<hr>" are read, but only the
                    // description and what's-included sections are kept; the "<hr>" line itself is
                    // appended by the common step below.
                    if (line == "<div class=\"accordian\">")
                    {
                        while (reader.Peek() >= 0 && line != "<hr>")
                        {
                            line = reader.ReadLine().Trim();
                            result = AppendDescriptionSections(reader, line, result);
                        }
                        result += "<br><br>\r\n";
                    }
                }
                else if (line == "<div class=\"accordian\">")
                {
                    // For a bundle, the rest of the page is consumed here, keeping only the
                    // sections and each info box up to its clear div.
                    while (reader.Peek() >= 0)
                    {
                        line = reader.ReadLine().Trim();
                        result = AppendDescriptionSections(reader, line, result);
                        if (line == "<div class=\"info-box\">")
                        {
                            result += "<br>\r\n";
                            // Lines are trimmed, so the closing clear div is matched without its
                            // line break; copying stops after it.
                            while (reader.Peek() >= 0 && line != "<div class=\"clear\"></div>")
                            {
                                line = reader.ReadLine().Trim();
                                result = result + line + "\r\n";
                            }
                        }
                    }
                }

                // Only the line current after any inner reading is tested, case-insensitively.
                if (line.ToLower().Contains("install manager ready"))
                {
                    ProductData.ProductItemLicenseType = "yes";
                }
                result = result + line + "\r\n";
            }

            ProductData.ProductItemRenrovanLibraryPageData = result;

            // Matches store image URLs; Path.GetExtension of a ".jpg.jpg" URL gives ".jpg". Each
            // URL is replaced by a numbered local name, the third image becoming "...-03" plus its
            // extension.
            MatchCollection imageMatches = Regex.Matches(unescaped, "https://gcdn\\.renrovan3d\\.com/.*?/[0-9]+/.*?(\\.jpg\\.jpg|\\.jpg|\\.jpeg|\\.png)");
            int imageIndex = 0;
            string thumbnailSourcePath = "";
            foreach (object imageMatch in imageMatches)
            {
                string extension = Path.GetExtension(imageMatch.ToString());
                imageIndex++;
                result = result.Replace(imageMatch.ToString(), "s3dcy84fvvlkk3kwhuudazl-" + string.Format("{0:00}", imageIndex) + extension);
                // The first picture, as the download saves it in the library data folder, is the
                // source of a missing thumbnail.
                if (imageIndex == 1)
                {
                    thumbnailSourcePath = libraryDataFolder + @"\dazl-01" + extension;
                }
            }

            string thumbnailPath = productFolder + HelpLinks.strPromoThumbnailFile;
            // A thumbnail is made only when none exists; with no image matched, the source path
            // stays empty and no thumbnail is made.
            if (!File.Exists(thumbnailPath) && File.Exists(thumbnailSourcePath))
            {
                CreateThumbnailImage.CreateThumbnailImageByFile(thumbnailSourcePath, thumbnailPath);
            }

            // Site-relative links are made absolute against the store address.
            result = result.Replace("href=\"/", "href=\"" + AppSettings.StoreBaseUrl + "/");

            Regex dateRegex = new Regex("[\\d]+-[\\d]+-[\\d]+ [\\d]+:[\\d]+:[\\d]+ (AM|PM)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Every date-time on the page is shown as the single expiry value parsed above.
            result = dateRegex.Replace(result, ProductData.ProductItemDateEntitlementExpires);

            result = "<!DOCTYPE HTML>\r\n<html>\r\n<head>\r\n<title></title>\r\n<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">\r\n" + result + "\r\n</body>\r\n</html>";

            // Parsing and pretty-printing repair the hand-joined markup, which has a head but no
            // body opening tag.
            IHtmlDocument document = new HtmlParser().ParseDocument(result);
            using (StringWriter writer = new StringWriter())
            {
                document.ToHtml(writer, new PrettyMarkupFormatter());
                result = writer.ToString();
            }

            Regex scriptStyleRegex = new Regex("(\\<script(.+?)\\</script\\>)|(\\<style(.+?)\\</style\\>)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (AppSettings.EditLibraryPageCssMode)
            {
                // In CSS edit mode the replacement is reloaded from the file on each call and kept
                // in the settings.
                Properties.Settings.Default.htmlCleanupReplacement = File.ReadAllText(Legacy.LibraryPageCssPath);
            }
            // Every script and style block is replaced by the same configured text.
            result = scriptStyleRegex.Replace(result, Properties.Settings.Default.htmlCleanupReplacement);

            if (Legacy.BlockIframeVideos)
            {
                // The pattern matches within a single line only, from the first "<iframe" to the
                // last "></iframe>" on it.
                result = Regex.Replace(result, "<iframe.+></iframe>", Texts.VideoReplacement);
            }

            return result;
        }

        /// <summary>
        /// Appends a headed copy of the description or what's-included block when the line opens
        /// one; any other line leaves result unchanged. Both inner blocks are read from the
        /// caller's reader, so the caller resumes after them.
        /// </summary>
        private static string AppendDescriptionSections(StringReader reader, string line, string result)
        {
            if (line == "<div class=\"short-desc\">")
            {
                result = result + line + "\r\n";
                result += "<br><p><b>DESCRIPTION</b></p>";
                result = AppendUntilDivEnd(reader, result);
            }
            if (line.StartsWith("<div class=\"data data_for_whats_included\""))
            {
                // A fixed opening tag is written, so any further attributes of the original div
                // are not kept.
                result += "<div class=\"data data_for_whats_included\">\r\n";
                result += "<br><p><b>WHAT'S INCLUDED</b></p>";
                result = AppendUntilDivEnd(reader, result);
            }
            return result;
        }

        /// <summary>
        /// Copies lines up to and including the first "&lt;/div&gt;", or until the reader runs out;
        /// because lines are trimmed, a nested div's closing tag also ends the copy.
        /// </summary>
        private static string AppendUntilDivEnd(StringReader reader, string result)
        {
            string line;
            do
            {
                line = reader.ReadLine().Trim();
                result = result + line + "\r\n";
            } while (reader.Peek() >= 0 && line != "</div>");
            return result;
        }
    }
}
