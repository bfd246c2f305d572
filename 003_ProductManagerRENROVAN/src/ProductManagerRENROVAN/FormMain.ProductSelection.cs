/*
 * Handles keyboard actions on the product list and the selection of a product by id from outside
 * this form. The product's id is then shown either in an offline view (product page, library page
 * or images) or in the web browser at the store address. ProductList rows are read by the list
 * view's selected index, so the two are assumed to be in the same order, with column 0 of each row
 * holding the id. Ctrl+Enter opens the first promo picture found, Ctrl+Left moves focus to the
 * browser, Left switches between views, and any other key refreshes the view for the selected row.
 * Two menu handlers copy the product address and open the URL list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProductManagerRENROVAN;


namespace ProductManagerRENROVAN;

public partial class FormMain : Form
{
	private void listViewProducts_KeyUp(object sender, KeyEventArgs e)
	{
		// Every key release resets this to "normal"; SelectProduct sets OnTopWindowMode instead,
		// so the value records which path chose the product last.
		RecentStoreUsed = "normal";
		if (e.Control &&
		    e.KeyCode == Keys.Return)
		{
			if (listViewProducts.SelectedItems.Count == 0)
			{
				return;
			}

			// The folder name comes from the second column of the list item, while the other key
			// paths read the id from ProductList.
			var value = listViewProducts.SelectedItems[0].SubItems[1].Text;
			// Search order is picture number first, then extension: renrovan-01.jpg, .jpeg, .png, then
			// renrovan-02, then renrovan-03. The first file found is shown; if none exists, nothing opens.
			if (File.Exists(Utilities.LibraryDataPath + "\\" + value + "\\" +
			                Utilities.PromoImagesFolder + "\\renrovan-01.jpg"))
			{
				// ShowDialog blocks until the viewer is closed, so at most one picture opens per
				// key press.
				var formPictureViewer = new FormPictureViewer(Utilities.LibraryDataPath + "\\" +
				                                              value + "\\" +
				                                              Utilities.PromoImagesFolder +
				                                              "\\renrovan-01.jpg");
				formPictureViewer.ShowDialog();
			}
			else if (File.Exists(
				Utilities.LibraryDataPath + "\\" + value + "\\" +
				Utilities.PromoImagesFolder + "\\renrovan-01.jpeg"))
			{
				var formPictureViewer2 = new FormPictureViewer(Utilities
					                                               .LibraryDataPath +
				                                               "\\" + value + "\\" +
				                                               Utilities
					                                               .PromoImagesFolder +
				                                               "\\renrovan-01.jpeg");
				formPictureViewer2.ShowDialog();
			}
			else if (File.Exists(
				Utilities.LibraryDataPath + "\\" + value + "\\" +
				Utilities.PromoImagesFolder + "\\renrovan-01.png"))
			{
				var formPictureViewer3 = new FormPictureViewer(Utilities
					                                               .LibraryDataPath +
				                                               "\\" + value + "\\" +
				                                               Utilities
					                                               .PromoImagesFolder +
				                                               "\\renrovan-01.png");
				formPictureViewer3.ShowDialog();
			}
			else if (File.Exists(
				Utilities.LibraryDataPath + "\\" + value + "\\" +
				Utilities.PromoImagesFolder + "\\renrovan-02.jpg"))
			{
				var formPictureViewer4 = new FormPictureViewer(Utilities
					                                               .LibraryDataPath +
				                                               "\\" + value + "\\" +
				                                               Utilities
					                                               .PromoImagesFolder +
				                                               "\\renrovan-02.jpg");
				formPictureViewer4.ShowDialog();
			}
			else if (File.Exists(
				Utilities.LibraryDataPath + "\\" + value + "\\" +
				Utilities.PromoImagesFolder + "\\renrovan-02.jpeg"))
			{
				var formPictureViewer5 = new FormPictureViewer(Utilities
					                                               .LibraryDataPath +
				                                               "\\" + value + "\\" +
				                                               Utilities
					                                               .PromoImagesFolder +
				                                               "\\renrovan-02.jpeg");
				formPictureViewer5.ShowDialog();
			}
			else if (File.Exists(
				Utilities.LibraryDataPath + "\\" + value + "\\" +
				Utilities.PromoImagesFolder + "\\renrovan-02.png"))
			{
				var formPictureViewer6 = new FormPictureViewer(Utilities
					                                               .LibraryDataPath +
				                                               "\\" + value + "\\" +
				                                               Utilities
					                                               .PromoImagesFolder +
				                                               "\\renrovan-02.png");
				formPictureViewer6.ShowDialog();
			}
			else if (File.Exists(
				Utilities.LibraryDataPath + "\\" + value + "\\" +
				Utilities.PromoImagesFolder + "\\renrovan-03.jpg"))
			{
				var formPictureViewer7 = new FormPictureViewer(Utilities
					                                               .LibraryDataPath +
				                                               "\\" + value + "\\" +
				                                               Utilities
					                                               .PromoImagesFolder +
				                                               "\\renrovan-03.jpg");
				formPictureViewer7.ShowDialog();
			}
			else if (File.Exists(
				Utilities.LibraryDataPath + "\\" + value + "\\" +
				Utilities.PromoImagesFolder + "\\renrovan-03.jpeg"))
			{
				var formPictureViewer8 = new FormPictureViewer(Utilities
					                                               .LibraryDataPath +
				                                               "\\" + value + "\\" +
				                                               Utilities
					                                               .PromoImagesFolder +
				                                               "\\renrovan-03.jpeg");
				formPictureViewer8.ShowDialog();
			}
			else if (File.Exists(
				Utilities.LibraryDataPath + "\\" + value + "\\" +
				Utilities.PromoImagesFolder + "\\renrovan-03.png"))
			{
				var formPictureViewer9 = new FormPictureViewer(Utilities
					                                               .LibraryDataPath +
				                                               "\\" + value + "\\" +
				                                               Utilities
					                                               .PromoImagesFolder +
				                                               "\\renrovan-03.png");
				formPictureViewer9.ShowDialog();
			}

			// Focus goes back to the list after the viewer closes, and also when no picture file
			// was found.
			listViewProducts.Select();
			return;
		}

		if (e.Control &&
		    e.KeyCode == Keys.Left)
		{
			// This test must come before the plain Left test below, because KeyCode is Left in
			// both cases and the Left branch would otherwise also run on Ctrl+Left.
			webBrowserMain.Select();
			return;
		}

		if (e.KeyCode == Keys.Left)
		{
			// The first Left press switches to offline mode, because the view toggle below only
			// shows content in offline mode; Select keeps keyboard focus on the list.
			if (!checkBoxOffLineMode.Checked)
			{
				checkBoxOffLineMode.Checked = true;
				listViewProducts.Select();
			}

			// Each Left press swaps the view and flips the flag. With the flag false, the product
			// page is shown and the flag becomes true; the next press shows images and sets it
			// back to false. The click handlers are called directly with null arguments.
			if (_productPageDataSelected)
			{
				radioButtonShowImages.Checked = true;
				radioButtonShowImages_Click(null, null);
				_productPageDataSelected = false;
			}
			else
			{
				radioButtonShowProductPageInfo.Checked = true;
				radioButtonShowProductPageInfo_Click(null, null);
				_productPageDataSelected = true;
			}

			return;
		}

		try
		{
			// Arrow, Home and other keys end up here after the list has moved its selection, so
			// the view follows the newly selected row.
			if (listViewProducts.SelectedIndices.Count > 0)
			{
				var num = listViewProducts.SelectedIndices[0];
				var sku = ProductList[num][0];
				// Run before the view is chosen, for both offline and browser display.
				ReadMePdfButtonStrikeOut(sku);
				if (checkBoxOffLineMode.Checked)
				{
					// These are three separate checks, so OffLineMode runs once for each view
					// whose radio button is checked.
					if (radioButtonShowProductPageInfo.Checked)
					{
						OffLineMode(sku, AppStrings.ProductPageViewMode);
					}

					if (radioButtonShowLibraryPageInfo.Checked)
					{
						OffLineMode(sku, AppStrings.LibraryPageViewMode);
					}

					if (radioButtonShowImages.Checked)
					{
						OffLineMode(sku, AppStrings.ImagesViewMode);
					}
				}
				else
				{
					webBrowserMain.Navigate(AppStrings.ProductUrlPrefix + sku);
				}
			}
		}
		catch (Exception ex)
		{
			// The full exception text, stack trace included, is shown instead of letting the error
			// leave the event handler.
			MessageBox.Show(ex.ToString());
		}
	}

	public void SelectProduct(string id,
		string viewMode)
	{
		try
		{
			// Forcing offline mode here means the browser branch further down runs only if
			// something clears the checkbox in between.
			checkBoxOffLineMode.Checked = true;
			if (WindowState == FormWindowState.Minimized || WindowState == FormWindowState.Maximized)
			{
				WindowState = FormWindowState.Normal;
			}

			// A checked library page view overrides the requested mode. Otherwise the images or
			// product page radio is switched to match; any other mode value leaves the radios
			// unchanged.
			if (radioButtonShowLibraryPageInfo.Checked)
			{
				viewMode = AppStrings.LibraryPageViewMode;
			}
			else if (viewMode == AppStrings.ImagesViewMode)
			{
				radioButtonShowImages.Checked = true;
				radioButtonShowImages_Click(null, null);
			}
			else if (viewMode == AppStrings.ProductPageViewMode)
			{
				radioButtonShowProductPageInfo.Checked = true;
				radioButtonShowProductPageInfo_Click(null, null);
			}

			// Linear search for the array row whose column 0 equals id; rowIndex ends as that row's
			// index.
			var rowIndex = 0;
			// If no row matches, rowIndex ends equal to the row count (3 rows, no match gives 3),
			// and the item lookup below throws, which the catch reports.
			foreach (var row in ProductList)
			{
				if (row[0] == id)
				{
					break;
				}

				rowIndex++;
			}

			if (listViewProducts.Items.Count == 0)
			{
				return;
			}

			// The view is refreshed only when something was already selected, and before the
			// selection moves, using the id passed in.
			if (listViewProducts.SelectedIndices.Count > 0)
			{
				if (checkBoxOffLineMode.Checked)
				{
					OffLineMode(id, viewMode);
				}
				else
				{
					webBrowserMain.Navigate(AppStrings.ProductUrlPrefix + id);
				}
			}

			// Clearing first leaves exactly one item selected; setting TopItem scrolls that row to
			// the top of the list.
			listViewProducts.SelectedItems.Clear();
			listViewProducts.Items[rowIndex].Selected = true;
			listViewProducts.TopItem = listViewProducts.Items[rowIndex];
			RecentStoreUsed = AppStrings.OnTopWindowMode;
			// Setting TopMost on and then off brings the window to the front without keeping it
			// above other windows.
			TopMost = true;
			TopMost = false;
			FormBrowseProductThumbnails.Selected = true;
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}
	}

	private void listViewProducts_ItemSelectionChanged(object sender,
		ListViewItemSelectionChangedEventArgs e)
	{
	}

	// The view a thumbnail click shows first: "productData" or "promoPictures"; set by
	// FormBrowseProductThumbnails.
	public static string RecentClicked;
	// Set by the order-page button so that the next DocumentCompleted fills in the store login.
	private bool orderPageLoginPending;

	/// <summary>
	/// Copies the store page address of the selected product to the clipboard.
	/// </summary>
	private void copyProductURLToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (listViewProducts.SelectedIndices.Count == 0)
		{
			return;
		}
		// Parsing and reformatting puts the id in plain integer form, so "0042" becomes "42"; a
		// non-numeric id throws FormatException, which this handler does not catch.
		var id = Convert.ToInt32(ProductList[listViewProducts.SelectedIndices[0]][0]).ToString();
		// The clipboard data is kept after the application exits, and setting it is retried 5
		// times, 100 ms apart, if the clipboard is busy.
		Clipboard.SetDataObject(AppStrings.ProductUrlPrefix + id, true, 5, 100);
	}

	/// <summary>
	/// Opens the URL list (filled by "add checked products to URL list") in FormProductUrlManager.
	/// </summary>
	private void uRLListManagerToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// A null list and an empty list get the same message, and no dialog opens.
		if (Legacy.ProductUrlList == null || Legacy.ProductUrlList.Count == 0)
		{
			MessageBox.Show("The URL list is empty.", ApplicationTitle);
			return;
		}
		new FormProductUrlManager(true).ShowDialog();
	}
}
