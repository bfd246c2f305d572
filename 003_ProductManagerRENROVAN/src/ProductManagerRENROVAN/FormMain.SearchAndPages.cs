/*
 * Filters the product table into a sorted result list, fetches web pages with the shared session
 * cookies, and handles two keyboard shortcuts. Search reads Legacy.ProductTable and chooses its
 * match rule from whichever search radio buttons are checked. It copies matching rows into
 * tempArray, then trims them into ProductList and sorts by SKU. GetPage stores the response body
 * in _libraryJsonData, and CheckIfCorrectPage reads it back, so a page must be fetched before it
 * is checked. The browser's Ctrl+Left key toggles between the image view and the product-info
 * view, using _productPageDataSelected to track which one is showing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using Ch = ProductManagerRENROVAN.Class_Helper;
using static System.Text.Encoding;
using static System.Text.RegularExpressions.Regex;

namespace ProductManagerRENROVAN
{
    public partial class FormMain : Form
    {
        #region Search
        /// <summary>
        /// Builds ProductList from the rows of Legacy.ProductTable that match the active search
        /// mode. countListFields is both the write index into tempArray and the final result count.
        /// </summary>
        private void Search(string keyWordForSearch, List<string> selectedField)
        {
            countListFields = 0;
            tempArray = null;
            // Sized to the whole table, because every row can match; unused slots stay null and
            // are dropped when ProductList is built.
            tempArray = new string[Legacy.ProductTable.Length][];
            for (var i = 0; i < Legacy.ProductTable.Length; i++)
            {
                if (radioButtonSearchProductName.Checked)
                {
                    var wordFound = false;
                    // In AND mode, wordFound becomes true once any selectedField entry equals a
                    // whole space-separated word of column 1. Both sides are lower-cased and
                    // trimmed. The Contains test is only a cheap pre-filter before splitting.
                    if (radioButtonSearchAnd.Checked)
                    {
                        for (var k = 0; k < selectedField.Count && !wordFound; k++)
                        {
                            if (Legacy.ProductTable[i][1].ToLower().Contains(selectedField[k].ToLower()))
                            {
                                foreach (var s in Legacy.ProductTable[i][1].ToLower().Split(" ".ToCharArray()))
                                {
                                    if (s.ToLower().Trim() == selectedField[k].ToLower().Trim())
                                    {
                                        wordFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // A row is copied only when wordFound is still false and keyWordForSearch,
                    // used as a regular expression, matches column 1.
                    if (!wordFound && Regex.Match(Legacy.ProductTable[i][1].ToLower(), keyWordForSearch, RegexOptions.IgnoreCase)
                            .Success)
                    {
                        // Only columns 0 to 6 are copied, so Configuration.ColumnCount must be at least 7,
                        // or these assignments go out of range.
                        tempArray[countListFields] = new string[Configuration.ColumnCount];
                        tempArray[countListFields][0] = Legacy.ProductTable[i][0];
                        tempArray[countListFields][1] = Legacy.ProductTable[i][1];
                        tempArray[countListFields][2] = Legacy.ProductTable[i][2];
                        tempArray[countListFields][3] = Legacy.ProductTable[i][3];
                        tempArray[countListFields][4] = Legacy.ProductTable[i][4];
                        tempArray[countListFields][5] = Legacy.ProductTable[i][5];
                        tempArray[countListFields][6] = Legacy.ProductTable[i][6];
                        countListFields += 1;
                    }
                }

                if (radioButtonSearchOrderDate.Checked)
                {
                    // The text is regex-escaped, so the date column is matched as a plain
                    // case-insensitive substring. For example, "2.1" matches only the literal
                    // characters "2.1".
                    keyWordForSearch = Escape(textBoxSearch.Text).Trim();

                    if (Regex.Match(Legacy.ProductTable[i][2], keyWordForSearch, RegexOptions.IgnoreCase).Success)
                    {
                        tempArray[countListFields] = new string[Configuration.ColumnCount];
                        tempArray[countListFields][0] = Legacy.ProductTable[i][0];
                        tempArray[countListFields][1] = Legacy.ProductTable[i][1];
                        tempArray[countListFields][2] = Legacy.ProductTable[i][2];
                        tempArray[countListFields][3] = Legacy.ProductTable[i][3];
                        tempArray[countListFields][4] = Legacy.ProductTable[i][4];
                        tempArray[countListFields][5] = Legacy.ProductTable[i][5];
                        tempArray[countListFields][6] = Legacy.ProductTable[i][6];
                        countListFields += 1;
                    }
                }

                if (radioButtonSearchSku.Checked)
                {
                    keyWordForSearch = textBoxSearch.Text.Trim();
                    // Rows whose SKU equals Ch.ExcludedSku, or whose column 4 equals
                    // Ch.ExcludedStatus, are never returned by a SKU search.
                    if (Legacy.ProductTable[i][0] != Ch.ExcludedSku &&
                        Legacy.ProductTable[i][4] != Ch.ExcludedStatus)
                    {
                        // Rows are also skipped when the SKU is longer than two characters and
                        // ends in Ch.ExcludedSkuSuffix. SKUs of two characters or fewer skip the
                        // Substring call entirely.
                        if (Legacy.ProductTable[i][0].Length <= 2 ||
                            Legacy.ProductTable[i][0].Substring(Legacy.ProductTable[i][0].Length - 2, 2) !=
                            Ch.ExcludedSkuSuffix)
                        {
                            // Commas separate several SKUs. Entries are not trimmed, so in "123,
                            // 456" the second entry is " 456", which matches only a SKU that
                            // itself starts with a space.
                            var arraySku = keyWordForSearch.Split(',');
                            if (arraySku.Length != 0)
                            {
                                for (var n = 0; n < arraySku.Length; n++)
                                {
                                    // Leading zeros in the stored SKU are ignored. A stored
                                    // "00123" matches the entry "123", and also the entry "00123"
                                    // through the exact comparison.
                                    if (Legacy.ProductTable[i][0].TrimStart('0') == arraySku[n] ||
                                        Legacy.ProductTable[i][0] == arraySku[n])
                                    {
                                        tempArray[countListFields] = new string[Configuration.ColumnCount];
                                        tempArray[countListFields][0] = Legacy.ProductTable[i][0];
                                        tempArray[countListFields][1] = Legacy.ProductTable[i][1];
                                        tempArray[countListFields][2] = Legacy.ProductTable[i][2];
                                        tempArray[countListFields][3] = Legacy.ProductTable[i][3];
                                        tempArray[countListFields][4] = Legacy.ProductTable[i][4];
                                        tempArray[countListFields][5] = Legacy.ProductTable[i][5];
                                        tempArray[countListFields][6] = Legacy.ProductTable[i][6];
                                        countListFields += 1;
                                        // Stops at the first matching entry, so a row listed twice
                                        // in the input is still added once.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if (radioButtonSearchOrderNumber.Checked)
                {
                    keyWordForSearch = Escape(textBoxSearch.Text).Trim();

                    // Works like the date search, but on the order-number column 3.
                    if (Regex.Match(Legacy.ProductTable[i][3], keyWordForSearch, RegexOptions.IgnoreCase).Success)
                    {
                        tempArray[countListFields] = new string[Configuration.ColumnCount];
                        tempArray[countListFields][0] = Legacy.ProductTable[i][0];
                        tempArray[countListFields][1] = Legacy.ProductTable[i][1];
                        tempArray[countListFields][2] = Legacy.ProductTable[i][2];
                        tempArray[countListFields][3] = Legacy.ProductTable[i][3];
                        tempArray[countListFields][4] = Legacy.ProductTable[i][4];
                        tempArray[countListFields][5] = Legacy.ProductTable[i][5];
                        tempArray[countListFields][6] = Legacy.ProductTable[i][6];
                        countListFields += 1;
                    }
                }
            }

            ProductList = null;
            // Copies only the filled slots, so ProductList.Length equals the number of matches and
            // holds no null rows.
            ProductList = new string[countListFields][];
            for (var i = 0; i < countListFields; i++)
            {
                ProductList[i] = new string[Configuration.ColumnCount];
                ProductList[i][0] = tempArray[i][0];
                ProductList[i][1] = tempArray[i][1];
                ProductList[i][2] = tempArray[i][2];
                ProductList[i][3] = tempArray[i][3];
                ProductList[i][4] = tempArray[i][4];
                ProductList[i][5] = tempArray[i][5];
                ProductList[i][6] = tempArray[i][6];
            }

            if (countListFields > 0)
            {
                // This sets the culture for the whole UI thread and it stays set after Search
                // returns. It makes Double.TryParse read "." as the decimal point.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                // When both SKUs parse as numbers they sort numerically, so "9" comes before "10".
                // Otherwise they fall back to string CompareTo, so "A1" against "9" is ordered as
                // text.
                Array.Sort(ProductList, delegate(string[] x, string[] y)

                {
                    double val1;
                    double val2;
                    if (Double.TryParse(x[0], out val1) && Double.TryParse(y[0], out val2))
                    {
                        return val1.CompareTo(val2);
                    }

                    return x[0].CompareTo(y[0]);
                });
            }

            // Marks the list as search results rather than a store listing, and re-enables the
            // search controls.
            RecentStoreUsed = Ch.SearchResultCaption;
            groupBoxSearch.Enabled = true;
        }

        #endregion


        #region Web-browser interactive


        /// <summary>
        /// Downloads pageUrl and stores the body, decoded as UTF-8, in _libraryJsonData for later
        /// checks.
        /// </summary>
        private void GetPage(string pageUrl)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(pageUrl);
                // Sharing Legacy.SessionCookieContainer sends the session's cookies with the
                // request and keeps any cookies the server sets.
                request.CookieContainer = Legacy.SessionCookieContainer;
                using (var response = request.GetResponse())
                if (request.HaveResponse)
                {
                    var reader = new StreamReader(response.GetResponseStream(), UTF8);
                    _libraryJsonData = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                // Any failure is shown as the full exception text. _libraryJsonData then keeps the
                // previously fetched page, so a following CheckIfCorrectPage tests stale content.
                MessageBox.Show(e.ToString());
            }
        }


        /// <summary>
        /// Returns true only if some line of the last fetched page, after trimming, equals
        /// expectedLine exactly.
        /// </summary>
        private bool CheckIfCorrectPage(string expectedLine)
        {
            // _libraryJsonData must already be set: the StringReader constructor throws on null.
            var pageReader = new StringReader(_libraryJsonData);
            // Peek returns -1 at the end of the text, so every line is tested once, in order.
            while (pageReader.Peek() >= 0)
            {
                if (pageReader.ReadLine().Trim() == expectedLine)
                {
                    pageReader.Close();
                    return true;
                }
            }

            pageReader.Close();
            return false;
        }


        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F12 toggles whether the hidden menu item is shown.
            if (e.KeyCode == Keys.F12 && e.Control)
            {
                if (!hiddenToolStripMenuItem.Visible)
                {
                    hiddenToolStripMenuItem.Visible = true;
                }
                else
                {
                    hiddenToolStripMenuItem.Visible = false;
                }
            }
        }

        /// <summary>
        /// Left arrow without Ctrl only flips _productPageDataSelected and moves focus to the
        /// product list. This lets focus leave the browser without changing the view.
        /// </summary>
        private void webBrowserMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!e.Control)
            {
                if (e.KeyCode == Keys.Left)
                {
                    _productPageDataSelected = !_productPageDataSelected;
                    listViewProducts.Select();
                    return;
                }
            }

            // Selecting the list and then the browser leaves focus on the browser, for any key
            // that reaches this point.
            listViewProducts.Select();
            webBrowserMain.Select();
            // Because plain Left already returned, this branch runs only for Ctrl+Left.
            if (e.KeyCode == Keys.Left)
            {
                // Switching views forces offline mode on first.
                if (!checkBoxOffLineMode.Checked)
                {
                    checkBoxOffLineMode.Checked = true;
                }

                if (_productPageDataSelected)
                {
                    radioButtonShowImages.Checked = true;
                    // Setting Checked does not raise Click, so the handler is called directly to
                    // redraw the browser. The flag is then cleared to record that images are
                    // showing.
                    radioButtonShowImages_Click(null, null);
                    _productPageDataSelected = false;
                    listViewProducts.Select();
                    webBrowserMain.Select();
                    return;
                }

                radioButtonShowProductPageInfo.Checked = true;
                // Shows the product-page info view and sets the flag, so the next Ctrl+Left
                // returns to images.
                radioButtonShowProductPageInfo_Click(null, null);
                _productPageDataSelected = true;
                listViewProducts.Select();
                webBrowserMain.Select();
            }
        }


        #endregion
    }
}
