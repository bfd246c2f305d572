/*
 * Drives the embedded web browser that previews the product selected in listViewProducts. Each
 * handler takes the first selected index and uses column 0 of the matching ProductList row as the
 * id. With the offline checkbox on, the id and a view mode go to OffLineMode; otherwise the
 * browser navigates to a URL built from the id. The order-page button sets orderPageLoginPending
 * before navigating. DocumentCompleted then checks the login state, may show a login dialog, and
 * fills and submits the login form. On closing, the window bounds are saved and, in auto mode, the
 * browser navigates to the logout URL.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Web;


using ProductManagerRENROVAN.Properties;
using System.Text.RegularExpressions;
using ProductManagerRENROVAN;


namespace ProductManagerRENROVAN;

public partial class FormMain : Form
{
    private void DisplayDataInBrowser(string pageHtml)
    {
        // offlinePicturesDone is reset before each new document is loaded into the browser.
        offlinePicturesDone = false;

        // The no-internet data marker is never shown as is; the user-facing no-internet message
        // replaces it.
        if (pageHtml == ProductManagerRENROVAN.Settings.noInternetDataMsg)
        {
            pageHtml = ProductManagerRENROVAN.Settings.noInternetMsg;
        }
        // Two breaks and the closing body and html tags are appended, so callers pass markup that
        // leaves the body open.
        webBrowserMain.DocumentText = pageHtml + "<br><br></body></html>";

        AddFileIdPictures();
    }


    /// <summary>
    /// Redraws the images page only when offline mode, image resize and the images radio button are
    /// all on and a row is selected; in every other case a size change does nothing.
    /// </summary>
    private void numericUpDownImageSize_ValueChanged(object sender, EventArgs e )
    {
        if ( checkBoxOffLineMode.Checked && checkBoxImageResize.Checked )
        {
            if( listViewProducts.SelectedIndices.Count > 0)
            {
                int selectInd = listViewProducts.SelectedIndices[0];
                string fid = ProductList[selectInd][0];
                if( checkBoxOffLineMode.Checked && radioButtonShowImages.Checked )
                {
                    OffLineMode(fid, ProductManagerRENROVAN.Settings.imagesOfflineMode);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Unlike the size handler, this does not require resize to be checked, so switching resize off
    /// also redraws the offline images page.
    /// </summary>
    private void checkBoxImageResize_CheckedChanged(object sender, EventArgs e)
    {
        if ( checkBoxOffLineMode.Checked && listViewProducts.SelectedIndices.Count > 0)
        {
            int selectInd = listViewProducts.SelectedIndices[0];
            string fid = ProductList[selectInd][0];
            if( radioButtonShowImages.Checked )
            {
                OffLineMode(fid, ProductManagerRENROVAN.Settings.imagesOfflineMode);
                return;
            }
        }
    }

    /// <summary>
    /// Maps the checked radio button of groupBoxOfflineMode, matched by its Name, to an offline
    /// view mode; a name matching none of the three settings returns an empty string.
    /// </summary>
    private string GetOfflineViewMode()
    {
        // needed to display different html files in preview tab
        string viewMode = "", checkedButtonName;

        // At least one radio button in the group must be checked, since Name is read directly from
        // the FirstOrDefault result.
        checkedButtonName = groupBoxOfflineMode.Controls.OfType< RadioButton >().FirstOrDefault( n => n.Checked ).Name;

        if( checkedButtonName == ProductManagerRENROVAN.Settings.innerGroupImages)
        {
            viewMode = ProductManagerRENROVAN.Settings.imagesOfflineMode;
        }
        else if (checkedButtonName == ProductManagerRENROVAN.Settings.innerGroupProductInfo)
        {
            viewMode = ProductManagerRENROVAN.Settings.offLineMode;
        }
        else if (checkedButtonName == ProductManagerRENROVAN.Settings.innerGroupLibraryInfo)
        {
            viewMode = ProductManagerRENROVAN.Settings.libraryPage;
        }

        return viewMode;
    }

    private void checkBoxOffLineMode_CheckedChanged(object sender, EventArgs e)
    {
        if (listViewProducts.SelectedIndices.Count > 0)
        {
            int selectInd = listViewProducts.SelectedIndices[0];
            string fid = ProductList[selectInd][0];
            // Going offline renders the view chosen by the radio buttons and disables the browser
            // context menu; going online re-enables it after navigating.
            if (checkBoxOffLineMode.Checked)
            {
                OffLineMode(fid, GetOfflineViewMode());
                contextMenuStripWebBrowserMain.Enabled = false;
            }
            else
            {
                if (radioButtonShowProductPageInfo.Checked || radioButtonShowImages.Checked )
                {
                    // Converting to int and back drops leading zeros, e.g. "00042" becomes "42"; a
                    // non-numeric id throws FormatException.
                    webBrowserMain.Navigate(ProductManagerRENROVAN.Settings.FrontUrl + System.Convert.ToInt32(fid).ToString());
                }
                else if (radioButtonShowLibraryPageInfo.Checked)
                {
                    // The library URL uses the id exactly as stored, leading zeros included.
                    webBrowserMain.Navigate(ProductManagerRENROVAN.Settings.LibUrl + fid);
                }
                contextMenuStripWebBrowserMain.Enabled = true;
            }
        }
        // Focus moves to the browser even when no row is selected.
        webBrowserMain.Select();
    }

    private void radioButtonShowImages_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void radioButtonShowProductPageInfo_Click(object sender, EventArgs e)
    {
        // In unregistered mode these radio clicks change nothing in the browser.
        if( RecentStoreUsed == ProductManagerRENROVAN.Settings.UnregisteredMode )
        {
            return;
        }

        if (listViewProducts.SelectedIndices.Count > 0)
        {
            int selectInd = listViewProducts.SelectedIndices[0];
            string fid = ProductList[selectInd][0];

            if (checkBoxOffLineMode.Checked)
            {
                // Offline, the product-info button shows the page built from the saved product
                // page data.
                OffLineMode(fid, ProductManagerRENROVAN.Settings.offLineMode);
            }
        }
        // Focus goes back to the product list so keyboard navigation continues there.
        listViewProducts.Select();
    }
    
    private void radioButtonShowImages_Click(object sender, EventArgs e)
    {
        if (RecentStoreUsed == ProductManagerRENROVAN.Settings.UnregisteredMode)
        {
            return;
        }

        if (listViewProducts.SelectedIndices.Count > 0)
        {
            int selectInd = listViewProducts.SelectedIndices[0];
            string fid = ProductList[selectInd][0];

            if (checkBoxOffLineMode.Checked)
            {
                // pictures html file
                OffLineMode(fid, ProductManagerRENROVAN.Settings.imagesOfflineMode);
            }
            else
            {
                // Online, the images button opens the same front page as the product-info button.
                webBrowserMain.Navigate(ProductManagerRENROVAN.Settings.FrontUrl + System.Convert.ToInt32(fid).ToString());
            }
        }
        listViewProducts.Select();
    }
    
    private void radioButtonShowLibraryPageInfo_Click(object sender, EventArgs e)
    {
        if (RecentStoreUsed == ProductManagerRENROVAN.Settings.UnregisteredMode)
        {
            return;
        }


        if (listViewProducts.SelectedIndices.Count > 0)
        {
            int selectInd = listViewProducts.SelectedIndices[0];
            string fid = ProductList[selectInd][0];

            if (checkBoxOffLineMode.Checked)
            {
                OffLineMode(fid, ProductManagerRENROVAN.Settings.libraryPage);
            }
            else
            {
                webBrowserMain.Navigate(ProductManagerRENROVAN.Settings.LibUrl + fid);
            }
        }
        listViewProducts.Select();
    }
    
    private void radioButtonShowLibraryPageInfo_CheckedChanged(object sender, EventArgs e)
    {
    }
    
    private void buttonBrowserViewDocsPage_Click(object sender, EventArgs e)
    {
        // Setting Checked raises CheckedChanged when the value changes, which may render an
        // offline view; the Navigate below then replaces it. The checkbox stays checked even when
        // no row is selected.
        checkBoxOffLineMode.Checked = true;
        if (listViewProducts.SelectedIndices.Count > 0)
        {
            int selectInd = listViewProducts.SelectedIndices[0];
            string fid = ProductList[selectInd][0];
            fid = System.Convert.ToInt32(fid).ToString();
            webBrowserMain.Navigate(ProductManagerRENROVAN.Settings.DocsUrl + fid + ProductManagerRENROVAN.Settings.UpdateIndexPageName);
            return;
        }
        MessageBox.Show( "Library item not selected!", ApplicationTitle);
    }

    private void buttonBrowserViewOrderPage_Click(object sender, EventArgs e)
    {
        // The flag is raised first, so the page loads that follow run the login steps in
        // DocumentCompleted.
        orderPageLoginPending = true;
        checkBoxOffLineMode.Checked = true;
        if (listViewProducts.SelectedIndices.Count > 0)
        {
            int selectInd = listViewProducts.SelectedIndices[0];
            // Column 3 supplies the order text, and the row's id is kept in orderPageSku.
            string orderNumber = ProductList[selectInd][3];
            orderPageSku = ProductList[selectInd][0];
            
            // Takes the first run of 4 to 9 digits from the order number, e.g. "Item 00012345
            // Pack" gives "00012345", which becomes "12345" after the leading zeros are trimmed.
            Match m = Regex.Match(orderNumber, @"((\d){4,9})", RegexOptions.None );
            if( m.Success )
            {
                // The URL is built from the matched digits only, with leading zeros trimmed.
                orderNumber = m.ToString().TrimStart( '0');
                webBrowserMain.Navigate(ProductManagerRENROVAN.Settings.DownloadUrl + orderNumber );
                return;
            }
            MessageBox.Show( "Could not convert productName to digits!", ApplicationTitle );

            // The flag is cleared on every failure path so that later page loads are not treated
            // as a login attempt.
            orderPageLoginPending = false;

            return;

        }
        MessageBox.Show( "Library item not selected!", ApplicationTitle);
        orderPageLoginPending = false;
    }

    private void ShowLoginDialog()
    {
        LoginForm loginForm = new LoginForm();
        loginForm.ShowDialog();
        // Repaints the form after the modal dialog closes, before cancelLogin is read.
        this.Refresh();

        // After a cancelled login, the pending flag is dropped and the no-internet message
        // replaces the page.
        if (cancelLogin)
        {
            orderPageLoginPending = false;
            this.webBrowserMain.DocumentText = ProductManagerRENROVAN.Settings.noInternetMsg;
            return;
        }

        // A failed login only shows a message; orderPageLoginPending stays set.
        if (!loginForm.LoginOkay)
        {
            MessageBox.Show("Logon cancelled.",  ProductManagerRENROVAN.Settings.logonTitle);
            return;
        }

    }

    private void webBrowserMain_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        // The event can fire more than once for one navigation, so the login steps run only once
        // the whole document reports Complete.
        if (webBrowserMain.ReadyState != WebBrowserReadyState.Complete)
        {
            return;
        }

        // The URL box is updated on every completed load, whether or not a login is pending.
        textBoxUrl.Text = webBrowserMain.Document.Url.ToString();

        if (!orderPageLoginPending)
        {
            webBrowserMain.Stop();
            return;
        }

        Legacy.IsLoggedIn = ProductManagerRENROVAN.NaviState.IsLoggedIn(webBrowserMain.Document);
        if (!Legacy.IsLoggedIn)
        {
            // The dialog is shown only when a credential is empty; the fields are filled and the
            // button clicked either way.
            if( userName == "" || password == "")
            {
                ShowLoginDialog();
            }
            fillFormFields();
            clickLoginButton();
        }
        else  
        {
            // An already logged-in page ends the pending login with no form filling.
            orderPageLoginPending = false;
        }
        
        webBrowserMain.Stop();
    }

    private void clickLoginButton()
    {
        // A page without the login button is left untouched.
        HtmlElement button = webBrowserMain.Document.GetElementById(ProductManagerRENROVAN.Settings.btnLoginName);
        if (button == null)
        {
            return;
        }
        
        // Click the button.
        button.InvokeMember(ProductManagerRENROVAN.Settings.clickStr);
    }

    /// <summary>
    /// Stops at the first missing field, and the pending flag is cleared only after both fields are
    /// filled. A page without them keeps the login pending for the next completed load.
    /// </summary>
    private void fillFormFields()
    {
        HtmlElement emailField = webBrowserMain.Document.GetElementById(ProductManagerRENROVAN.Settings.txtEmailName);
        if (emailField == null)
        {
            return;
        }
        emailField.InnerText = userName;

        HtmlElement passwordField = webBrowserMain.Document.GetElementById(ProductManagerRENROVAN.Settings.txtPasswordName);
        if (passwordField == null)
        {
            return;
        }
        passwordField.InnerText = password;

        orderPageLoginPending = false;
    }

    private void formMain_ResizeEnd(object sender, EventArgs e)
    {
    }

    private void formMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Bounds are saved before any logout navigation.
        SaveSizeAndPosition();

        // Navigate returns before the logout page loads; the message box and the one-second sleep
        // both run before the form closes.
        if (Legacy.LogOutBrowserOnExit == ProductManagerRENROVAN.Settings.AutoMode)
        {
            Legacy.IsLoggedIn = ProductManagerRENROVAN.NaviState.IsLoggedIn(webBrowserMain.Document);
            if (Legacy.IsLoggedIn)
            {
                webBrowserMain.Navigate(ProductManagerRENROVAN.Settings.LogOutUrl);
                MessageBox.Show(@"You have been logged out!", ApplicationTitle);
                System.Threading.Thread.Sleep(1000);
            }
        }

        ProductManagerRENROVAN.Logs.Write( "Program ended .....");

    }

    private void SaveSizeAndPosition()
    {
        // Maximized and minimized bounds are not written, so the file keeps the last normal-state
        // size and position. A minimized window reports off-screen coordinates.
        if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Minimized)
        {
            return;
        }
        int lx = Location.X;
        int ty = Location.Y;
        int w = Size.Width;
        int h = Size.Height;

        // The file is overwritten on each save with four lines in the order X, Y, width, height,
        // each a settings prefix followed by the number, e.g. the StartX prefix then "100".
        using (StreamWriter sw = new StreamWriter(AppSettings.ApplicationPath + ProductManagerRENROVAN.Settings.windowPositionFile))
        {
            sw.WriteLine(ProductManagerRENROVAN.Settings.StartX + lx.ToString());
            sw.WriteLine(ProductManagerRENROVAN.Settings.StartY + ty.ToString());
            sw.WriteLine(ProductManagerRENROVAN.Settings.StartWidth + w.ToString());
            sw.WriteLine(ProductManagerRENROVAN.Settings.StartHeight + h.ToString());
        }
    }
}
