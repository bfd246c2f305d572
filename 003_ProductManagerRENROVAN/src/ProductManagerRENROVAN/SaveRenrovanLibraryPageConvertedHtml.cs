/*
 * Turns an escaped XMLHttpRequest response into a standalone HTML product page and fills static
 * ProductData fields along the way. The text is first unescaped. One pass then only detects
 * whether the product is a bundle. A second pass extracts the title, order id and date, and copies
 * selected sections. The copied markup then has its thumbnail URLs swapped for numbered local file
 * names, its relative links made absolute and its dates rewritten. Finally it is wrapped in a
 * document skeleton, reformatted by AngleSharp, and has each script and style block replaced with
 * a configured text.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using AngleSharp;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;


namespace ProductManagerRENROVAN
{
    class SaveRenrovanLibraryPageConvertedHtml
    {
        public static string ConvertXMLHttpRequestPageSourceToHTMLPageSource(string pageSource, string sku)
        {
            bool titleFound = false;
            bool foundBundle = false;

            string pageSource2 = pageSource.Replace("\\r", "\r");
            pageSource2 = pageSource2.Replace("\\n", "\n");
            pageSource2 = pageSource2.Replace("\\t", "");
            pageSource2 = pageSource2.Replace("\\/", "/");
            pageSource2 = pageSource2.Replace("\\\"", "\"");

            pageSource2 = pageSource2.Replace("\\u003c", "<");
            pageSource2 = pageSource2.Replace("\\u003e", ">");
            pageSource2 = pageSource2.Replace("\\u0026", "&");
            pageSource2 = pageSource2.Replace("\\u2019", "'");


            string line = "";
            // Check whether the product is a bundle
            StringReader stringReader1 = new StringReader(pageSource2);
            // The whole text is scanned before extraction starts, because the bundle flag decides
            // how every accordion block is copied, including blocks that appear before the bundle
            // marker.
            while (stringReader1.Peek() >= 0)
            {
                line = stringReader1.ReadLine();
                line = line.Trim();
                
                if (line.Contains("This product is a bundle"))
                {
                    foundBundle = true;
                }
            }

            stringReader1.Close();




            string htmlPageSource = "";
            StringReader stringReader2 = new StringReader(pageSource2);
            line = "";
            
            while (stringReader2.Peek() >= 0)
            {
                line = stringReader2.ReadLine();

                line = line.Trim();

                // Remove html tags from found title
                if ((!titleFound) && (line.StartsWith("<h2 class=\"bold\">")))
                {
                    // Only the first matching heading is used; the lazy tag pattern strips every
                    // tag on the line, so <h2 class="bold">A <b>B</b></h2> yields "A B".
                    ProductData.ProductItemRenrovanProductName = Regex.Replace(line, "<(.|\\n)*?>", string.Empty);
                    titleFound = true;
                }


                // Remove fixed width from product images
                if (line.StartsWith("<img class=\"prod-img\" src="))
                {
                    line = line.Replace("width=\"240\"", "");
                }


                // Get Order ID
                
                Match match0 = Regex.Match(line, @"order_id/([\w\d]+-[\w\d]+-[\w\d]+-[\w\d]+-[\w\d]+/|[\d]+/)", RegexOptions.IgnoreCase);
                // The match is "order_id/" (9 characters) plus the id plus a trailing slash, which
                // Substring(9, Length - 10) removes; "order_id/12345/" gives "12345", padded to
                // "000012345". The five-group form is at least 9 characters, so only short
                // all-digit ids reach Convert.ToInt32.
                if (match0.Success)
                {
                    ProductData.ProductItemVersionNr = match0.ToString();
                    ProductData.ProductItemVersionNr = ProductData.ProductItemVersionNr.Substring(9, ProductData.ProductItemVersionNr.Length - 10);

                    if (ProductData.ProductItemVersionNr.Length < 9)
                    {
                        ProductData.ProductItemVersionNr = String.Format("{0:000000000}", Convert.ToInt32(ProductData.ProductItemVersionNr));
                    }

                    // Get Purchase date

                    Match match1 = Regex.Match(line, @"[\d]+-[\d]+-[\d]+ [\d]+:[\d]+:[\d]+ (AM|PM)", RegexOptions.IgnoreCase);
                    // The date is only looked for on the same line as the order id. When it is
                    // found, it is reparsed with en-US rules and stored as year-month-day, two
                    // spaces, then 24-hour time. When it is not found, the previous ProductData
                    // value stays.
                    if (match1.Success)
                    {
                        ProductData.ProductItemDateEntitlementExpires = match1.ToString();
                        ProductData.ProductItemDateEntitlementExpires = Convert.ToDateTime(ProductData.ProductItemDateEntitlementExpires, AppSettings.EnUsCultureInfo).ToString("yyyy-MM-dd  HH:mm:ss"); 
                    }
                }


                

                // ==================================


                if (line.StartsWith("<h4>Don't have <span class=\"bold\">Renrovan</span>Central"))
                {
                    stringReader2.ReadLine();
                    stringReader2.ReadLine();
                    stringReader2.ReadLine();

                    line = stringReader2.ReadLine();
                    
                }
                else
                {

                    // For products which are not bundles - Only grab portions we want
                    if (!foundBundle)
                    {
                        
                        // ==================================
                        if (line == "<div class=\"accordian\">")
                        {
                            // Non-bundle pages copy only the description and what's-included
                            // blocks, with bold headings inserted, and stop at the first line that
                            // is exactly <hr>. That <hr> line is then appended below.
                            while (stringReader2.Peek() >= 0 && line != "<hr>")
                            {
                                line = stringReader2.ReadLine();
                                line = line.Trim();

                                if (line == "<div class=\"short-desc\">")
                                {
                                    htmlPageSource = htmlPageSource + line + "\r\n";
                                    htmlPageSource = htmlPageSource + "<br><p><b>DESCRIPTION</b></p>";

                                    // Copies lines up to and including the first line that is
                                    // exactly </div>.
                                    do
                                    {
                                        line = stringReader2.ReadLine();
                                        line = line.Trim();

                                        htmlPageSource = htmlPageSource + line + "\r\n";
                                    } while (stringReader2.Peek() >= 0 && line != "</div>");
                                }

                                if (line.StartsWith("<div class=\"data data_for_whats_included\""))
                                {
                                    // The opening tag is rewritten to carry only its class,
                                    // whatever other attributes it had.
                                    htmlPageSource = htmlPageSource + "<div class=\"data data_for_whats_included\">" + "\r\n";
                                    htmlPageSource = htmlPageSource + "<br><p><b>WHAT'S INCLUDED</b></p>";

                                    do
                                    {
                                        line = stringReader2.ReadLine();
                                        line = line.Trim();

                                        htmlPageSource = htmlPageSource + line + "\r\n";
                                    } while (stringReader2.Peek() >= 0 && line != "</div>");
                                }
                            }

                            htmlPageSource = htmlPageSource + "<br><br>\r\n";
                        }


                        // ==================================          
                    }
                    else
                    {
                        // Bundles
                        if (line == "<div class=\"accordian\">")
                        {

                            // Without an <hr> stop, a bundle page consumes the rest of the input
                            // here, so nothing after the accordion reaches the outer loop.
                            while (stringReader2.Peek() >= 0)
                            {
                                line = stringReader2.ReadLine();
                                line = line.Trim();

      
                                
                                if (line == "<div class=\"short-desc\">")
                                {
                                    htmlPageSource = htmlPageSource + line + "\r\n";
                                    htmlPageSource = htmlPageSource + "<br><p><b>DESCRIPTION</b></p>";

                                    do
                                    {
                                        line = stringReader2.ReadLine();
                                        line = line.Trim();

                                        htmlPageSource = htmlPageSource + line + "\r\n";
                                    } while (stringReader2.Peek() >= 0 && line != "</div>");
                                }

                                if (line.StartsWith("<div class=\"data data_for_whats_included\""))
                                {
                                    htmlPageSource = htmlPageSource + "<div class=\"data data_for_whats_included\">" + "\r\n";
                                    htmlPageSource = htmlPageSource + "<br><p><b>WHAT'S INCLUDED</b></p>";

                                    do
                                    {
                                        line = stringReader2.ReadLine();
                                        line = line.Trim();

                                        htmlPageSource = htmlPageSource + line + "\r\n";
                                    } while (stringReader2.Peek() >= 0 && line != "</div>");
                                }

                                // Info boxes appear only in bundle output and are copied through
                                // the line that is exactly <div class="clear"></div>, inclusive.
                                if (line == "<div class=\"info-box\">")
                                {
                                    htmlPageSource = htmlPageSource + "<br>\r\n"; 
                                    while (stringReader2.Peek() >= 0 && line != "<div class=\"clear\"></div>")
                                    {
                                        line = stringReader2.ReadLine();
                                        line = line.Trim();

                                        htmlPageSource = htmlPageSource + line + "\r\n";
                                    }
                                }


                            }


                        }
                        // ==================================          
                    }



                    // Find installManagerSupported
                    if (line.ToLower().Contains("install manager ready"))
                    {
                        ProductData.ProductItemLicenseType = "yes";
                    }


                    // The accordion opener itself is never appended, because line was overwritten
                    // by the inner loops; only the last line they read is added.
                    htmlPageSource = htmlPageSource + line + "\r\n";
                }

            }


            string temp001 = "";


            // Get Product thumbnails
            MatchCollection thumbnailLinkMatches = Regex.Matches(pageSource2, @"https://gcdn\.renrovan3d\.com/.*?/[0-9]+/.*?(\.jpg\.jpg|\.jpg|\.jpeg|\.png)");

            int count0 = 0;



            foreach (Match nextMatch in thumbnailLinkMatches)
            {
                count0++;
                string tempThumbnailExtension = Path.GetExtension(nextMatch.ToString());
                temp001 = "s3dcy84fvvlkk3kwhuudazl-" + string.Format("{0:00}", count0) + tempThumbnailExtension;

                // Replace Renrovan url with the saved picture name behind the prefix that the viewer points at the ld folder
                htmlPageSource = htmlPageSource.Replace(nextMatch.ToString(), temp001);
            }




            // Make relative links absolute
            htmlPageSource = htmlPageSource.Replace(@"href=""/", @"href=""https://www.renrovan3d.com/");


            // Replace Dates
            Regex regexD = new Regex(@"[\d]+-[\d]+-[\d]+ [\d]+:[\d]+:[\d]+ (AM|PM)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Every date-time string in the output becomes the single reformatted value, even when
            // none was found on the order line.
            htmlPageSource = regexD.Replace(htmlPageSource, ProductData.ProductItemDateEntitlementExpires);

            // Build and clean html markup in AngleSharp for later use
            htmlPageSource = "<!DOCTYPE HTML>\r\n<html>\r\n<head>\r\n<title></title>\r\n<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">\r\n" + htmlPageSource + "\r\n</body>\r\n</html>";

            var parser = new HtmlParser();
            IHtmlDocument angleSharpDocument = parser.ParseDocument(htmlPageSource);

            using (var sw = new StringWriter())
            {

                // The parsed document is written back as indented markup, so the line breaks the
                // script/style pattern sees come from the formatter and not from the source.
                angleSharpDocument.ToHtml(sw, new AngleSharp.Html.PrettyMarkupFormatter());

                htmlPageSource = sw.ToString();
            }




            // Remove remaining style and script elements
            Regex regex1 = new Regex(@"(\<script(.+?)\</script\>)|(\<style(.+?)\</style\>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);

            if (AppSettings.EditLibraryPageCssMode)
            {
                // In edit mode the replacement is reloaded from the file on every call; here it is
                // only assigned in memory.
                Properties.Settings.Default.htmlCleanupReplacement = File.ReadAllText(Legacy.LibraryPageCssPath);
            }





            // Add style
            htmlPageSource = regex1.Replace(htmlPageSource, Properties.Settings.Default.htmlCleanupReplacement);


            return htmlPageSource;
        }
    }

   
}
