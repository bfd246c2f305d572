/*
 * Runs jobs over the products checked in the list view and shows their per-row results. Each
 * button handler collects the text of column 1 from every checked row into selectedProductIds,
 * sets currentAction, clears the old status cells, relabels columns 2 to 8 and starts
 * backgroundWorker. currentAction is the switch that both ResetListViewStatus and UpdateProductRow
 * read, so it must be set before either is called. UpdateProductRow uses Invoke so that row
 * updates can come from a thread other than the UI thread. WriteLog appends one line per call to a
 * fixed log file.
 */
namespace ProductManagerRENROVAN
{
	public partial class FormManageProductData : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens, appends and closes the file on every call. AppendText creates the file if it is
		/// missing but not the logs folder. Only message is written to the file.
		/// </summary>
		private void WriteLog(string message, string logType)
		{
			using (System.IO.StreamWriter writer = System.IO.File.AppendText(AppSettings.ApplicationPath + "\\logs\\manage_product_data.log"))
			{
				writer.WriteLine(message);
			}
		}

		/// <summary>
		/// Clears only the cells the current action fills: columns 2 to 8 for deleteData and
		/// checkStatus, and column 2 alone for restoreFromLibrary and importProductData. For any
		/// other value no text is cleared, but every row's back colour is still reset.
		/// </summary>
		private void ResetListViewStatus()
		{
			// Suspends repainting so that clearing many rows redraws the list once, at EndUpdate.
			listViewManageProductData.BeginUpdate();
			for (int i = 0; i < listViewManageProductData.Items.Count; i++)
			{
				if (currentAction == "deleteData" || currentAction == "checkStatus")
				{
					listViewManageProductData.Items[i].SubItems[2].Text = "";
					listViewManageProductData.Items[i].SubItems[3].Text = "";
					listViewManageProductData.Items[i].SubItems[4].Text = "";
					listViewManageProductData.Items[i].SubItems[5].Text = "";
					listViewManageProductData.Items[i].SubItems[6].Text = "";
					listViewManageProductData.Items[i].SubItems[7].Text = "";
					listViewManageProductData.Items[i].SubItems[8].Text = "";
				}
				if (currentAction == "restoreFromLibrary")
				{
					listViewManageProductData.Items[i].SubItems[2].Text = "";
				}
				if (currentAction == "importProductData")
				{
					listViewManageProductData.Items[i].SubItems[2].Text = "";
				}
				// The same ARGB value goes on every row, undoing any colouring from an earlier
				// run.
				listViewManageProductData.Items[i].BackColor = System.Drawing.Color.FromArgb(2024850654);
			}
			listViewManageProductData.EndUpdate();
		}

		/// <summary>
		/// values is split on every comma with no limit, so "A,B,C" gives three fields. A field
		/// that itself contains a comma becomes two fields and moves every later field along by
		/// one.
		/// </summary>
		private void UpdateProductRow(int itemIndex, bool keepChecked, string values)
		{
			// Each call gets its own context, so the delegate reads this call's row index and
			// fields even when calls overlap.
			FormManageProductData.RowUpdateContext context = new FormManageProductData.RowUpdateContext();
			context.form = this;
			context.itemIndex = itemIndex;
			context.keepChecked = keepChecked;
			context.values = values.Split(new char[]{','});
			if (currentAction == "deleteData" || currentAction == "checkStatus")
			{
				// Invoke blocks until the UI thread has run the update, so the calling thread
				// waits for each row. It needs the list view's window handle to exist.
				listViewManageProductData.Invoke(new System.Windows.Forms.MethodInvoker(context.UpdateStatusColumns));
			}
			if (currentAction == "restoreFromLibrary")
			{
				listViewManageProductData.Invoke(new System.Windows.Forms.MethodInvoker(context.UpdateRestoreColumn));
			}
			if (currentAction == "importProductData")
			{
				listViewManageProductData.Invoke(new System.Windows.Forms.MethodInvoker(context.UpdateImportColumn));
			}
		}

