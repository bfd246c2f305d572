using System.Windows.Forms;
using AngleSharp.Html;
using System.Resources;
using Microsoft.Data.Sqlite;
using System.IO;
using Directory = System.IO.Directory;
using System.Web;

namespace ProductManagerRENROVAN
{
    public partial class FormMain : Form
    {
        private string GetAnyMissingProductData()
        {
            ProductManagerRENROVAN.UpdateProductData.AlDYTAZD64J5Ik3rccDjDXHuOMk3rccDjDXHuOAvZNxVAM1jGf2AzVx0KcC1rTaA();

            bool b = ProductManagerRENROVAN.CheckForMissingDataFields.mzFKi2GEcSQIBmzFKi2GEcSQIASUchZqzRQRMZAWQPMiSpSnQqqAWQPMiSpSnQqA();

            // The data-field check still runs when the option is off, but its result is ignored
            // and the early return skips the dialog, the second refresh and any list-view change.
            if (!this.checkBoxEnableProductDataCheck.Checked)
            {
                return oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.IUWzWpjHDNLT_IUWzWpjHDNLTIqK0KldZ4PMT5_mHgPtDj5oZhOAmHgPtDj5oZhA;
            }

            if (b)
            {
                ProductManagerRENROVAN.FormListProductDataFields formListProductDataFields = new ProductManagerRENROVAN.FormListProductDataFields(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.S7BlCANIxYF1BW4pS1DCIa6xwIW4pS1DCIa6xw_dZL9mAv5AibbAZtyrdcm6OHdA);

                formListProductDataFields.ShowDialog();

                // The download runs only when the dialog sets this static flag; closing the dialog
                // otherwise leaves the catalogue as it was.
                if (ProductManagerRENROVAN.FormListProductDataFields.e5KacPQ5H8UwDaaXuVCIIV7tbDfuVQLP6IsJEVAfuVQLP6IsJEVAVNAKuCq6tIZA)
                {
                    this.DownloadProductData(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.Ztyrdcm6OHdWCfMVCePVJcsv8IkiqHQSgJyT4S_kiqHQSgJyT4SAP9fdIPR6n2jA);
                }
            }

            ProductManagerRENROVAN.UpdateProductData.m5fUWzg2iBUSKm5fUWzg2iBUSMSbqpbQRFun24AXuVWRNFFhLozAXuVWRNFFhLoA(false);

            // The field check is repeated after the refresh so the list reports what is still
            // missing, not what was missing before the download offer.
            b = ProductManagerRENROVAN.CheckForMissingDataFields.mzFKi2GEcSQIBmzFKi2GEcSQIASUchZqzRQRMZAWQPMiSpSnQqqAWQPMiSpSnQqA();

            if (b)
            {
                // Both outcomes replace the product list with a status message, so checkboxes are
                // turned off and the products are cleared; the blank first item is followed by the
                // message line.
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

        private bool LogIn()
        {
            ProductManagerRENROVAN.o formLogIn = new ProductManagerRENROVAN.o();
            formLogIn.kRjCopJTnLCLDPtEZSewGywccAhEsEcDsGcWYtAhEsEcDsGcWYtAsiObV0NTO55A(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.TR7OuMtNZePjHNmnUvavNwDQAINmnUvavNwDQA_pEIo1M0BpolHAtavWVxWCRNTA);
            formLogIn.QgGSWKvDClfJLkAuWfYtDcJZcDkAuWfYtDcJZcAVURrSLQPQuzFAZRuYHvYRnV8A(false);

            // A second login form is shown only when this first instance's check is false;
            // otherwise the method returns true without showing anything.
            if (!formLogIn.m1cOZKwSnppfBm1cOZKwSnppfEAWtkY62FzROIAjqSRNjVFcAoCAjqSRNjVFcAoA)
            {
                ProductManagerRENROVAN.o formLogIn2 = new ProductManagerRENROVAN.o();
                formLogIn2.ShowDialog();
                this.Refresh();

                // This static flag ends the login before any navigation or message is shown.
                if (d.u2SOnbISlHlYEu2SOnbISlHlYFIXPlJNxeZsoBAMrcR8brfDTPUAMrcR8brfDTPA)
                {
                    return false;
                }

                if (d.qS7Z2CQR1ZZSDjIjIncTdEY74FoFIyeCdee5tzAoFIyeCdee5tzAz5ZKdzUSpiUA)
                {
                    // The flag is cleared before navigating so the store page opens only once per
                    // sign-in.
                    d.rnyER0kbGiUt_LGUapRMOUH2ZFPbrfz0COrroTAPbrfz0COrroTAj3eA5ovbuTOA = false;
                    this.webBrowserMain.Navigate(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.tavWVxWCRNTaIn1SEclbO7ytDICNtvSLPOYZF6_CNtvSLPOYZF6AwqcGQ7qCk8YA);
                }

                // A failed sign-in is reported here and returns false, even if navigation has
                // already begun.
                if (!formLogIn2.uJv8sWcSOckqCzf3qx5STMBU7Ezf3qx5STMBU7AD6nB3WpGa8uOAITEGT5zGyLEA)
                {
                    System.Windows.Forms.MessageBox.Show(oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.rBkLxLyDqkb2JrBkLxLyDqkb2ILfmh784PfK9J_RSbNOkTP6tvcARSbNOkTP6tvA);
                    return false;
                }
            }

            return true;
        }
    }
}
