using System;
using System.Net;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Tells whether the server of a URL answers.
    /// </summary>
    public static class CheckIfUrlIsAccessible
    {
        /// <summary>
        /// True when the server sends any HTTP answer for the URL; false when it cannot be reached.
        /// </summary>
        public static bool IsReachableUri(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "HEAD";
            request.Timeout = 10000;
            try
            {
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                return ex.Response != null;
            }
        }
    }
}
