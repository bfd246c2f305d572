using System;
using System.Net;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Asks the store whether a product page still exists (FormManageProductData, before saved
    /// product page data is deleted).
    /// </summary>
    static class CheckIfProductPageIsAvailableOnline
    {
        /// <summary>
        /// "OK" when the page answers, "no online data" when the store has no such page (404),
        /// else the error text of the request.
        /// </summary>
        public static string GetPageStatus(string pageUrl)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(pageUrl);
                using (httpWebRequest.GetResponse())
                {
                    return "OK";
                }
            }
            catch (WebException ex)
            {
                if (ex.Response is HttpWebResponse response && response.StatusCode == HttpStatusCode.NotFound)
                {
                    return "no online data";
                }
                return ex.Message;
            }
        }
    }
}