		/// <summary>
		/// Does nothing while a job is running. If no rows are checked, an empty selectedProductIds
		/// list is still passed on to the worker.
		/// </summary>
		private void buttonCheckStatus_Click(object sender, System.EventArgs e)
		{
			if (!backgroundWorker.IsBusy)
			{
				progressBarProgress.Value = 0;
				progressBarProgress.Refresh();
				labelProgress.Text = "Please wait...";
				labelProgress.Refresh();
				selectedProductIds = new System.Collections.Generic.List<string>();
				foreach (System.Windows.Forms.ListViewItem item in listViewManageProductData.CheckedItems)
				{
					selectedProductIds.Add(item.SubItems[1].Text);
				}
				// Must come before ResetListViewStatus, which reads currentAction to pick the
				// columns to clear.
				currentAction = "checkStatus";
				ResetListViewStatus();
				listViewManageProductData.Columns[2].Text = "Library Page Data";
				listViewManageProductData.Columns[2].Width = 170;
				listViewManageProductData.Columns[3].Text = "Product Page Data";
				listViewManageProductData.Columns[3].Width = 170;
				listViewManageProductData.Columns[4].Text = "Product Page Pictures";
				listViewManageProductData.Columns[4].Width = 135;
				listViewManageProductData.Columns[5].Text = "'No Product Page' Flag";
				listViewManageProductData.Columns[5].Width = 123;
				listViewManageProductData.Columns[6].Text = "ReadMe PDF";
				listViewManageProductData.Columns[6].Width = 85;
				listViewManageProductData.Columns[7].Text = "'No ReadMe PDF' Flag";
				listViewManageProductData.Columns[7].Width = 123;
				listViewManageProductData.Columns[8].Text = "DIM Manifest Files";
				listViewManageProductData.Columns[8].Width = 110;
				buttonCancel.Enabled = true;
				// The seven data checkboxes are cleared and disabled for a status check. Nothing
				// in this handler turns them back on.
				checkBoxSelectLibraryPages.Checked = false;
				checkBoxSelectLibraryPages.Enabled = false;
				checkBoxSelectProductPageData.Checked = false;
				checkBoxSelectProductPageData.Enabled = false;
				checkBoxSelectProductPagePictures.Checked = false;
				checkBoxSelectProductPagePictures.Enabled = false;
				checkBoxSelectNoProductPageFile.Checked = false;
				checkBoxSelectNoProductPageFile.Enabled = false;
				checkBoxSelectReadMePdf.Checked = false;
				checkBoxSelectReadMePdf.Enabled = false;
				checkBoxSelectNoReadMePdfFile.Checked = false;
				checkBoxSelectNoReadMePdfFile.Enabled = false;
				checkBoxSelectManifestFileCopies.Checked = false;
				checkBoxSelectManifestFileCopies.Enabled = false;
				// Reached only when IsBusy was false, so RunWorkerAsync is never called on a
				// worker that is already running.
				backgroundWorker.RunWorkerAsync();
			}
		}

