namespace ProductManagerRENROVAN
{
    public partial class FormManageProductData
    {
        /// <summary>
        /// One row update handed from the background worker to the UI thread (UpdateProductRow):
        /// values[0] is the SKU, the later values are the status fields of the run.
        /// </summary>
        internal class RowUpdateContext
        {
            public FormManageProductData form;
            public int itemIndex;
            public bool keepChecked;
            public string[] values;

            /// <summary>
            /// Check Status and Delete: the seven status fields go to columns 2 to 8.
            /// </summary>
            public void UpdateStatusColumns()
            {
                System.Windows.Forms.ListViewItem item = form.listViewManageProductData.Items[itemIndex];
                for (int i = 1; i < values.Length && i <= 7; i++)
                {
                    item.SubItems[i + 1].Text = values[i];
                }
                item.Checked = keepChecked;
            }

            /// <summary>
            /// Restore from library files: the status goes to column 2.
            /// </summary>
            public void UpdateRestoreColumn()
            {
                UpdateSingleColumn();
            }

            /// <summary>
            /// Import product page data: the status goes to column 2.
            /// </summary>
            public void UpdateImportColumn()
            {
                UpdateSingleColumn();
            }

            private void UpdateSingleColumn()
            {
                System.Windows.Forms.ListViewItem item = form.listViewManageProductData.Items[itemIndex];
                item.SubItems[2].Text = string.Join(",", values, 1, values.Length - 1);
                item.Checked = keepChecked;
            }
        }
    }
}
