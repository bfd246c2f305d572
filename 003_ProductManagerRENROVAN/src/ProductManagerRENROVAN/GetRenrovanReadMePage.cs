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

            string path_da_sku_folder = AppSettings.ProductDataFolder + @"\" + sku + @"\" + AppSettings.ReadMePdfFolder;

            if (Directory.Exists(path_da_sku_folder) == false)  // Check if directory exists - No -> create it including subdirectories //  path is Local directory to search
            {
                System.IO.Directory.CreateDirectory(path_da_sku_folder);
            }

            // The remote read-me address uses the number without leading zeros, while local paths
            // keep it as given.
            string sSKU2 = sku.TrimStart(new char[] { '0' });
            WebClient webClient = new WebClient();

            try
            {
                webClient.DownloadFile(Settings.DocsUrl + sSKU2 + "/start?do=export_pdf",
path_da_sku_folder + @"\" + sku + ".pdf");

            }
            catch(WebException exception)
            {
                // Cuts the fixed-length prefix and trailing character off the exception message to
                // leave the status text. A 404 is told by the response's status code, whatever the
                // wording of the message.
                string errorStatus = exception.Message.Length >= 38 ? exception.Message.Substring(37, exception.Message.Length - 38) : exception.Message;
                if((exception.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
                {
                    File.WriteAllText((path_da_sku_folder) + @"\nr", "404 - page not found");
                }
                return errorStatus;
            }

            return "OK";
        }
    }
}
