using System.IO;
using System.Net;
using System.Text;
using AngleSharp.Html.Parser;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Test buttons of the main window (FormMain.ToolsAndOptions.cs): fetch a store page with the session cookies,
    /// save it, and list the links of the saved page as a table.
    /// </summary>
    class WebScraping
    {
        // The page saved by DownloadPage and read by ScrapeWebsite, and the table written from it.
        private const string PageFile = "page.html";
        private const string TableFile = "page.csv";

        public static string GetPageContent(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = Legacy.SessionCookieContainer;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        public static void DownloadPage(string url, string fileName)
        {
            File.WriteAllText(AppSettings.ApplicationPath + "\\" + fileName, GetPageContent(url));
        }

        // Writes one line "text","address" for each link of the saved page.
        public static void ScrapeWebsite()
        {
            var document = new HtmlParser().ParseDocument(File.ReadAllText(AppSettings.ApplicationPath + "\\" + PageFile));
            StringBuilder table = new StringBuilder();
            foreach (var link in document.QuerySelectorAll("a"))
            {
                table.AppendLine("\"" + link.TextContent.Trim() + "\",\"" + link.GetAttribute("href") + "\"");
            }
            File.WriteAllText(AppSettings.ApplicationPath + "\\" + TableFile, table.ToString());
        }
    }
}
