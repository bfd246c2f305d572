using System.IO;
using System.Net;

namespace ProductManagerRENROVAN
{
    class GetRenrovanReadMePage
    {
        /// <summary>
        /// Downloads the read-me PDF into the item's PDF folder. Returns "OK" or an error text; on
        /// a 404 it also writes a marker file named "nr".
        /// </summary>
        public static string GetRenrovanReadMePage_GetPdf(string sku, string multi)
        {
            //
            // create the folder holding the PDF files
            //

            string readMeFolder = AppSettings.ProductDataFolder + @"\" + sku + @"\" + AppSettings.ReadMePdfFolder;

            if (Directory.Exists(readMeFolder) == false)  // Check if directory exists - No -> create it including subdirectories //  path is Local directory to search
            {
                System.IO.Directory.CreateDirectory(readMeFolder);
            }

            // The remote read-me address uses the number without leading zeros, while local paths
            // keep it as given.
            string skuWithoutLeadingZeros = sku.TrimStart(new char[] { '0' });
            WebClient webClient = new WebClient();

            try
            {
                webClient.DownloadFile(Settings.DocsUrl + skuWithoutLeadingZeros + "/start?do=export_pdf",
readMeFolder + @"\" + sku + ".pdf");

            }
            catch(WebException exception)
            {
                // Cuts the fixed-length prefix and trailing character off the exception message to
                // leave the status text. A 404 is told by the response's status code, whatever the
                // wording of the message.
                string errorStatus = exception.Message.Length >= 38 ? exception.Message.Substring(37, exception.Message.Length - 38) : exception.Message;
                if((exception.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
                {
                    File.WriteAllText(readMeFolder + HelpLinks.strReadMeNoPdfFile, "404 - page not found");
                }
                return errorStatus;
            }

            return HelpLinks.strPdfReadMeFound;
        }
    }
}