		private void buttonDeleteSelectedData_Click(object sender, System.EventArgs e)
		{
			if (!backgroundWorker.IsBusy)
			{
				// The reachability test runs only when product page data is ticked, because &&
				// stops at the first false. If the site can't be reached, any answer but Yes
				// cancels the whole delete.
				if (checkBoxSelectProductPageData.Checked && !CheckIfUrlIsAccessible.IsReachableUri(AppSettings.StoreBaseUrl) && System.Windows.Forms.MessageBox.Show("Could not connect to RENROVAN3D.COM, check if the RENROVAN3D site or your Internet Connection is down.\r\n\r\nYou have selected deletion of Product Page Data and/or -Pictures, the program requires access to the RENROVAN3D site to check if the pages selected for deletion can be updated (are still available for download).       If you continue selected for deletion you can continue but processing will be slower.\r\n\r\nDo you want to continue?", FormMain.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				// At least one of the seven data checkboxes must be ticked, or the delete stops
				// before any confirmation.
				if (!checkBoxSelectLibraryPages.Checked && !checkBoxSelectProductPageData.Checked && !checkBoxSelectProductPagePictures.Checked && !checkBoxSelectNoProductPageFile.Checked && !checkBoxSelectReadMePdf.Checked && !checkBoxSelectNoReadMePdfFile.Checked && !checkBoxSelectManifestFileCopies.Checked)
				{
					System.Windows.Forms.MessageBox.Show("No data selected for deletion. Please use the Checkboxes to select which data you want to delete.", FormMain.ApplicationTitle);
					return;
				}
				// Cancel or closing the box leaves selectedProductIds, currentAction and the list
				// unchanged.
				if (System.Windows.Forms.MessageBox.Show("This will delete the selected data for the selected products in Product Data folder:\r\n\r\n" + AppSettings.ProductDataFolder, FormMain.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK)
				{
					progressBarProgress.Value = 0;
					progressBarProgress.Refresh();
					labelProgress.Text = "Please wait...";
					labelProgress.Refresh();
					selectedProductIds = new System.Collections.Generic.List<string>();
					System.Windows.Forms.ListView.CheckedListViewItemCollection checkedItems = listViewManageProductData.CheckedItems;
					// Unlike the other two handlers, an empty selection stops here, and the
					// progress label that was just set is cleared again.
					if (checkedItems.Count == 0)
					{
						labelProgress.Text = "";
						labelProgress.Refresh();
						System.Windows.Forms.MessageBox.Show("No products checked. Please use the Product Checkboxes to select which products you want to process.", FormMain.ApplicationTitle);
						return;
					}
					foreach (System.Windows.Forms.ListViewItem item in checkedItems)
					{
						selectedProductIds.Add(item.SubItems[1].Text);
					}
					currentAction = "deleteData";
					ResetListViewStatus();
					listViewManageProductData.Columns[2].Text = "Library Page Data";
					listViewManageProductData.Columns[2].Width = 170;
					listViewManageProductData.Columns[3].Text = "Product Page Data";
					listViewManageProductData.Columns[3].Width = 170;
					listViewManageProductData.Columns[4].Text = "Product Page Pictures";
					listViewManageProductData.Columns[4].Width = 135;
					listViewManageProductData.Columns[5].Text = "'No Product Page' Flag";
					listViewManageProductData.Columns[5].Width = 123;
					listViewManageProductData.Columns[6].Text = "ReadMe PDF";
					listViewManageProductData.Columns[6].Width = 85;
					listViewManageProductData.Columns[7].Text = "'No ReadMe PDF' Flag";
					listViewManageProductData.Columns[7].Width = 123;
					listViewManageProductData.Columns[8].Text = "DIM Manifest Files";
					listViewManageProductData.Columns[8].Width = 110;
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

		private void buttonRestoreDataFromLibraryFiles_Click(object sender, System.EventArgs e)
		{
			if (!backgroundWorker.IsBusy)
			{
				// Button2 makes No the default, so pressing Enter by accident does not start the
				// restore.
				if (System.Windows.Forms.MessageBox.Show("This will restore/update Product List Data from Library Files, do you want to continue?", FormMain.ApplicationTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				progressBarProgress.Value = 0;
				progressBarProgress.Refresh();
				labelProgress.Text = "Please wait...";
				labelProgress.Refresh();
				selectedProductIds = new System.Collections.Generic.List<string>();
				foreach (System.Windows.Forms.ListViewItem item in listViewManageProductData.CheckedItems)
				{
					selectedProductIds.Add(item.SubItems[1].Text);
				}
				currentAction = "restoreFromLibrary";
				ResetListViewStatus();
				// Restore reports in column 2 only. Columns 3 to 8 get width 0, which hides them
				// until a status check or delete sets their widths again.
				listViewManageProductData.Columns[2].Text = "Data Restore Status";
				listViewManageProductData.Columns[2].Width = 220;
				listViewManageProductData.Columns[3].Text = "";
				listViewManageProductData.Columns[3].Width = 0;
				listViewManageProductData.Columns[4].Text = "";
				listViewManageProductData.Columns[4].Width = 0;
				listViewManageProductData.Columns[5].Text = "";
				listViewManageProductData.Columns[5].Width = 0;
				listViewManageProductData.Columns[6].Text = "";
				listViewManageProductData.Columns[6].Width = 0;
				listViewManageProductData.Columns[7].Text = "";
				listViewManageProductData.Columns[7].Width = 0;
				listViewManageProductData.Columns[8].Text = "";
				listViewManageProductData.Columns[8].Width = 0;
				buttonCancel.Enabled = true;
				backgroundWorker.RunWorkerAsync();
			}
		}
	}
}
