namespace ProductManagerRENROVAN
{
	public partial class FormManageProductData : System.Windows.Forms.Form
	{
		private void WriteLog(string message, string logType)
		{
			// AppendText creates the log file if it is missing, but the logs folder must already
			// exist. Each call opens and closes the file, so a line is written even if the program
			// later stops.
			using (System.IO.StreamWriter writer = System.IO.File.AppendText(AppPaths.AppDataFolder + "\\logs\\manage_product_data.log"))
			{
				writer.WriteLine(message);
			}
		}

		private void ResetListViewStatus()
		{
			listViewProducts.BeginUpdate();
			// BeginUpdate and EndUpdate stop the list from redrawing after every cell change while
			// all rows are cleared.
			for (int i = 0; i < listViewProducts.Items.Count; i++)
			{
				if (currentAction == "deleteData" || currentAction == "checkStatus")
				{
					listViewProducts.Items[i].SubItems[2].Text = "";
					listViewProducts.Items[i].SubItems[3].Text = "";
					listViewProducts.Items[i].SubItems[4].Text = "";
					listViewProducts.Items[i].SubItems[5].Text = "";
					listViewProducts.Items[i].SubItems[6].Text = "";
					listViewProducts.Items[i].SubItems[7].Text = "";
					listViewProducts.Items[i].SubItems[8].Text = "";
				}
				if (currentAction == "restoreFromLibrary")
				{
					listViewProducts.Items[i].SubItems[2].Text = "";
				}
				if (currentAction == "importProductData")
				{
					listViewProducts.Items[i].SubItems[2].Text = "";
				}
				// Every row gets the same background colour, whatever the action.
				listViewProducts.Items[i].BackColor = System.Drawing.Color.FromArgb(2024850654);
			}
			listViewProducts.EndUpdate();
		}

		/// <summary>
		/// values is a comma-separated list of cell texts for the row at itemIndex.
		/// </summary>
		private void UpdateProductRow(int itemIndex, bool success, string values)
		{
			FormManageProductData.RowUpdateContext context = new FormManageProductData.RowUpdateContext();
			context.form = this;
			context.itemIndex = itemIndex;
			context.success = success;
			// The values string is split on commas only. A value that itself contains a comma
			// would be split into two columns.
			context.values = values.Split(new char[]{','});
			if (currentAction == "deleteData" || currentAction == "checkStatus")
			{
				// Invoke runs the update on the UI thread and blocks this background thread until
				// the row is repainted, so rows update in the order the worker reports them.
				listViewProducts.Invoke(new System.Windows.Forms.MethodInvoker(context.UpdateStatusColumns));
			}
			if (currentAction == "restoreFromLibrary")
			{
				listViewProducts.Invoke(new System.Windows.Forms.MethodInvoker(context.UpdateRestoreColumn));
			}
			if (currentAction == "importProductData")
			{
				listViewProducts.Invoke(new System.Windows.Forms.MethodInvoker(context.UpdateImportColumn));
			}
		}

		private void ButtonCheckStatus_Click(object sender, System.EventArgs e)
		{
			// RunWorkerAsync throws InvalidOperationException while the worker is busy, so a click
			// during a run does nothing.
			if (!backgroundWorker.IsBusy)
			{
				progressBar.Value = 0;
				// Refresh paints the reset progress bar and label at once, before the long-running
				// work starts.
				progressBar.Refresh();
				labelStatus.Text = "Please wait...";
				labelStatus.Refresh();
				// A new list is made for each run so the worker sees only the products checked
				// now. Column 1 holds the product id.
				selectedProductIds = new System.Collections.Generic.List<string>();
				foreach (System.Windows.Forms.ListViewItem item in listViewProducts.CheckedItems)
				{
					selectedProductIds.Add(item.SubItems[1].Text);
				}
				currentAction = "checkStatus";
				// ResetListViewStatus chooses which columns to clear from currentAction, so the
				// action must be assigned before this call.
				ResetListViewStatus();
				listViewProducts.Columns[2].Text = "Library Page Data";
				listViewProducts.Columns[2].Width = 170;
				listViewProducts.Columns[3].Text = "Product Page Data";
				listViewProducts.Columns[3].Width = 170;
				listViewProducts.Columns[4].Text = "Product Page Pictures";
				listViewProducts.Columns[4].Width = 135;
				listViewProducts.Columns[5].Text = "'No Product Page' Flag";
				listViewProducts.Columns[5].Width = 123;
				listViewProducts.Columns[6].Text = "ReadMe PDF";
				listViewProducts.Columns[6].Width = 85;
				listViewProducts.Columns[7].Text = "'No ReadMe PDF' Flag";
				listViewProducts.Columns[7].Width = 123;
				listViewProducts.Columns[8].Text = "DIM Manifest Files";
				listViewProducts.Columns[8].Width = 110;
				buttonCancel.Enabled = true;
				// A status check deletes nothing, so the deletion checkboxes are cleared and
				// disabled for the run.
				checkBoxLibraryPageData.Checked = false;
				checkBoxLibraryPageData.Enabled = false;
				checkBoxProductPageData.Checked = false;
				checkBoxProductPageData.Enabled = false;
				checkBoxProductPagePictures.Checked = false;
				checkBoxProductPagePictures.Enabled = false;
				checkBoxNoProductPageFlag.Checked = false;
				checkBoxNoProductPageFlag.Enabled = false;
				checkBoxReadMePdf.Checked = false;
				checkBoxReadMePdf.Enabled = false;
				checkBoxNoReadMePdfFlag.Checked = false;
				checkBoxNoReadMePdfFlag.Enabled = false;
				checkBoxDimManifestFiles.Checked = false;
				checkBoxDimManifestFiles.Enabled = false;
				backgroundWorker.RunWorkerAsync();
			}
		}

