/*
 * Handlers for the main form's product list, its browser pane and its tool buttons. Clicking a
 * product reads row fields from ProductList at the selected index, which ties the list view's
 * order to that array. That click restyles two buttons by whether a file exists and whether a URL
 * matches a pattern, then shows either offline content or a store page in webBrowserMain. Other
 * handlers open the thumbnail, picture and locate-product windows, compare SKU fields across a
 * text file, and drive browser navigation.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    public partial class FormMain : Form
    {
        private void clearUrlListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no list there is nothing to clear, so the user is not asked; answering No
            // leaves the list as it is.
            if (Legacy.ProductUrlList == null) { return; }
            if (MessageBox.Show("Clear 'URL' List?", ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            { Legacy.ProductUrlList = null; }
        }
        /// <summary>
        /// Tries two path combinations for the product's ReadMe PDF, in order, and the first that
        /// exists sets the button: plain and enabled, or struck out and disabled. If neither
        /// exists, only the text and enabled state change, so the font stays as it was.
        /// </summary>
        private void ReadMePdfButtonStrikeOut(string productNumber)
        {
            if (File.Exists(AppSettings.ProductDataFolder + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.iKSjVLhiXOpQEngaPKvqjFaI4AngaPKvqjFaI4CA747vkFXSZVLAkUkptJ3Xq7eA + productNumber + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.kUkptJ3Xq7eeFvwF906QjwkDHAzHtFWKekYJyCCzHtFWKekYJyCAElObb6eY1tZA + AppSettings.ReadMePdfFolder + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.I4wHRjQYRUg7GI4wHRjQYRUg7AqZZApWIke3tOCmWniy56lxf1hAmWniy56lxf1A + productNumber + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.SMj16WqZlFlKHXJd6P5hZ0oNEAXJd6P5hZ0oNECd9sThualDPPsAZ6U8YVlmdzjA))
            { buttonOpenReadMePdf.Font = new Font(Font, FontStyle.Regular); buttonOpenReadMePdf.Text = oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Z6U8YVlmdzj9IgbxVjILaobIRAkv2asVBam9vkCkv2asVBam9vkAPOQuDItma8eA; buttonOpenReadMePdf.Enabled = true; }
            else if (File.Exists(AppSettings.ProductDataFolder + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.hkDc3tknCKbHJhkDc3tknCKbHAsCeKQhXbOJyvCxYM0eHibQW6DAxYM0eHibQW6A + productNumber + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.BAVMd3OnzVgUKFLXSnHEQb3TmAFLXSnHEQb3TmCto1nK3xcNf1PAo8hU9gnTNEQA + AppSettings.ReadMePdfFolder + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.o8hU9gnTNEQJLOdCCtUUQbpNyAUaqtk2eoyPqGCUaqtk2eoyPqGAgRLEXUTAQAjA))
            { buttonOpenReadMePdf.Font = new Font(Font, FontStyle.Strikeout); buttonOpenReadMePdf.Text = oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.cNzJg3HAPaWo_cNzJg3HAPaWo_dEWfRryo99vTChBpLGTqpalCMAhBpLGTqpalCA; buttonOpenReadMePdf.Enabled = false; }
            else { buttonOpenReadMePdf.Text = oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.T1g3zFR0mLbABNzgmqTb0ovYI_NzgmqTb0ovYICpTp5PFWpdX6ZAuQXBaqKq84sA; buttonOpenReadMePdf.Enabled = false; }
        }
        /// <summary>
        /// The pattern test runs before the empty check, so a pattern that matches "" wins over the
        /// empty case. Regex.Match throws ArgumentNullException if orderPageUrl is null. An empty
        /// URL disables the button without changing its font.
        /// </summary>
        private void OrderPageButtonStrikeOut(string orderPageUrl)
        { if (Regex.Match(orderPageUrl, oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.pOtdoMUTtNp3_pOtdoMUTtNp3AiscyH9nfsykjCnCk16MxfVZVAAnCk16MxfVZVA, RegexOptions.None).Success)
            { buttonBrowserViewOrderPage.Font = new Font(Font, FontStyle.Regular); buttonBrowserViewOrderPage.Text = oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.yhmOq97U47uGBwAa3ilOUUjDZAwAa3ilOUUjDZCHVvRZZhghJaCALRRVj8XgttZA; buttonBrowserViewOrderPage.Enabled = true; }
            else if (orderPageUrl == "") { buttonBrowserViewOrderPage.Text = oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.LRRVj8XgttZ5CQIuqNZkViV7lAjF5YE8uV32t1CjF5YE8uV32t1AV5lGxwBhG1UA; buttonBrowserViewOrderPage.Enabled = false; }
            else { buttonBrowserViewOrderPage.Font = new Font(Font, FontStyle.Strikeout); buttonBrowserViewOrderPage.Text = oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.a2GxQY0igElcDa2GxQY0igElcAaXbITKlWrDoFCWrPNcYaWjPP8AWrPNcYaWjPPA; buttonBrowserViewOrderPage.Enabled = false; }
        }
        /// <summary>
        /// RecentStoreUsed is set even when nothing is selected.
        /// </summary>
        private void listViewProducts_Click(object sender, EventArgs e)
        { RecentStoreUsed = "normal";
            // Only the first selected row is used, and its list index is used directly as an index
            // into ProductList.
            if (listViewProducts.SelectedIndices.Count > 0)
            { int index = listViewProducts.SelectedIndices[0];
                // Field 0 of the row is the product number.
                var productNum = ProductList[index][0];
                ReadMePdfButtonStrikeOut(productNum);
                // Field 3 of the row is the order page URL.
                var orderPage = ProductList[index][3];
                OrderPageButtonStrikeOut(orderPage);
                // In offline mode each checked radio button picks which stored view OffLineMode
                // shows for the product.
                if (checkBoxOffLineMode.Checked)
                { if (radioButtonShowProductPageInfo.Checked) OffLineMode(productNum, Settings.offLineMode);
                    if (radioButtonShowLibraryPageInfo.Checked) OffLineMode(productNum, Settings.libraryPage);
                    if (radioButtonShowImages.Checked) OffLineMode(productNum, Settings.imagesOfflineMode);
                }
                else if (!checkBoxOffLineMode.Checked)
                { string id = Convert.ToInt32(productNum).ToString();
                    // The product page and images options go to the same store URL.
                    if (radioButtonShowProductPageInfo.Checked) webBrowserMain.Navigate(AppSettings.StoreBaseUrl + "/catalog/product/view/id/" + id + "");
                    if (radioButtonShowImages.Checked) webBrowserMain.Navigate(AppSettings.StoreBaseUrl + "/catalog/product/view/id/" + id + "");
                    // The library option opens the customer files page and jumps to the fragment
                    // prod_<id>.
                    if (radioButtonShowLibraryPageInfo.Checked) webBrowserMain.Navigate(AppSettings.StoreBaseUrl + "/downloader/customer/files#prod_" + id + "");
                } } }
        /// <summary>
        /// Adds a one-shot handler: on the next DocumentCompleted it wires a click handler to every
        /// img element and then removes itself, so only the page that loads next gets the handlers.
        /// Completed is declared first, as null, so the lambda can refer to itself when
        /// unsubscribing. Call this before the navigation whose page should get the handlers.
        /// </summary>
        private void AddFileIdPictures()
        { WebBrowserDocumentCompletedEventHandler Completed = null;
            Completed = (s, e) =>
            { foreach (var img in webBrowserMain.Document.GetElementsByTagName("img").OfType<HtmlElement>())
                { img.AttachEventHandler("onclick", (_,__) => { OnClickPromos(img); }); }
                webBrowserMain.DocumentCompleted -= Completed;
            };
            webBrowserMain.DocumentCompleted += Completed;
        }
        /// <summary>
        /// Opens a modal picture viewer for the clicked image, passing its id attribute.
        /// </summary>
        private void OnClickPromos(HtmlElement element)
        { FormPictureViewer pictureViewer = new FormPictureViewer(element.GetAttribute("id"));
            pictureViewer.ShowDialog();
        }
        /// <summary>
        /// An empty or missing ProductList does nothing.
        /// </summary>
        private void buttonShowFirstPromoAll_Click(object sender, EventArgs e)
        { if (ProductList == null || ProductList.Length == 0) return;
            // If a form whose Name matches the stored constant is already open, no new window is
            // created; the method returns after at most bringing that form forward.
            try { foreach (Form form in Application.OpenForms) { 
        if (form.Name == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.uQXBaqKq84srCnGyXXev1L3TW_CcADNEt1lGmPCCcADNEt1lGmPAv3qas1AqwFQA)
                    { if (form.WindowState == FormWindowState.Minimized || form.TopMost == false)
                        { form.WindowState = FormWindowState.Normal; 
                            form.TopMost = true; 
                            Thread.Sleep(500); 
                            form.TopMost = false; } 
                        return; } }
                // Offline mode is switched on before the thumbnail browser opens, and it stays on
                // afterwards.
                checkBoxOffLineMode.Checked = true; 
                FormBrowseProductThumbnails thumbnailBrowser = new FormBrowseProductThumbnails(this); 
                thumbnailBrowser.Show(); }
            catch (Exception ex) { MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.rP9ewEYreSRLDrP9ewEYreSRL_Lshz21Z2SPqTCRDJ2UeO2KTHtARDJ2UeO2KTHA + ex); } }
        /// <summary>
        /// Shows "True" or "False".
        /// </summary>
        private void buttonCheckLogin_Click(object sender, EventArgs e) { MessageBox.Show(CheckIfLoggedIn.IsLoggedIn(false).ToString()); }
        private void buttonCheckSku_Click(object sender, EventArgs e)
        { var array = File.ReadAllLines($"{Application.StartupPath}{oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.jhYPeRsrYbWYEe0U4U0wsv9dS_e0U4U0wsv9dSCaVTSnR23qmC4AeSeWw0V3TKxA}");
            // The output file is opened only after the input has been read; this StreamWriter
            // constructor overwrites any existing file.
            StreamWriter SW = new StreamWriter($"{Application.StartupPath}{oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.eSeWw0V3TKxOFWI8r9ocs6vY1_RFnYAPStXWhwCRFnYAPStXWhwAn5IHkCo4j5sA}");
            // Every line of the input file is checked, the last one too. Each must have at least
            // three comma-separated fields, or the indexing below throws.
            // The writer is closed in finally, so a line that throws does not leave the file open.
            try { for (int i = 0; i < array.Length; i++)
            { var fields = array[i].Split(',');
                // A line is written when any of the first three fields differ: "a,a,b" is written
                // and "a,a,a" is skipped. Fields past the third are left out of the output.
                if (fields[0] != fields[1] || fields[0] != fields[2] || fields[1] != fields[2])
                { SW.WriteLine($"{fields[0]},{fields[1]},{fields[2]}"); } } }
            finally { SW.Close(); } }
        private void backToolStripMenuItem_Click(object sender, EventArgs e) { webBrowserMain.GoBack(); }
        private void forwardToolStripMenuItem_Click(object sender, EventArgs e) { webBrowserMain.GoForward(); }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e) { webBrowserMain.Refresh(); }
        /// <summary>
        /// The manifest folder checks run only when the data source type equals the stored
        /// constant; for other types the locate form opens without them.
        /// </summary>
        private void buttonLocateProducts_Click(object sender, EventArgs e)
        { if (AppSettings.DataSourceType == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.r2wxaPz4rh0VGr2wxaPz4rh0V_kYTJhD5tgHm7CorsNpQRu5qNRAorsNpQRu5qNA)
            { if (AppSettings.ManifestFilesFolder == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.yLdkGcg5ISR3HugjP5CV5i0jy_ugjP5CV5i0jyCI8m8pcmutAHeANUaphCvvhCvA) { MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.NUaphCvvhCvYImxvBaz86V9dB_hHPGkbN6HMbUChHPGkbN6HMbUAXmtcMNjvULxA, ApplicationTitle); return; }
                if (!Directory.Exists(AppSettings.ManifestFilesFolder))
                { MessageBox.Show($"{oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.b46ICbYwsY60Jb46ICbYwsY60_Yak0wNj7tXhgCUWGjnys7W4TaAUWGjnys7W4TA}{AppSettings.ManifestFilesFolder}{oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.kNb2UnDw3h0DKoJR7eM1xTGQX_oJR7eM1xTGQXChBRUU9m8grM9Am6b9JNc8uSqA}", ApplicationTitle); return; } }
            LocateProductForm locateProductForm = new LocateProductForm($"{oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.m6b9JNc8uSq3Lxc5Ww9gxj1ij_xvkbsmpy2cWACxvkbsmpy2cWAAGPFvTZG9FCwA}", "", ""); locateProductForm.ShowDialog();
            // A static flag set by the locate form asks for the main window to be minimized. It is
            // cleared first so that the next time the form opens, the window is not minimized
            // again by an old request.
            if (LocateProductForm.CloseLocateProductForm)
            { LocateProductForm.CloseLocateProductForm = false; WindowState = FormWindowState.Minimized; } }
        /// <summary>
        /// Uses the same manifest folder checks as buttonLocateProducts_Click, but opens the locate
        /// form for the selected product and does not read the minimize flag afterwards.
        /// </summary>
        private void locateInRENROVANStudioToolStripMenuItem_Click(object sender, EventArgs e)
        { if (AppSettings.DataSourceType == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.KktAX849fnCZ_KktAX849fnCZBoDPLaZoyqNcCCkYv1P8fzkxY5AkYv1P8fzkxYA)
            { if (AppSettings.ManifestFilesFolder == oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.U0aNqwcBYY5lBYLmTzYnBE6s2BYLmTzYnBE6s2CbpjQ5LJzR5SJAX9dVRY8ApImA) { MessageBox.Show($"{oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.X9dVRY8ApImcChesDgLsCwHnFBmbTuWwiCZTR8CmbTuWwiCZTR8ATSwFkkZA0SrA}", ApplicationTitle); return; }
                if (!Directory.Exists(AppSettings.ManifestFilesFolder))
                { MessageBox.Show($"{oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.jO3KtKj0P0H4DjO3KtKj0P0H4BuFngC6MDddXLCyCDM1KCDyCdeAyCDM1KCDyCdA}{AppSettings.ManifestFilesFolder}{oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.D2e4n6v0mQBIEHANndjl1AMxCBHANndjl1AMxCCrUU6eWWECxXqAnoYCQ5gEcYhA}", ApplicationTitle); return; } }
            // Nothing happens when no product is selected. Subitem 1 is the SKU (held in productLabel)
            // and subitem 0 the product name (held in productSku).
            if (listViewProducts.SelectedIndices.Count <= 0) return;
            var productLabel = listViewProducts.SelectedItems[0].SubItems[1].Text;
            var productSku = listViewProducts.SelectedItems[0].SubItems[0].Text;
            LocateProductForm locateProductForm = new LocateProductForm(productLabel, productSku, oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.noYCQ5gEcYh7FRH2YIXR1Q7sOBWdhE85F2nj0hCWdhE85F2nj0hAe4CasuyFbImA); locateProductForm.ShowDialog(); }
    }
}
