/*
 * Handlers for a product-data management form: they keep the delete-only option in step with two
 * selection boxes, open or delete a log file in the program's logs folder, and open two other tool
 * forms as modal dialogs. The log path is rebuilt from AppSettings.ApplicationPath in each handler
 * that uses it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    public partial class FormManageProductData : Form
    {
        private void checkBoxSelectProductPageData_CheckedChanged(object sender, EventArgs e)
        {
            // The delete-only option can be used only when at least one of the two selection boxes
            // is checked.
            if (checkBoxSelectProductPageData.Checked || checkBoxSelectProductPagePictures.Checked)
            {
                checkBoxDeleteOnly2022Data.Enabled = true;
            }
            else
            {
                // It is unchecked before being disabled so that a greyed-out box cannot stay
                // checked once neither selection applies.
                checkBoxDeleteOnly2022Data.Checked = false;
                checkBoxDeleteOnly2022Data.Enabled = false;
            }
        }
    
        private void buttonOpenLogFile_Click(object sender, EventArgs e)
        {
            // When the log file is absent, a message is shown instead of starting Notepad.
            if (File.Exists(AppSettings.ApplicationPath + "\\logs\\manage_product_data.log"))
            {
                try
                {
                    // Notepad is started with the full path, quoted; a failure to start it is shown in a
                    // message box instead of ending the program.
                    System.Diagnostics.Process.Start("notepad.exe", "\"" + AppSettings.ApplicationPath + "\\logs\\manage_product_data.log\"");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FormMain.ApplicationTitle);
                }
            }
            else
            {
                MessageBox.Show("No log file data...", FormMain.ApplicationTitle);
            }
        }

        private void buttonCleanUpPromoPictures_Click(object sender, EventArgs e)
        {
            FormCleanUpPromoPictures promoForm = new FormCleanUpPromoPictures();
            // Modal, so this screen waits until the clean-up tool is closed; it is then disposed.
            promoForm.ShowDialog();
            promoForm.Dispose();
        }

        private void buttonClearLogFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(AppSettings.ApplicationPath + "\\logs\\manage_product_data.log"))
            {
                // Nothing is deleted unless the user answers Yes to this question.
                if (MessageBox.Show("This will clear (delete) the 'Manage Product Data' log file, do you want to continue?",
                    FormMain.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The file is checked again because it can be removed while the question is
                    // open.
                    if (File.Exists(AppSettings.ApplicationPath + "\\logs\\manage_product_data.log"))
                    {
                        try
                        {
                            // If the delete fails, for example because the file is in use, the
                            // error is shown and the form stays open.
                            File.Delete(AppSettings.ApplicationPath + "\\logs\\manage_product_data.log");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, FormMain.ApplicationTitle);
                        }
                    }
                }
            }
        }

        private void buttonEditProductData_Click(object sender, EventArgs e)
        {
            // The edit form opens only on OK; Cancel, or closing the warning box, does nothing.
            if (MessageBox.Show("Warning!  Do not use this unless you know what you are doing!", FormMain.ApplicationTitle,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                FormEditProductData editDataForm = new FormEditProductData();
                editDataForm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose and only when the
            // container exists; base Form disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
