/*
 * Counts a browser page as logged in only when its body HTML contains the dashboard div, matched
 * case-insensitively; a null document or empty body gives false.
 */
using System;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    internal static class NaviState
    {
        internal static bool IsLoggedIn(HtmlDocument loadedDocument)
        {
            if (loadedDocument == null) return false;

            if (loadedDocument.Body == null || string.IsNullOrEmpty(loadedDocument.Body.InnerHtml)) return false;

            if (loadedDocument.Body.InnerHtml.IndexOf("<div class=\"dashboard\">", StringComparison.OrdinalIgnoreCase) >= 0)
                return true;

            return false;
        }
    }
}
