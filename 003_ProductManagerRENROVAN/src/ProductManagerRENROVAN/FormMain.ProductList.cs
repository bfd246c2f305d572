/*
 * Turns the rows of Legacy.ProductTable into ProductList, a seven-field string row per product,
 * sorted by product name, and shows it in listViewProducts. A column click maps the clicked
 * display column back to its ProductList field, re-sorts, and calls UpdateListView. UpdateListView
 * rebuilds the items, selects the first row, loads its offline page for the chosen view and
 * refreshes the status bar. UpdateListView reads ProductList without a null check, so SortAllItems
 * must run first.
 */
using ProductManagerRENROVAN;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ProductManagerRENROVAN;

public partial class FormMain : Form
{
    // Mode of the list view: "normal", "listAll" (FormBrowseProductThumbnails) or the unregistered mode; set when the list is rebuilt or searched.
    public static string RecentStoreUsed;
    // Name of FormBrowseProductThumbnails, found among the open forms by UpdateListView.
    private const string ThumbnailsFormName = "FormShowFirstPromoAll";

    private void SortAllItems()
    {
        ProductList = null;

        ProductList = new string[countListFields][];
        // The array is sized by countListFields but filled up to Legacy.ProductTable.Length, so the
        // two counts must agree or rows are left null or the index runs past the end.
        for (int i = 0; i < Legacy.ProductTable.Length; i++)
        {
            ProductList[i] = new string[Configuration.ColumnCount];

            // Field order is 0 sku, 1 name, 2 order date, 3 order number, 4 creator, 5 folder, 6
            // sale date; the column-click mapping and UpdateListView depend on these indices.
            ProductList[i][0] = Legacy.ProductTable[i][(int)Ddata.ProductData.DataColumns.Sku];
            ProductList[i][1] = Legacy.ProductTable[i][(int)Ddata.ProductData.DataColumns.ProductName];
            ProductList[i][2] = Legacy.ProductTable[i][(int)Ddata.ProductData.DataColumns.OrderDate];
            ProductList[i][3] = Legacy.ProductTable[i][(int)Ddata.ProductData.DataColumns.OrderNumber];
            ProductList[i][4] = Legacy.ProductTable[i][(int)Ddata.ProductData.DataColumns.Creator];
            ProductList[i][5] = Legacy.ProductTable[i][(int)Ddata.ProductData.DataColumns.ProductFolder];
            ProductList[i][6] = Legacy.ProductTable[i][(int)Ddata.ProductData.DataColumns.SaleDate];
        }

        // String.Compare uses the thread's culture, so this makes the name order the same on every
        // locale; the setting stays on the thread afterwards.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        Array.Sort(ProductList, (x, y) => String.Compare(x[1], y[1]));
    }

    private void listViewProducts_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (ProductList == null || ProductList.Length < 1)
        {
            return;
        }

        listViewProducts.Items.Clear();
        listViewProducts.Refresh();

        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

        // columns by clicking column header 0 != 1 -> 1 != 0 (sku, product name)
        int c = e.Column;
        // Display columns are name, sku, order date, order number, sale date, creator, folder, so
        // each header index is mapped to its field: clicking header 4 (sale date) sorts by field
        // 6, and an unknown index falls back to the name.
        if (c == 0)
        {
            c = 1;
        }
        else if (c == 1)
        {
            c = 0;
        }
        else if (c == 4)
        {
            c = 6;
        }
        else if (c == 5)
        {
            c = 4;
        }
        else if (c == 6)
        {
            c = 5;
        }
        else if (c != 2 && c != 3)
        {
            c = 1;
        }

        // Every field is compared as text, so the sort is always ascending and numbers order by
        // characters, for example "10" before "9".
        Array.Sort(ProductList, (x, y) => x[c].CompareTo(y[c]));
        UpdateListView();
    }

    private void UpdateListView()
    {
        checkBoxOffLineMode.Checked = true;

        listViewProducts.Items.Clear();
        // Restores the checkboxes that btnSearch_Click turns off while a search runs.
        listViewProducts.CheckBoxes = true; // listView on FormBrowseProducts

        listViewProducts.BeginUpdate();
        for (int i = 0; i < ProductList.Length; i++)
        {
            try
            {
                // Items are added in ProductList order, so a list index also indexes ProductList,
                // as the lookup below relies on.
                ListViewItem lvi = listViewProducts.Items.Add(ProductList[i][1]);
                lvi.SubItems.Add(ProductList[i][0]);
                lvi.SubItems.Add(ProductList[i][2]);
                lvi.SubItems.Add(ProductList[i][3]);
                lvi.SubItems.Add(ProductList[i][6]);
                lvi.SubItems.Add(ProductList[i][4]);
                lvi.SubItems.Add(ProductList[i][5]);
            }
            catch (Exception ex)
            {
                // A failing row shows its error and the loop goes on with the remaining rows.
                MessageBox.Show(I18N.strings.ErrorAddingRecord + ex);
            }
        }
        RecentStoreUsed = I18N.strings.LoadPage;

        listViewProducts.EndUpdate();

        if (listViewProducts.Items.Count > 0)
        {
            // make sure a row is selected after updating list
            listViewProducts.Items[0].Selected = true;
            // The list was just cleared, so the only selected index below is 0.
            listViewProducts.Select();
        }
        else
        {
            webBrowserMain.DocumentText = I18N.strings.NoItemsFound;
        }

        if (listViewProducts.SelectedIndices.Count > 0)
        {
            int i = listViewProducts.SelectedIndices[0];

            // Field 0 is the sku; it is what the offline page lookup and the strike out check
            // receive.
            string sku = ProductList[i][0];
            ReadMePdfButtonStrikeOut(sku);

            string orderNumber = ProductList[i][3];
            OrderPageButtonStrikeOut(orderNumber);


            // If none of these radio buttons is checked, no offline page is loaded.
            if (radioButtonShowProductPageInfo.Checked)
            {
                OffLineMode(sku, ResourceFileNames.ProductInfo);
            }
            else if (radioButtonShowImages.Checked)
            {
                OffLineMode(sku, ResourceFileNames.MainImage);
            }
            else if (radioButtonShowLibraryPageInfo.Checked)
            {
                OffLineMode(sku, ResourceFileNames.LibraryPage);
            }
        }

        foreach (Form f in Application.OpenForms) {
            // UpdateImages runs once for each open form with this name.
            if (f.Name == ThumbnailsFormName)
            {
                FormBrowseProductThumbnails.UpdateImages();
            }
        }

        tabControl1.SelectedIndex = 0;
        CheckForMissingDataFields.HasMissingData();
        // The total only grows: with a stored total of 120 and a filtered table of 40 rows, it
        // stays 120.
        Configuration.ProductCountTotal = Math.Max(Configuration.ProductCountTotal, Legacy.ProductTable.Length);
        toolStripStatusLabelProductsTotal.Text = I18N.strings.ProductsTotal + Configuration.ProductCountTotal.ToString();
        toolStripStatusLabelActiveItems.Text = I18N.strings.ActiveFilters + Legacy.ProductTable.Length.ToString();
        toolStripStatusLabelProductsHidden.Text = I18N.strings.HiddenProducts + Configuration.HiddenProductCount.ToString();
        toolStripStatusLabelProductsListed.Text = I18N.strings.ProductsListed + countListFields.ToString();
        toolStripStatusLabelProductsIncompleteData.Text = I18N.strings.TotalOfProductsWithIncompleteData + Legacy.ProductsWithIncompleteData.ToString();
        statusStripMain.Refresh();
    }
}
