/*
 * Collects missing product data and logs in to the store for the main form.
 * GetAnyMissingProductData prepares new products, counts missing fields, optionally lets the user
 * download them through a dialog, refreshes all product data, checks again, then replaces the
 * product list with one status row and returns a matching status string. LogIn first tries a
 * silent page download and token check, and shows the login dialog only when that fails. The
 * static flags set in that dialog decide what LogIn does next.
 */
using System.Windows.Forms;
using AngleSharp.Html;
using System.Resources;
using Microsoft.Data.Sqlite;
using System.IO;
using Directory = System.IO.Directory;
using System.Web;
using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    public partial class FormMain : Form
    {
        // Login state, set by LoginForm and read by LogIn (this file), FormMain.History.cs and FormMain.BrowserView.cs (ShowLoginDialog, DocumentCompleted):
        // Cancel pressed in the login dialog; "log in through the browser" ticked; started from the command line.
        public static bool cancelLogin;
        public static bool loginWithBrowser;
        public static bool cmdLine;
        // The e-mail and password as typed, empty until a login (FormMain.BrowserView.cs shows the login dialog while
        // either is empty, then fills them into the store's login page).
        public static string userName = "";
        public static string password = "";
        // Body of the last page fetched by LoginForm and CheckIfLoggedIn.
        public static string responseData = "";

        // Hidden products (FormManageHiddenProducts, settings\hidden.txt): the lines "id","name","hidden"
        // being edited (also filled by "add checked products to hidden list"), the id/name map and its count.
        public static List<string> hiddenAssetsList;
        public static string[][] hiddenAssetsListMap;
        public static int itemCountHiddenListMap;

        /// <summary>
        /// Returns one of three fixed strings: one when the check box is cleared, one when data is
        /// still missing after the update, and one otherwise.
        /// </summary>
        private string GetAnyMissingProductData()
        {
            // New products are prepared on every call, even when the check box below is cleared.
            ProductManagerRENROVAN.UpdateProductData.PrepareNewProducts();

            bool hasMissingData = ProductManagerRENROVAN.CheckForMissingDataFields.HasMissingData();

            // With the check box cleared the method returns here, skipping the dialog, the full
            // update and the list reset.
            if (!this.checkBoxEnableProductDataCheck.Checked)
            {
                return oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.IUWzWpjHDNLT_IUWzWpjHDNLTIqK0KldZ4PMT5_mHgPtDj5oZhOAmHgPtDj5oZhA;
            }

            if (hasMissingData)
            {
                ProductManagerRENROVAN.FormListProductDataFields formListProductDataFields = new ProductManagerRENROVAN.FormListProductDataFields(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.S7BlCANIxYF1BW4pS1DCIa6xwIW4pS1DCIa6xw_dZL9mAv5AibbAZtyrdcm6OHdA);

                // ShowDialog blocks until the dialog closes. downloadOk is static, so it can still
                // be read after Dispose.
                formListProductDataFields.ShowDialog();
                formListProductDataFields.Dispose();

                if (ProductManagerRENROVAN.FormListProductDataFields.downloadOk)
                {
                    this.DownloadProductData(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Ztyrdcm6OHdWCfMVCePVJcsv8IkiqHQSgJyT4S_kiqHQSgJyT4SAP9fdIPR6n2jA);
                }
            }

            // Runs whether the download was accepted, declined or never offered.
            ProductManagerRENROVAN.UpdateProductData.UpdateAllProductData(false);

            // Checked again so the status shown reflects the data after the update, not the
            // earlier result.
            hasMissingData = ProductManagerRENROVAN.CheckForMissingDataFields.HasMissingData();

            if (hasMissingData)
            {
                // Both branches clear the list, drop the check boxes and add a blank row above one
                // message row. BeginUpdate/EndUpdate makes the list redraw once instead of on each
                // change.
                this.listViewProducts.BeginUpdate();
                this.listViewProducts.Items.Clear();
                this.listViewProducts.Refresh();
                this.listViewProducts.CheckBoxes = false;
                this.listViewProducts.Items.Add("");
                this.listViewProducts.Items.Add(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.hWhJ7AG7NdRzDhWhJ7AG7NdRzIsyo1sQzKBDSe_wJYkjOoKbQmYAwJYkjOoKbQmA);
                this.listViewProducts.EndUpdate();

                return oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Bnx3YBS7nOKBEF6S8iOc8QysUIF6S8iOc8QysU_tbrVOBULcag6AoY8BFnJL97YA;
            }

            this.listViewProducts.BeginUpdate();
            this.listViewProducts.Items.Clear();
            this.listViewProducts.Refresh();
            this.listViewProducts.CheckBoxes = false;
            this.listViewProducts.Items.Add("");
            this.listViewProducts.Items.Add(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.oY8BFnJL97Y1FOOiXyaw8M6yhIULJco9r9mJ9b_ULJco9r9mJ9bAgCZwSbOMxIeA);
            this.listViewProducts.EndUpdate();

            return oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.c8T0b9ZMdVWXGc8T0b9ZMdVWXIcAOMWyY9PT39_hxd2LaMBL1q3Ahxd2LaMBL1qA;
        }

        /// <summary>
        /// Returns true when the silent check or the dialog login succeeds, and false when the
        /// dialog is cancelled or its login fails.
        /// </summary>
        private bool LogIn()
        {
            ProductManagerRENROVAN.LoginForm formLogIn = new ProductManagerRENROVAN.LoginForm();
            formLogIn.DownloadPage(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.TR7OuMtNZePjHNmnUvavNwDQAINmnUvavNwDQA_pEIo1M0BpolHAtavWVxWCRNTA);
            formLogIn.CheckResponseForLoginToken(false);

            if (!formLogIn.LoginOkay)
            {
                // A second LoginForm is used for the dialog; the first one is only used for the
                // silent check and is never shown.
                ProductManagerRENROVAN.LoginForm formLogIn2 = new ProductManagerRENROVAN.LoginForm();
                formLogIn2.ShowDialog();
                // Repaints the main form after the modal dialog closes.
                this.Refresh();

                // Cancel is tested first, so a cancelled dialog skips both the browser navigation
                // and the error message.
                if (cancelLogin)
                {
                    return false;
                }

                if (loginWithBrowser)
                {
                    // IsLoggedIn is cleared before navigation starts.
                    Legacy.IsLoggedIn = false;
                    this.webBrowserMain.Navigate(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.tavWVxWCRNTaIn1SEclbO7ytDICNtvSLPOYZF6_CNtvSLPOYZF6AwqcGQ7qCk8YA);
                }

                // Starting the browser login does not end the method. The dialog's own LoginOkay
                // still decides the result, so the message can appear and false can be returned
                // while the browser is navigating.
                if (!formLogIn2.LoginOkay)
                {
                    System.Windows.Forms.MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.rBkLxLyDqkb2JrBkLxLyDqkb2ILfmh784PfK9J_RSbNOkTP6tvcARSbNOkTP6tvA);
                    return false;
                }
            }

            return true;
        }
    }
}
