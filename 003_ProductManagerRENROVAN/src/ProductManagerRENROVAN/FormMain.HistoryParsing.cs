/*
 * Downloads the product history page, turns the product list embedded in it into rows for the
 * product list view, and sorts those rows by name. The method returns true when it stops early:
 * when the page check fails or parsing throws. It returns false once the table is built. Its
 * results live in shared state rather than the return value: _jsonData holds the 19 raw fields per
 * product, Legacy.ProductTable holds the display rows, Configuration.OriginalLineArray keeps an
 * id/name copy, and Configuration.Count holds the row count. SortAllItems runs last, so it sees
 * the finished table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace ProductManagerRENROVAN
{
	// Format information on the products in the local library.
	public partial class FormMain : Form
	{
		// Get the product data from the library.
		private bool GetHistoryData()
		{
			GetPage(AppSettings.StoreBaseUrl + "/store/product/legacy_history_category");
			Directory.CreateDirectory(AppSettings.ApplicationPath + "\\test");
			// The downloaded text is saved to renrovan_history.txt before the page check, so a
			// copy exists even when the check fails; the test branch below reads a different file,
			// library_json_data.txt.
			File.WriteAllText(AppSettings.ApplicationPath + "\\test\\renrovan_history.txt", _libraryJsonData);
			// If unable to access the library, notify the user and exit.
			if (!CheckIfCorrectPage(AppSettings.StoreBaseUrl + "/store/product/legacy_history_category"))
			{
				MessageBox.Show("Could not access your Product Library.  Possible causes: \r\n\r\n" +
				                "1. You have not signed the RENROVAN License Agreement, or it may\r\n" +
				                "have been updated so you need to re-sign it.  Please check \r\n" +
				                "the Product Library in your RENROVAN account.\r\n\r\n" +
				                "2. The program is broken because of changes on the RENROVAN site.\r\n" +
				                "Select \"Help > Status Page\" from the program menu to check\r\n" +
				                "program status online.  If nothing is mentioned there, please\r\n" +
				                "select \"Help > Support\" from the menu to report the problem.\r\n" +
				                "Thanks!", ApplicationTitle);
				// Returning true tells the caller the history was not loaded; the list view and
				// tables are left untouched.
				return true;
			}
			listViewProducts.Items.Clear();
			listViewProducts.CheckBoxes = false;
			listViewProducts.Items.Add("");
			listViewProducts.Items.Add("DOWNLOADING/UPDATING HISTORY...");
			listViewProducts.Refresh();
			string line = "";
			Configuration.Count = 0;
			Configuration.HiddenProductCount = 0;
			int expectedCount = 0;
			// Starting from an empty reader means that if the test file is missing, the loop reads
			// nothing and Count stays zero.
			StringReader reader = new StringReader("");
			string currentRow = "";
			// If just testing, read Library data from test file.
			if (checkBoxTestLibraryJsonData.Checked)
			{
				if (File.Exists(AppSettings.ApplicationPath + "\\test\\library_json_data.txt"))
				{
					using (StreamReader sr = new StreamReader(AppSettings.ApplicationPath + "\\test\\library_json_data.txt"))
					{
						reader = new StringReader(sr.ReadToEnd());
					}
				}
			}
			else  // Or use the automatically downloaded data.
			{
				reader = new StringReader(_libraryJsonData);
			}
			// Convert the Library JS response to a usable Product collection.
			currentRow = "";
			try
			{
				while (reader.Peek() >= 0)
				{
					line = reader.ReadLine();
					if (string.IsNullOrEmpty(line)) continue;
					line = line.Trim();
					// The length check guards the 22-character prefix comparison on the next line,
					// so short lines are skipped instead of throwing.
					if (line.Length < 22)
					{
						continue;
					}
					if (line.Substring(0, 22) != @"RENROVAN.History.item(") continue;
					// Captures the text between "x_limit: " and the next ", x" within the first 45
					// characters; that number becomes expectedCount.
					Match limitMatch = Regex.Match(line.Substring(0, 45), @"(?<=x_limit:\ )(.*?)(?=,\ x)");
					if (limitMatch.Success)
					{
						// For example, a limit of 120 with an offset of 0 gives expectedCount 120;
						// if three products are hidden, Count ends at 117 and the log below
						// reports 3 and 120/117.
						expectedCount = Convert.ToInt32(limitMatch.ToString()) + Convert.ToInt32(AppSettings.JsonTotalRecordsOffset);
						if (ProgramState.Action == StringTable.ActionFullHistory)
						{
							if (Configuration.Count > 1000)
							{
								Configuration.Count = 1000;
							}
							else
							{
								Configuration.Count = expectedCount;
							}
						}
						_jsonData = new string[Configuration.Count, 19];
						Legacy.ProductTable = new string[Configuration.Count][];
					}
					// The JSON starts after the 41-character lead-in plus the limit's digits, and
					// the last two characters are dropped; with a limit of "120", it starts at
					// index 44.
					List<Product> products = JsonConvert.DeserializeObject<List<Product>>(line.Substring(41 + limitMatch.ToString().Length, line.Length - (41 + limitMatch.ToString().Length + 2)), new JsonSerializerSettings());
					Configuration.ProductCountTotal = products.Count;  // Save the total product count.
					var temp = new List<Product>();  // Create a temporary list.
					// If hidden products, remove them from the main list.
					FormManageHiddenProducts.LoadHiddenProducts();
					// Duplicates are skipped before the hidden check, and they are compared only
					// against kept products, so each repeated copy of a hidden product is counted
					// and logged again.
					foreach (var product in products)
					{
						// Duplicates are matched by Product_id. The first occurrence is kept, and
						// later ones are skipped.
						bool isDuplicate = false;  // Check if the temporary list holds it already.
						foreach (var kept in temp)
						{
							if (product.Product_id == kept.Product_id)
							{
								isDuplicate = true;
							}
						}
						if (isDuplicate)
						{
							continue;
						}
						bool isHidden = false;  // Check Hidden array for the product.
						if (hiddenAssetsListMap != null && hiddenAssetsListMap.Length != 0)
						{
							foreach (var hiddenEntry in hiddenAssetsListMap)
							{
								if (hiddenEntry[0] == product.Product_id)
								{
									isHidden = true;
								}
							}
							if (isHidden)
							{
								Configuration.HiddenProductCount += 1;
								Logs.Write("Hidden product removed from sidebar: " + product.Product_id + "," + product.Name);
								continue;
							}
						}
						temp.Add(product);
					}
					// Count is reset from the filtered list here, so any value set from the limit
					// above is replaced.
					Configuration.Count = temp.Count;
					if (expectedCount != Configuration.Count)
					{
						Logs.Write("Hidden Assets count (" + (expectedCount - Configuration.Count) + ") causes count to not match initial value for Product count (" + expectedCount + "/" + Configuration.Count + ")");
					}
					// Limit Product completed at one time to 250.
					if (ProgramState.Action == StringTable.ActionCompleteLibrary && Configuration.Count > 250)
					{
						Configuration.Count = 250;
					}
					// These arrays are reallocated on every matching line, so if several lines
					// match, only the last line's products remain.
					_jsonData = new string[Configuration.Count, 19];
					Legacy.ProductTable = new string[Configuration.Count][];
					// Set jsonData to what is in temp variable now.
					for (var i = 0; i < Configuration.Count; i++)
					{
						_jsonData[i, 0] = temp[i].Product_customer_id;
						_jsonData[i, 1] = temp[i].Customer_id;
						_jsonData[i, 2] = temp[i].Product_id;
						_jsonData[i, 3] = temp[i].Order_item_id;
						_jsonData[i, 4] = temp[i].Parent_id;
						_jsonData[i, 5] = temp[i].Ordered_at;
						_jsonData[i, 6] = temp[i].Order_id;
						_jsonData[i, 7] = temp[i].Name;
						_jsonData[i, 8] = temp[i].Entity_id;
						_jsonData[i, 9] = temp[i].Entity_type_id;
						_jsonData[i, 10] = temp[i].Attribute_set_id;
						_jsonData[i, 11] = temp[i].Type_id;
						_jsonData[i, 12] = temp[i].Sku;
						_jsonData[i, 13] = temp[i].Has_options;
						_jsonData[i, 14] = temp[i].Required_options;
						_jsonData[i, 15] = temp[i].Created_at;
						_jsonData[i, 16] = temp[i].Updated_at;
						_jsonData[i, 17] = temp[i].Increment_id;
						_jsonData[i, 18] = temp[i].Dim_ready;
					}
				}
				reader.Close();
				// Build the list rows and keep a copy of the id and name columns.
				Configuration.OriginalLineArray = new string[Configuration.Count][];
				// Every row needs at least ten columns, so Configuration.ColumnCount must be 10 or
				// more. Column 0 is the formatted numeric id; a non-numeric id throws and reaches
				// the catch with currentRow naming the row.
				for (var i = 0; i < Configuration.Count; i++)
				{
					Legacy.ProductTable[i] = new string[Configuration.ColumnCount];
					currentRow = _jsonData[i, 2] + StringTable.IdNameSeparator + _jsonData[i, 7];
					Legacy.ProductTable[i][0] = string.Format(StringTable.ProductIdFormat, Convert.ToInt32(_jsonData[i, 2]));
					Legacy.ProductTable[i][1] = _jsonData[i, 7].Trim();
					Legacy.ProductTable[i][2] = StringTable.HistoryColumn2Default;
					Legacy.ProductTable[i][3] = StringTable.HistoryColumn3Default;
					Legacy.ProductTable[i][4] = StringTable.HistoryColumn4Default;
					Legacy.ProductTable[i][5] = "n/a";
					Legacy.ProductTable[i][6] = "";
					Legacy.ProductTable[i][7] = "";
					Legacy.ProductTable[i][8] = "";
					Legacy.ProductTable[i][9] = "";
					Configuration.OriginalLineArray[i] = new string[2];
					Configuration.OriginalLineArray[i][0] = Legacy.ProductTable[i][0];
					Configuration.OriginalLineArray[i][1] = Legacy.ProductTable[i][1];
				}
			}
			catch (Exception ex)
			{
				// currentRow is only set while rows are built, so for a parsing failure in the
				// read loop it is empty and only the exception is shown.
				MessageBox.Show(currentRow + "\r\n\r\n" + ex);
				return true;
			}
			// Sort array.
			Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
			// Both arrays are sorted separately by the trimmed name in column 1, using
			// case-insensitive ordinal comparison.
			Array.Sort(Legacy.ProductTable, delegate (string[] x, string[] y)
			{
				if (x[1] == null || y[1] == null) return 0;
				return StringComparer.OrdinalIgnoreCase.Compare(x[1], y[1]);
			});
			Array.Sort(Configuration.OriginalLineArray, delegate (string[] x, string[] y)
			{
				if (x[1] == null || y[1] == null) return 0;
				return StringComparer.OrdinalIgnoreCase.Compare(x[1], y[1]);
			});
			// countListFields is set to the filtered and capped count, not to expectedCount.
			countListFields = Configuration.Count;
			// Sort as the users configuration indicates.
			SortAllItems();
			return false;
		}

		/// <summary>
		/// Has an empty body and does nothing when called.
		/// </summary>
		public void Reserved()
		{
		}
	}
}