		private void ButtonDeleteData_Click(object sender, System.EventArgs e)
		{
			// Deletion uses the same guard; a click while a run is in progress returns without
			// starting anything.
			if (!backgroundWorker.IsBusy)
			{
				// This prompt appears only when product page data is selected for deletion and the
				// connection check fails. Any answer other than Yes stops the deletion before
				// anything is changed.
				if (checkBoxProductPageData.Checked && !CheckInternetConnection.IsConnected() && System.Windows.Forms.MessageBox.Show("Could not connect to RENROVAN3D.COM, check if the RENROVAN3D site or your Internet Connection is down.\r\n\r\nYou have selected deletion of Product Page Data and/or -Pictures, the program requires access to the RENROVAN3D site to check if the pages selected for deletion can be updated (are still available for download).       If you continue selected for deletion you can continue but processing will be slower.\r\n\r\nDo you want to continue?", AppSettings.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				if (!checkBoxLibraryPageData.Checked && !checkBoxProductPageData.Checked && !checkBoxProductPagePictures.Checked && !checkBoxNoProductPageFlag.Checked && !checkBoxReadMePdf.Checked && !checkBoxNoReadMePdfFlag.Checked && !checkBoxDimManifestFiles.Checked)
				{
					System.Windows.Forms.MessageBox.Show("No data selected for deletion. Please use the Checkboxes to select which data you want to delete.", AppSettings.ApplicationTitle);
					return;
				}
				if (System.Windows.Forms.MessageBox.Show("This will delete the selected data for the selected products in Product Data folder:\r\n\r\n" + AppPaths.ProductDataFolder, AppSettings.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK)
				{
					progressBar.Value = 0;
					progressBar.Refresh();
					labelStatus.Text = "Please wait...";
					labelStatus.Refresh();
					selectedProductIds = new System.Collections.Generic.List<string>();
					System.Windows.Forms.ListView.CheckedListViewItemCollection checkedItems = listViewProducts.CheckedItems;
					// An empty selection is rejected only for deletion. Check status and restore
					// start the worker even when no products are checked.
					if (checkedItems.Count == 0)
					{
						System.Windows.Forms.MessageBox.Show("No products checked. Please use the Product Checkboxes to select which products you want to process.", AppSettings.ApplicationTitle);
						return;
					}
					foreach (System.Windows.Forms.ListViewItem item in checkedItems)
					{
						selectedProductIds.Add(item.SubItems[1].Text);
					}
					currentAction = "deleteData";
					ResetListViewStatus();
					listViewProducts.Columns[2].Text = "Library Page Data";
					listViewProducts.Columns[2].Width = 170;
					listViewProducts.Columns[3].Text = "Product Page Data";
					listViewProducts.Columns[3].Width = 170;
					listViewProducts.Columns[4].Text = "Product Page Pictures";
					listViewProducts.Columns[4].Width = 135;
					listViewProducts.Columns[5].Text = "'No Product Page' Flag";
					listViewProducts.Columns[5].Width = 123;
					listViewProducts.Columns[6].Text = "ReadMe PDF";
					listViewProducts.Columns[6].Width = 85;
					listViewProducts.Columns[7].Text = "'No ReadMe PDF' Flag";
					listViewProducts.Columns[7].Width = 123;
					listViewProducts.Columns[8].Text = "DIM Manifest Files";
					listViewProducts.Columns[8].Width = 110;
					buttonCancel.Enabled = true;
					backgroundWorker.RunWorkerAsync();
					return;
				}
			}
			else
			{
				return;
			}
		}

		private void ButtonRestoreFromLibrary_Click(object sender, System.EventArgs e)
		{
			if (!backgroundWorker.IsBusy)
			{
				if (System.Windows.Forms.MessageBox.Show("This will restore/update Product List Data from Library Files, do you want to continue?", AppSettings.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				progressBar.Value = 0;
				progressBar.Refresh();
				labelStatus.Text = "Please wait...";
				labelStatus.Refresh();
				selectedProductIds = new System.Collections.Generic.List<string>();
				foreach (System.Windows.Forms.ListViewItem item in listViewProducts.CheckedItems)
				{
					selectedProductIds.Add(item.SubItems[1].Text);
				}
				ResetListViewStatus();
				listViewProducts.Columns[2].Text = "Data Restore Status";
				listViewProducts.Columns[2].Width = 220;
				listViewProducts.Columns[3].Text = "";
				// A width of 0 hides the column. Restore reports through column 2 only.
				listViewProducts.Columns[3].Width = 0;
				listViewProducts.Columns[4].Text = "";
				listViewProducts.Columns[4].Width = 0;
				listViewProducts.Columns[5].Text = "";
				listViewProducts.Columns[5].Width = 0;
				listViewProducts.Columns[6].Text = "";
				listViewProducts.Columns[6].Width = 0;
				listViewProducts.Columns[7].Text = "";
				listViewProducts.Columns[7].Width = 0;
				listViewProducts.Columns[8].Text = "";
				listViewProducts.Columns[8].Width = 0;
				currentAction = "restoreFromLibrary";
				buttonCancel.Enabled = true;
				backgroundWorker.RunWorkerAsync();
			}
		}
	}
}
