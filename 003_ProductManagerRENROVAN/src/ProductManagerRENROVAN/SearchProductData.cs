/*
 * Searches every product in the legacy table for a phrase and appends the ids of matching,
 * non-bundle products to a results file. For each product with an encrypted page file, the text is
 * decrypted, unescaped, wrapped in an HTML shell, then parsed and pretty-printed with AngleSharp
 * before matching. Each match adds "id," to the file, so results from repeated calls pile up in
 * it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using AngleSharp;
using AngleSharp.Html.Dom;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Data.Sqlite;
using AngleSharp.Html;

namespace ProductManagerRENROVAN
{
	class SearchProductData
	{
		public static void searchKeyWord(string searchPhrase)
		{
			for (int i = 0; i < Legacy.ProductTable.Length; i++)
			{
				// Column 0 of each row is taken as the product id.
				string productId = Legacy.ProductTable[i][0];
				if (File.Exists(AppSettings.ProductDataFolder + "\\" + productId + "\\ld\\ld.onc"))
				{
					string s = File.ReadAllText(AppSettings.ProductDataFolder + "\\" + productId + "\\ld\\ld.onc");

					// The salt is the product id plus the SKU suffix, so each product decrypts
					// with its own value.
					string salt = productId + Properties.Settings.Default.dbUseEncryptionSkuSuffix;
					string decryptString = CleanHistoryFiles.EncryptAesString.AesDecryptString(s, Properties.Settings.Default.dbUseEncryptionUserVariableInput, salt);
					// Turns literal escape sequences into real characters, but drops "\t" instead
					// of turning it into a tab.
					decryptString = decryptString.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "").Replace("\\/", "/").Replace("\\\"", "\"")
						   .Replace("\\u003c", "<").Replace("\\u003e", ">").Replace("\\u0026", "&").Replace("\\u2019", "'");
					// The shell closes body and html but opens no body, so the parser infers where
					// the body starts.
					decryptString = "<!DOCTYPE HTML>\r\n<html>\r\n<head>\r\n<title></title>\r\n<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">\r\n" + decryptString + "\r\n</body>\r\n</html>";
					var parser = new HtmlParser();
					var document = parser.ParseDocument(decryptString);

					using (var writer = new StringWriter()) //string write
					{
						// Pretty-printing turns the page into AngleSharp's own markup, so the
						// regexes and Contains below see that form, not the stored text.
						document.ToHtml(writer, new PrettyMarkupFormatter());
						decryptString = writer.ToString();
					}

					string product_wiki = "";

					// The lazy match stops at the first "</div>", so a nested div cuts the snippet
					// short.
					var matchTop = Regex.Match(decryptString, "(<div class=\"short-desc\"(.+?)</div>)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
					if (matchTop.Success)
					{
						product_wiki = matchTop.ToString();
					}
					Regex c1DivRegex = new Regex("<div class=\"c1\"(.*?)/div>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
					product_wiki = c1DivRegex.Replace(product_wiki, "");

					var matchBottom = Regex.Match(decryptString, "<div class=\"data data_for_whats_included\"(.+?)/div>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
					if (matchBottom.Success)
					{
						product_wiki = product_wiki + "\r\n" + matchBottom.ToString();
					}

					// Appended only when the page holds the phrase and lacks the bundle caption;
					// Contains is ordinal and case-sensitive, and it tests the reformatted markup,
					// not the visible text.
					if (decryptString.Contains(searchPhrase) && !decryptString.Contains("<h3 class=\"table-caption\">This product is a bundle"))
					{
						saveFoundProductWithTextKey(productId + ",");
					}
					// Strips tags, then collapses each run of whitespace into one space.
					product_wiki = Regex.Replace(product_wiki, "<(.|\\n)*?>", string.Empty);
					product_wiki = Regex.Replace(product_wiki, @"\s+", " ");
				}
			}
		}

		static void saveFoundProductWithTextKey(string productIdText)
		{
			// File.AppendText creates search.txt if it is missing, but the misc folder must
			// already exist.
			using (StreamWriter sw = File.AppendText(AppSettings.ApplicationPath + "\\misc\\search.txt"))
			{
				sw.Write(productIdText);
			}
		}
	}
}
