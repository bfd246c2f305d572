/*
 * Shows and edits the shared product list in AppSettings.DIMInstallList, where each entry is a
 * product id and a product name joined by "§|§". On load the ListView is filled from that list.
 * Removing a row rebuilds its stored entry and refreshes the view. Both copy buttons turn the list
 * into a "sku::" expression and put it on the clipboard, and one of them then starts the program
 * at AppSettings.DimExecutablePath.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    public partial class FormDimInstallList : Form
    {
        public FormDimInstallList()
        {
            InitializeComponent();
        }

        private void FormDimInstallList_Load(object sender, EventArgs e)
        {
            // With no executable path set, the start button is hidden, so its handler can only be
            // reached when a path was present at load time.
            if (string.IsNullOrEmpty(AppSettings.DimExecutablePath))
                buttonCopyAndStartDim.Visible = false;
            // A null list leaves the view empty; PopulateList would throw if it iterated a null
            // list.
            if (AppSettings.DIMInstallList == null)
                return;
            PopulateList();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // clear the install list and close
        private void buttonCloseAndClearList_Click(object sender, EventArgs e)
        {
            // A new empty list is assigned rather than the existing one being cleared, and the
            // form closes straight away.
            AppSettings.DIMInstallList = new List<string>();
            Close();
        }

        // Copy all list items to the clipboard
        private void buttonCopyDimExpressionString_Click(object sender, EventArgs e)
        {
            if (AppSettings.DIMInstallList == null || AppSettings.DIMInstallList.Count <= 0)
                return;
            // Ids lose their leading zeros and each gets a trailing comma. For example,
            // "00123§|§A" and "045§|§B" build "sku::123,45,".
            string str = "sku::";
            foreach (string productstring in AppSettings.DIMInstallList)
            {
                // product id string without leading zeros
                string strProdId = productstring.Split(new string[1] { "§|§" }, StringSplitOptions.None)[0].TrimStart('0');
                str = str + strProdId + ",";
            }
            // Drops the final comma, so the example above becomes "sku::123,45".
            string dimSearchExpression = str.Substring(0, str.Length - 1);
            if (string.IsNullOrEmpty(dimSearchExpression))
                return;
            try
            {
                // With copy set to true, the text stays on the clipboard after the application
                // exits. A busy clipboard is retried 3 times, 100 ms apart, before the call
                // throws.
                Clipboard.SetDataObject( dimSearchExpression, copy: true, retryTimes: 3, retryDelay: 100 );
            }
            catch (Exception)
            {
                MessageBox.Show("Copy to Clipboard failed - please try again...", FormMain.ApplicationTitle);
            }
        }

        // copy all list items to the clipboard and run DIM
        private void buttonCopyAndStartDim_Click(object sender, EventArgs e)
        {
            if (AppSettings.DIMInstallList != null &&
                AppSettings.DIMInstallList.Count > 0)
            {
                string str = "sku::";
                foreach (string productString in AppSettings.DIMInstallList)
                {
                    // product id string without leading zeros
                    string strProdId = productString.Split(new string[1] { "§|§" }, StringSplitOptions.None)[0].TrimStart('0');
                    str = str + strProdId + ",";
                }
                string dimSearchExpression = str.Substring(0, str.Length - 1);
                if (!string.IsNullOrEmpty(dimSearchExpression))
                {
                    try
                    {
                        Clipboard.SetDataObject( dimSearchExpression, copy: true, retryTimes: 3, retryDelay: 100 );
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Copy to Clipboard failed - please try again...", FormMain.ApplicationTitle);
                        // If the copy fails, the program is not started.
                        return;
                    }
                }
                try
                {
                    Process.Start(AppSettings.DimExecutablePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Start DIM\r\n\r\n" + ex.Message);
                }
            }
        }

        // remove selected item from list 
        private void removeSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewDimInstallList.SelectedItems.Count <= 0)
                return;
            // Rebuilds the stored string from both columns. List.Remove deletes only the first
            // entry equal to it.
            string str = listViewDimInstallList.SelectedItems[0].SubItems[0].Text + "§|§" + listViewDimInstallList.SelectedItems[0].SubItems[1].Text;
            AppSettings.DIMInstallList.Remove(str);
            PopulateList();
        }

        // populate list
        private void PopulateList()
        {
            listViewDimInstallList.Items.Clear();
            foreach (string str in AppSettings.DIMInstallList)
            {
                string[] strArray = str.Split(new string[1] { "§|§" }, StringSplitOptions.None);
                // An entry without the separator has no strArray[1], so it throws
                // IndexOutOfRangeException.
                listViewDimInstallList.Items.Add(strArray[0]).SubItems.Add(strArray[1]);
            }
        }
    }
}
