/*
 * Lists the products held in Legacy.ProductUrlList with their SKU, a URL and a product page
 * status, and builds a text list from the checked rows for the clipboard. When the form is shown,
 * it either fills the list at once with SKU based URLs, or first checks that the store base URL
 * can be reached and then fetches every product page in parallel. Each fetch yields a row of four
 * quoted fields, and those rows are kept in pageStatusRows. The output text is rebuilt whenever a
 * check mark, the delimiter or a field option changes, and selecting a row loads its thumbnail.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
	public partial class FormProductUrlManager : Form
	{
		/// <summary>
		/// Set once by the constructor; when false, no product page is fetched and the list is
		/// filled in offline mode.
		/// </summary>
		bool checkProductPagesOnStart;
		/// <summary>
		/// Rows from the last completed page check, in ProductUrlList order, each shaped as
		/// "name","sku","url","status"; the URL radio buttons look SKUs up in these rows.
		/// </summary>
		string[] pageStatusRows;
		bool internetAccess;
		/// <summary>
		/// The output text last built from the checked rows; the Copy button sends this string to
		/// the clipboard.
		/// </summary>
		string urlListStr;
		/// <summary>
		/// While true, ItemChecked events raised by adding rows do not rebuild the output, so a
		/// fill does not rebuild the text once per row.
		/// </summary>
		bool listViewItemAdded;
		/// <summary>
		/// Restored into the delimiter box each time the form is shown, so a reload keeps the
		/// delimiter typed before it.
		/// </summary>
		string textBoxDelimiter_LastValue = " - ";

		public FormProductUrlManager(bool CheckProductPagesOnStart)
		{
			InitializeComponent();

			checkProductPagesOnStart = CheckProductPagesOnStart;
		}

		private void FormProductUrlManager_Shown(object sender, EventArgs e)
		{
			textBoxDelimiter.Text = textBoxDelimiter_LastValue;

			if (!checkProductPagesOnStart)
			{
				offlineMode();
				return;
			}

			// Only the store base URL is probed; after that, each product page is fetched
			// separately.
			internetAccess = CheckIfUrlIsAccessible.IsReachableUri(AppSettings.StoreBaseUrl);

			if (!internetAccess)
			{
				offlineMode();
				return;
			}

			radioButtonCanonicalUrl.Checked = true;
			radioButtonCanonicalUrl.Enabled = true;
			// The returned task is not awaited, so Shown ends once the checks start; the list is
			// filled later, when all of them finish.
			addProductPageStatusUrlList();
		}

		/// <summary>
		/// Fills the list from ProductUrlList without any fetch, so every URL is the SKU based form
		/// and the status shows only why it is unknown.
		/// </summary>
		private void offlineMode()
		{
			radioButtonSkuBasedUrl.Enabled = false;
			radioButtonCanonicalUrl.Enabled = false;
			// The radio buttons are disabled first, so this change returns early in the radio
			// handler.
			radioButtonSkuBasedUrl.Checked = true;

			if (checkProductPagesOnStart)
				MessageBox.Show("Could not access renrovan3d.com, so Product Page status for selected products can not be determined and URLs can only be shown in SKU based format.", FormMain.ApplicationTitle);
			else
				MessageBox.Show("Offline mode selected - Product Page status for selected products can not be determined so URLs will only be shown in SKU based format.", FormMain.ApplicationTitle);

			listViewProductUrls.Items.Clear();
			foreach (string s in Legacy.ProductUrlList)
			{
				// An entry such as "Chair","0123" splits on the quote-comma-quote separator into
				// "Chair and 0123", and the two Substring calls then remove the remaining outer
				// quotes.
				string[] col = s.Split(new string[] { "\",\"" }, StringSplitOptions.None);
				string product = col[0].Substring(1, col[0].Length - 1); // begins with "\"" so strip first char "\""
				string sku = col[1].Substring(0, col[1].Length - 1); // ends with "\"" so strip last char "\""
				string url = AppStrings.ProductUrlPrefix + sku;
				string productPageStatus;

				if (checkProductPagesOnStart)
					productPageStatus = "Not accessible";
				else
					productPageStatus = "?";

				addToListViewProductUrl(product, sku, url, productPageStatus);
			}

			richTextBoxShowOutput_Load();
		}

		/// <summary>
		/// Add Product Page Status to each product and columns to list
		/// </summary>
		private async Task addProductPageStatusUrlList()
		{
			radioButtonSkuBasedUrl.Enabled = false;
			radioButtonCanonicalUrl.Enabled = false;

			listViewProductUrls.Items.Clear();
			// Check boxes are hidden while the blank row and the message row act as a placeholder.
			listViewProductUrls.CheckBoxes = false;
			listViewProductUrls.Items.Add("");
			listViewProductUrls.Items.Add("Checking Product Page status...");

			var pageStatusTasks = new List<Task<string>>();

			foreach (string product in Legacy.ProductUrlList)
			{
				// One request runs per product, all in parallel. A page that cannot be fetched
				// (for example a missing one) gives an "Inactive" row.
				pageStatusTasks.Add(Task.Run(() => getProductPageStatus(product)));
			}

			// The results keep the input order, so pageStatusRows matches ProductUrlList index
			// for index. A check that fails other than by a page error leaves the status unknown,
			// so the list falls back to SKU based URLs, as without internet access.
			string[] pageStatusResults;
			try
			{
				pageStatusResults = await Task.WhenAll(pageStatusTasks);
			}
			catch (Exception)
			{
				// Check boxes are shown again before offlineMode clears the placeholder and adds
				// real rows.
				listViewProductUrls.CheckBoxes = true;
				offlineMode();
				return;
			}
			pageStatusRows = pageStatusResults;

			listViewProductUrls.Items.Clear();
			listViewProductUrls.CheckBoxes = true;

			fillListViewProductUrls(pageStatusRows);
		}

		/// <summary>
		/// Runs on a worker thread and returns one row of four quoted fields; it only reads its
		/// argument and constants, not any control.
		/// </summary>
		private string getProductPageStatus(string product)
		{
			string[] col = product.Split(new string[] { "\",\"" }, StringSplitOptions.None);
			string productName = col[0].Substring(1, col[0].Length - 1);
			string productSku = col[1].Substring(0, col[1].Length - 1);
			string url = AppStrings.ProductUrlPrefix + productSku;

			WebClient client = new WebClient();

			// dowload html content from url
			string data;
			try
			{
				data = client.DownloadString(url);
			}
			catch (WebException)
			{
				return "\"" + productName + "\",\"" + productSku + "\",\"N/A\",\"Inactive\"";
			}
			string canonicalUrl = "";
			using (StringReader reader = new StringReader(data))
			{
				while (reader.Peek() >= 0)
				{
					string line = reader.ReadLine().Trim();

					// Leading zeros are trimmed because the page is matched on its JSON sku value;
					// for SKU 0123 the line must contain "sku": "123".
					if (line.Contains("\"sku\": \"" + productSku.TrimStart(new char[] { '0' }) + "\"")) // product page found, page is live
					{
						bool foundCanonicalUrl = false;

						// After a live match, lines are read until a canonical link is found. If
						// the page has none, reading stops at the end and the URL stays empty.
						while (!foundCanonicalUrl && reader.Peek() >= 0)
						{
							line = reader.ReadLine().Trim();
							if (line.StartsWith("<link rel=\"canonical\""))
							{
								Match match = System.Text.RegularExpressions.Regex.Match(line, @"href=""https://www.renrovan3d.com/.+""", RegexOptions.IgnoreCase);
								if (match.Success)
								{
									// The match text begins with href=" (6 characters) and ends
									// with a quote, so for href="abc" (length 10), Substring(6, 3)
									// gives abc.
									canonicalUrl = match.ToString().Substring(6, match.ToString().Length - 7);
									foundCanonicalUrl = true;
								}
							}
						}
						return "\"" + productName + "\",\"" + productSku + "\",\"" + canonicalUrl + "\",\"Active\"";
					}
				}
			}
			// The page loaded, but no line matched the SKU, so the product counts as inactive.
			return "\"" + productName + "\",\"" + productSku + "\",\"N/A\",\"Inactive\"";
		}

		// Take entire list and add it with its Product Page Status to the list view
		private void fillListViewProductUrls(string[] rows)
		{
			foreach (string s in rows)
			{
				string[] col = s.Split(new string[] { "\",\"" }, StringSplitOptions.None);
				string productName = col[0].Substring(1, col[0].Length - 1); // begins with "\"" so strip first char "\""
				// The SKU is a middle field, so it has no quotes to strip; only the first and last
				// fields carry them.
				string sku = col[1];
				string url;
				// An inactive row holds N/A as its URL, so with the canonical option it shows N/A
				// instead of a link.
				if (radioButtonCanonicalUrl.Checked)
					url = col[2];
				else
					url = AppStrings.ProductUrlPrefix + sku; // url with sku last
				string productPageStatus = col[3].Substring(0, col[3].Length - 1); // ends with "\"" so strip last char "\""
				addToListViewProductUrl(productName, sku, url, productPageStatus);
			}
			if (listViewProductUrls.Items.Count > 0)
				listViewProductUrls.Items[0].Selected = true;
			radioButtonSkuBasedUrl.Enabled = true;
			radioButtonCanonicalUrl.Enabled = true;
			richTextBoxShowOutput_Load();
		}

		// sortorder [0]-product , [1]-sku , [2]-url , [3]-status
		private void addToListViewProductUrl(string productName, string sku, string url, string productStatus)
		{
			// Setting Checked below raises ItemChecked, and this flag makes that handler skip the
			// output rebuild.
			listViewItemAdded = true;
			this.listViewProductUrls.BeginUpdate();
			ListViewItem lvi = listViewProductUrls.Items.Add(productName);
			lvi.SubItems.Add(sku);
			lvi.SubItems.Add(url);
			lvi.SubItems.Add(productStatus);
			lvi.Checked = true;
			// Inactive rows start unchecked and tinted, so they stay out of the output until
			// someone checks them.
			if (productStatus == "Inactive")
			{
				lvi.BackColor = Color.FromArgb(120, 255, 102, 102);
				lvi.Checked = false;
			}
			this.listViewProductUrls.EndUpdate();
			listViewItemAdded = false;
		}

		private void buttonClearListAndClose_Click(object sender, EventArgs e)
		{
			// Empties the shared list this form reads, so later reloads or openings of the form
			// start with no products.
			Legacy.ProductUrlList.Clear();
			Close();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Join text in listView
		/// </summary>
		private void richTextBoxShowOutput_Load()
		{
			richTextBoxShowOutput.Clear();

			// With no field chosen there is nothing to join, so the box stays empty.
			if (!checkBoxIncludeProductName.Checked && !checkBoxIncludeSku.Checked && !checkBoxIncludeUrl.Checked) // none of the options are enabled
				return;

			textBoxDelimiter_LastValue = textBoxDelimiter.Text;

			urlListStr = "";
			foreach (ListViewItem lvi in listViewProductUrls.Items)
			{
				if (lvi.Checked)
				{
					string outputLine = "";
					if (checkBoxIncludeProductName.Checked)
					{
						outputLine = lvi.Text;
					}
					if (checkBoxIncludeSku.Checked)
					{
						// Each optional field is prefixed with the delimiter; with " - " and only
						// SKU and URL chosen, the line is " - 0123 - url".
						outputLine = outputLine + textBoxDelimiter_LastValue + lvi.SubItems[1].Text;
					}
					if (checkBoxIncludeUrl.Checked)
					{
						outputLine = outputLine + textBoxDelimiter_LastValue + lvi.SubItems[2].Text;
					}
					// A line that starts with the delimiter had no name, so the leading delimiter
					// is cut; " - 0123 - url" becomes "0123 - url".
					if (outputLine.StartsWith(textBoxDelimiter_LastValue))
					{
						urlListStr = urlListStr + outputLine.Substring(textBoxDelimiter_LastValue.Length, outputLine.Length - textBoxDelimiter_LastValue.Length) + "\r\n";
					}
					else
						urlListStr = urlListStr + outputLine + "\r\n";
				}
			}
			richTextBoxShowOutput.Text = urlListStr;
		}

		private void buttonCopyToClipboard_Click(object sender, EventArgs e)
		{
			try
			{
				// The true argument keeps the text on the clipboard after the application exits; 5
				// and 100 allow five retries, 100 ms apart, if the clipboard is busy.
				Clipboard.SetDataObject(urlListStr, true, 5, 100);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n\r\nPlease try again...", FormMain.ApplicationTitle);
			}
		}

		private void checkAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each change raises ItemChecked, so the output is rebuilt once per row.
			foreach (ListViewItem lvi in listViewProductUrls.Items)
			{
				lvi.Checked = true;
			}
		}

		private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem lvi in listViewProductUrls.Items)
			{
				lvi.Checked = false;
			}
		}

		private void pictureBoxThumbNail_setImage(string sku)
		{
			// Convert.ToInt32 throws on a SKU that is not numeric; the selection handler catches
			// that and shows it in a message box.
			sku = String.Format(HelpLinks.strSkuFormat, Convert.ToInt32(sku));

			if (File.Exists(AppSettings.ProductDataFolder + "\\" + sku + HelpLinks.strPromoThumbnailFile))
			{
				// The open stream keeps the file locked while the image is in use; a stream opens
				// paths built with "\\" wherever File does.
				pictureBoxThumbNail.Image = Image.FromStream(File.OpenRead(AppSettings.ProductDataFolder + "\\" + sku + HelpLinks.strPromoThumbnailFile));
				pictureBoxThumbNail.Refresh();
			}
			else
				pictureBoxThumbNail.Image = Image.FromStream(File.OpenRead(AppSettings.NotFoundImagePath));
		}

		private void listViewProductUrls_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listViewProductUrls.Items.Count <= 0)
			{ // clear image
				pictureBoxThumbNail.Image = null;
				return;
			}

			// A selection that was cleared also raises this event; the thumbnail then stays as it
			// was.
			if (listViewProductUrls.SelectedItems.Count <= 0)
			{
				return;
			}

			try
			{
				string sku = listViewProductUrls.SelectedItems[0].SubItems[1].Text;
				pictureBoxThumbNail_setImage(sku);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), FormMain.ApplicationTitle);
			}
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (listViewProductUrls.SelectedItems.Count <= 0)
			{
				return;
			}

			// Only the first selected row is removed, and then selection moves back to the first
			// row.
			listViewProductUrls.SelectedItems[0].Remove();

			if (listViewProductUrls.Items.Count <= 0)
			{ // no items left
				richTextBoxShowOutput.Clear();
				pictureBoxThumbNail.Image = null;
				return;
			}
			listViewProductUrls.Items[0].Selected = true;
			richTextBoxShowOutput_Load();
		}

		private void removeAllNotActiveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (listViewProductUrls.Items.Count <= 0)
				return;

			bool removedAny;
			do
			{ // Loop to ensure removal of all 'Inactive' items
				removedAny = false;
				listViewProductUrls.BeginUpdate();
				// Removing item i moves the next one down to index i, and ++i then skips it; with
				// inactive rows at 0 and 1, one pass removes only the first, a second pass removes
				// the other, and a third pass removes none and ends the loop.
				for (int i = 0; i < listViewProductUrls.Items.Count; ++i)
				{
					if (listViewProductUrls.Items[i].SubItems[3].Text == "Inactive")
					{
						listViewProductUrls.Items[i].Remove();
						removedAny = true;
					}
				}
				listViewProductUrls.EndUpdate();
			} while (removedAny);

			if (listViewProductUrls.Items.Count <= 0)
			{ // no items left
				pictureBoxThumbNail.Image = null;
				return;
			}

			// The selection is cleared before the first row is selected, so SelectedIndexChanged
			// runs again and reloads the thumbnail.
			listViewProductUrls.SelectedItems.Clear();
			listViewProductUrls.Items[0].Selected = true;
			richTextBoxShowOutput_Load();
		}

		private void reloadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			pictureBoxThumbNail.Image = null;
			richTextBoxShowOutput.Clear();
			// Calls the Shown handler directly, which ignores its arguments, so the reachability
			// probe and the fill run again.
			FormProductUrlManager_Shown(null, null);
		}

		private void radioButtonSkuBasedUrl_CheckedChanged(object sender, EventArgs e)
		{
			// The radio buttons are disabled in offline mode and during checks, so this returns
			// early then; pageStatusRows is only filled after a check.
			if (!radioButtonCanonicalUrl.Enabled)
				return;

			foreach (ListViewItem lvi in listViewProductUrls.Items)
			{
				string sku = lvi.SubItems[1].Text;
				// Rows are matched by the unquoted middle SKU field; the new URL is then either
				// the prefix plus the SKU or the row's canonical field.
				for (int i = 0; i < pageStatusRows.Length; i++)
				{
					string[] colArray = pageStatusRows[i].Split(new string[] { "\",\"" }, StringSplitOptions.None);
					if (sku == colArray[1])
					{
						if (radioButtonSkuBasedUrl.Checked)
							lvi.SubItems[2].Text = lvi.SubItems[2].Text.Replace(lvi.SubItems[2].Text, AppStrings.ProductUrlPrefix + sku);
						else
							lvi.SubItems[2].Text = lvi.SubItems[2].Text.Replace(lvi.SubItems[2].Text, colArray[2]);
					}
				}
				richTextBoxShowOutput_Load();
			}
		}

		private void checkBoxIncludeProductName_CheckedChanged(object sender, EventArgs e)
		{
			richTextBoxShowOutput_Load();
		}

		private void textBoxDelimiter_TextChanged(object sender, EventArgs e)
		{
			// Stores the text so that a reload keeps it, then rebuilds the output with it.
			textBoxDelimiter_LastValue = textBoxDelimiter.Text;
			richTextBoxShowOutput_Load();
		}

		private void checkBoxIncludeSku_CheckedChanged(object sender, EventArgs e)
		{
			richTextBoxShowOutput_Load();
		}

		private void checkBoxIncludeUrl_CheckedChanged(object sender, EventArgs e)
		{
			richTextBoxShowOutput_Load();
		}

		private void listViewProductUrls_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Rows added by addToListViewProductUrl are skipped here; a check mark set by the user
			// rebuilds the output at once.
			if (!listViewItemAdded)
				richTextBoxShowOutput_Load();
		}
	}
}
