/*
 * Drives FormMain's history, List All and search handlers by member name through the Reflect
 * helpers, in a fresh program folder for each test. Assertions read the product list view, the
 * status-bar labels, FormMain.ProductList and the captured message-box texts. Each test first
 * clears the static state shared between tests through Folder. It then fills Legacy.ProductTable
 * either from a stubbed store after LogIn or directly through Load. A dialog that a handler opens
 * while it runs is answered by a WinForms timer. The using blocks dispose the form, the
 * message-box capture, the folder and the store in reverse order when a test ends.
 */
extern alias pm;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pm::ProductManagerRENROVAN;
using Xunit;
using AppSettings = pm::ProductManagerRENROVAN.AppSettings;
using Legacy = pm::Legacy;
using static Tests.Reflect;

namespace Tests
{
    // Get History (its list part), List All and Search: history page -> product list, list all,
    // column sort, status-bar counts, incomplete data and the search modes, through FormMain's own handlers.
    public class HistoryListTests
    {
        // A program folder with its product data folder, and no history or hidden products left from another test.
        private static ProgramFolder Folder(string storeBaseUrl = null)
        {
            // AppSettings is used through its type name, so every value set here stays in place
            // for whichever test runs next in the same process.
            var folder = new ProgramFolder(storeBaseUrl);
            AppSettings.LoadSettings();
            // This is set after LoadSettings, so the data folder in effect is this test's own data
            // subfolder rather than the loaded value.
            AppSettings.ProductDataFolder = Path.Combine(folder.Path, "data");
            Directory.CreateDirectory(AppSettings.ProductDataFolder);
            // FormMain.hiddenAssetsListMap and Legacy.ProductTable are static and outlive each
            // test; setting them to null keeps an earlier test's hidden list or rows out of this
            // one.
            FormMain.hiddenAssetsListMap = null;
            Legacy.ProductTable = null;
            return folder;
        }

        // The user's login through LoginForm's Log In button.
        private static void LogIn()
        {
            // The dialog is never shown; its button handler is called directly, and the assertion
            // stops the calling test here if the store refuses the login.
            using (var login = new LoginForm())
            {
                Get<TextBox>(login, "textBox_InputUserName").Text = "customer@example.com";
                Get<TextBox>(login, "textBox_InputPassword").Text = "store-pass-1";
                Call(login, "buttonLogIn_Click");
                Assert.True(login.LoginOkay);
            }
        }

        // Rows as a saved history holds them: sku, name, order date, order number, then the other six fields.
        private static void Load(params string[][] rows)
        {
            // Each row is padded with empty strings to the ten fields a saved row has: a
            // seven-field row from Products gets three, a two-field row gets eight. A row longer
            // than ten would give Repeat a negative count, which throws
            // ArgumentOutOfRangeException.
            Legacy.ProductTable = rows.Select(r => r.Concat(Enumerable.Repeat("", 10 - r.Length)).ToArray()).ToArray();
            // The counts that the status bar reports are set to match: every loaded row counts
            // toward the total, and none counts as hidden.
            Configuration.ProductCountTotal = rows.Length;
            Configuration.HiddenProductCount = 0;
        }

        /// <summary>
        /// Four complete rows for the search tests. 000101 and 000103 share the order date
        /// 2023-03-14 and the order number 500001, 000102 is the one named as a bundle, and 000104
        /// is the only one whose fifth field is 0.
        /// </summary>
        private static readonly string[][] Products =
        {
            new[] { "000101", "Forest Cabin", "2023-03-14", "500001", "1", "Standard", "no" },
            new[] { "000102", "Cabin and Dress Bundle", "2023-07-21", "500003", "1", "Standard", "yes" },
            new[] { "000103", "Victorian Dress", "2023-03-14", "500001", "1", "Standard", "no" },
            new[] { "000104", "Base Figure Morphs", "2023-05-02", "500002", "0", "Standard", "no" },
        };

        /// <summary>
        /// Reads one subitem's text from every row of listViewProducts in display order; as the
        /// assertions rely on, subitem 0 (the item text) holds the product name and subitem 1 the
        /// SKU.
        /// </summary>
        private static string[] Column(FormMain form, int column)
        {
            return Get<ListView>(form, "listViewProducts").Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        [Fact]
        public void GetHistoryListsTheOwnedProductsAndCountsTheHiddenOne()
        {
            using (var store = new StoreStub())
            using (var folder = Folder(store.BaseUrl))
            using (new MessageBoxes())
            using (var form = new FormMain())
            {
                // hidden.txt takes one quoted CSV line per product: SKU, name and the word hidden.
                // Here 010002 is hidden, so four of the store's five products are expected in the
                // list.
                File.WriteAllText(Path.Combine(folder.Path, "settings", "hidden.txt"), "\"010002\",\"Victorian Dress\",\"hidden\"\r\n");
                LogIn();
                // GetHistoryData is expected to return false after a good login and true when
                // there is no session (next test), so false is the success case.
                Assert.False((bool)Invoke(form, "GetHistoryData"));
                // No timer runs in this test to answer a data dialog, so the product data check is
                // switched off before List All; the incomplete-data count is still expected to be
                // 4.
                Get<CheckBox>(form, "checkBoxEnableProductDataCheck").Checked = false;
                Call(form, "buttonListAllItems_Click");

                // The names come back in alphabetical order while their SKUs in column 1 do not,
                // so the list is ordered by name.
                Assert.Equal(new[] { "Base Figure Morphs", "Cabin and Dress Bundle", "Forest Cabin", "Retired Prop Set" }, Column(form, 0));
                Assert.Equal(new[] { "010003", "010005", "010001", "010006" }, Column(form, 1));
                // Total counts all five products from the store and Hidden counts the one in
                // hidden.txt; Listed and Active are what remains, 5 - 1 = 4.
                Assert.Equal("Total: 5", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductsTotal").Text);
                Assert.Equal("Hidden: 1", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductsHidden").Text);
                Assert.Equal("Incomplete data: 4", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductsIncompleteData").Text);
                Assert.Equal("Listed: 4", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductsListed").Text);
                Assert.Equal("Active: 4", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelActiveItems").Text);
            }
        }

        [Fact]
        public void GetHistoryWithoutASessionKeepsTheListAndTellsTheUser()
        {
            using (var store = new StoreStub())
            using (Folder(store.BaseUrl))
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                // No LogIn has run here, so the call reports true and leaves the static table
                // null. Assert.Single requires exactly one message before its text is compared.
                Assert.True((bool)Invoke(form, "GetHistoryData"));
                Assert.Null(Legacy.ProductTable);
                Assert.StartsWith("Could not access your Product Library.", Assert.Single(boxes.Texts));
            }
        }

        // The history line is found by its whole 22-character prefix; a product listed three times is read
        // once and not counted as hidden; a hidden product is counted.
        [Fact]
        public void HistoryLineRulesPrefixDuplicatesAndHiddenCount()
        {
            using (var store = new StoreStub())
            using (var folder = Folder(store.BaseUrl))
            using (new MessageBoxes())
            using (var form = new FormMain())
            {
                // The doubled braces are format escapes, so string.Format(item, "7", "Lamp")
                // yields {"product_id":"7","name":"Lamp"}.
                string item = "{{\"product_id\":\"{0}\",\"name\":\"{1}\"}}";
                // Five entries with ids 7, 8, 7, 9 and 7: Lamp appears three times and Table once.
                string products = "[" + string.Join(",", string.Format(item, "7", "Lamp"), string.Format(item, "8", "Chair"), string.Format(item, "7", "Lamp"), string.Format(item, "9", "Table"), string.Format(item, "7", "Lamp")) + "]";
                Directory.CreateDirectory(Path.Combine(folder.Path, "test"));
                // Both lines start with RENROVAN.History. and differ only in the word before the
                // parenthesis. Only the full 22 characters of RENROVAN.History.item( select the
                // wanted line, so the list line and its product 5 must not be read.
                File.WriteAllText(Path.Combine(folder.Path, "test", "library_json_data.txt"),
                    "RENROVAN.History.list({x_limit: 1, x_data:[{\"product_id\":\"5\",\"name\":\"Not a product\"}]})\r\n" +
                    "RENROVAN.History.item({x_limit: 5, x_data:" + products + "})\r\n");
                // Table is hidden under the padded id 000009; the expected rows below show ids
                // padded the same way, 7 as 000007.
                File.WriteAllText(Path.Combine(folder.Path, "settings", "hidden.txt"), "\"000009\",\"Table\",\"hidden\"\r\n");
                // Checking this box is how the test has GetHistoryData use the file written above;
                // the rows expected below come from that file.
                Get<CheckBox>(form, "checkBoxTestLibraryJsonData").Checked = true;
                LogIn();

                // Expected: Table is dropped as hidden and counted once, Lamp's three entries give
                // one row and add nothing to the hidden count, and the total stays at five.
                Assert.False((bool)Invoke(form, "GetHistoryData"));
                Assert.Equal(new[] { "000008 Chair", "000007 Lamp" }, FormMain.ProductList.Select(r => r[0] + " " + r[1]));
                Assert.Equal(1, Configuration.HiddenProductCount);
                Assert.Equal(5, Configuration.ProductCountTotal);
            }
        }

        // Each header sorts the list by its own column (the header order differs from the row order).
        [Fact]
        public void ColumnClickSortsByTheClickedColumn()
        {
            // No store is needed, so the folder gets no base URL and the rows come from Load.
            using (Folder())
            using (new MessageBoxes())
            using (var form = new FormMain())
            {
                // every field orders the four rows differently
                Load(new[] { "000101", "D", "2023-02", "500003", "a", "x3", "y1" },
                     new[] { "000102", "C", "2023-01", "500004", "c", "x1", "y3" },
                     new[] { "000103", "B", "2023-04", "500001", "b", "x0", "y2" },
                     new[] { "000104", "A", "2023-03", "500002", "d", "x2", "y0" });
                Call(form, "buttonListAllItems_Click");
                // Each of the seven columns is clicked once. Because every field orders the four
                // rows differently, a sort on any other field would leave the clicked column out
                // of order.
                for (int column = 0; column < 7; column++)
                {
                    Invoke(form, "listViewProducts_ColumnClick", null, new ColumnClickEventArgs(column));
                    string[] shown = Column(form, column);
                    // The column must already equal itself in ordinal order, for example x0, x1,
                    // x2, x3 for the sixth field.
                    Assert.Equal(shown.OrderBy(s => s, StringComparer.Ordinal), shown);
                }
            }
        }

        [Fact]
        public void ListAllOffersTheProductsWithIncompleteData()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                // The second row's order date is empty, which makes it the one product with
                // incomplete data.
                Load(Products[0], new[] { "000105", "Harbor Lights", "", "500009", "1", "Standard", "no" });
                string[] listed = null;
                // A WinForms timer raises Tick on the UI thread only while messages are pumped,
                // which a dialog shown during buttonListAllItems_Click does while that call waits.
                // If no dialog appears, listed stays null and the first assertion fails.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Only visible dialogs are handled. ToArray copies them first, since
                    // cancelling one can change Application.OpenForms while it is being
                    // enumerated.
                    foreach (FormListProductDataFields dialog in Application.OpenForms.OfType<FormListProductDataFields>().Where(f => f.Visible).ToArray())
                    {
                        // Each dialog row gives the SKU from subitem 1, then the name from the
                        // item text, for example 000105 Harbor Lights.
                        listed = Get<ListView>(dialog, "listViewProductDataFields").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.Text).ToArray();
                        Call(dialog, "buttonCancelDataRetrieval_Click");
                    }
                };
                timer.Start();
                Call(form, "buttonListAllItems_Click");
                // Disposing the timer stops any further ticks before the assertions run.
                timer.Dispose();

                Assert.Equal(new[] { "000105 Harbor Lights" }, listed);
                // After the cancel, exactly one message is shown, giving the count of products
                // still missing data.
                Assert.Equal(new[] { "1 products missing metadata" }, boxes.Texts);
                // Cancelling does not drop the incomplete product: both rows are listed and the
                // status bar counts one as incomplete.
                Assert.Equal(new[] { "Forest Cabin", "Harbor Lights" }, Column(form, 0));
                Assert.Equal("Incomplete data: 1", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductsIncompleteData").Text);
            }
        }

        // Get History Data puts the saved library data into the fetched rows before it checks them: the second
        // run offers only the product that the first run's download left out.
        [Fact]
        public void GetHistoryAgainOffersOnlyTheProductsWhoseDataIsStillMissing()
        {
            // This test builds its ProgramFolder directly instead of through Folder, and leaves
            // the login and the history runs to the User helpers.
            using (var store = new StoreStub())
            using (new ProgramFolder(store.BaseUrl))
            using (new MessageBoxes())
            using (var main = new FormMain())
            {
                User.Start();
                string[] first = null, second = null;
                Func<FormListProductDataFields, ListView> rows = f => Get<ListView>(f, "listViewProductDataFields");
                // Each GetHistory call hands the data dialog to the callback. The first run
                // unchecks 010002 before downloading the checked rows, so that product is the only
                // one whose data stays absent.
                User.GetHistory(main, f =>
                {
                    first = rows(f).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    rows(f).Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "010002").Checked = false;
                    Call(f, "buttonGetDataForCheckedItems_Click");
                });
                User.GetHistory(main, f =>
                {
                    second = rows(f).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                    Call(f, "buttonCancelDataRetrieval_Click");
                });
                // Five products were offered the first time and one the second, and the status bar
                // agrees with a count of 1.
                Assert.Equal(5, first.Length);
                Assert.Equal(new[] { "010002" }, second);
                Assert.Equal("Incomplete data: 1", Get<ToolStripStatusLabel>(main, "toolStripStatusLabelProductsIncompleteData").Text);
            }
        }

        // Download Product Data keeps each product's library data in ProdLib under the padded id; listing the
        // history puts it into the loaded rows, so only the product without library data stays incomplete.
        [Fact]
        public void ListAllFillsTheRowsFromTheDownloadedLibraryData()
        {
            using (Folder())
            using (new MessageBoxes())
            using (var form = new FormMain())
            {
                // Two rows with only a SKU and a name, so both are incomplete before anything is
                // downloaded.
                Load(new[] { "010001", "Forest Cabin" }, new[] { "010002", "Victorian Dress" });
                var timer = new Timer { Interval = 100, Enabled = true };  // the user cancels the missing-data dialog
                timer.Tick += (s, e) => Application.OpenForms.OfType<FormListProductDataFields>().Where(f => f.Visible).ToList().ForEach(f => Call(f, "buttonCancelDataRetrieval_Click"));
                Call(form, "buttonListAllItems_Click");
                Assert.Equal("Incomplete data: 2", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductsIncompleteData").Text);

                // The ProductData fields are filled before RemoveExistingProductFromDB2_Run, the
                // step this test uses to store library data for 010001; the second List All must
                // then show those values.
                ProductData.ProductItemSku = "010001";
                ProductData.ProductItemRenrovanProductName = "Forest Cabin";
                ProductData.ProductItemDateEntitlementExpires = "2023-03-14  10:00:00";
                ProductData.ProductItemVersionNr = "000500001";
                ProductData.ProductItemLicenseType = "yes";
                ProductData.ProductItemLicenseTypeHumanReadable = "ST";
                ProductData.ProductItemIsBundleLicense = "no";
                RemoveExistingProductFromDB2.RemoveExistingProductFromDB2_Run();
                Call(form, "buttonListAllItems_Click");

                // The stored values fill the first row's empty fields 2 to 6 in this order: date,
                // the nine-digit number, then the two license-type fields and the bundle field.
                Assert.Equal(new[] { "010001", "Forest Cabin", "2023-03-14  10:00:00", "000500001", "yes", "ST", "no" }, Legacy.ProductTable[0].Take(7));
                Assert.Equal("Incomplete data: 1", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductsIncompleteData").Text);
                timer.Dispose();
            }
        }

        // Each search mode (radio button, options and typed text) and the products it lists, in SKU order.
        [Theory]
        [InlineData("radioButtonSearchProductName", "", "cabin", "000101 000102")]
        [InlineData("radioButtonSearchProductName", "", "forest cabin", "000101")]                 // several words: one phrase
        [InlineData("radioButtonSearchProductName", "", "cabin + bundle", "000101")]               // words after "+" leave out the names holding them
        [InlineData("radioButtonSearchProductName", "exact", "and dress", "000102")]
        [InlineData("radioButtonSearchProductName", "", "t cabin", "000101")]
        [InlineData("radioButtonSearchProductName", "single", "t cabin", "")]                     // a one-letter word is a whole word
        [InlineData("radioButtonSearchSku", "", "101,000103", "000101 000103")]
        [InlineData("radioButtonSearchOrderDate", "", "2023-03", "000101 000103")]
        [InlineData("radioButtonSearchOrderNumber", "", "500003", "000102")]
        public void SearchListsTheMatchingProducts(string mode, string option, string text, string skus)
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                // Load fills the table directly, and btnSearch_Click searches it with no List All
                // first.
                Load(Products);
                Get<RadioButton>(form, mode).Checked = true;
                // The exact-match option is chosen only in the exact cases; every other case uses
                // the And option.
                Get<RadioButton>(form, option == "exact" ? "radioButtonSearchExactMatch" : "radioButtonSearchAnd").Checked = true;
                // Single-char mode is on only in the single case. This is why t cabin matches
                // Forest Cabin as a substring in one case and matches nothing in the other.
                Get<CheckBox>(form, "checkBoxSingleCharMode").Checked = option == "single";
                Get<TextBox>(form, "textBoxSearch").Text = text;
                Call(form, "btnSearch_Click");

                // For the SKU mode, 101 selects 000101 next to the full 000103. An empty expected
                // string means no rows at all.
                Assert.Equal(skus, string.Join(" ", FormMain.ProductList.Select(r => r[0])));
                // The list view's SKU column is sorted before the comparison, so it only has to
                // hold the same products, in whatever display order.
                Assert.Equal(skus, string.Join(" ", Column(form, 1).OrderBy(s => s)));
                Assert.Empty(boxes.Texts);
            }
        }

        /// <summary>
        /// Cases: 101 103 uses a space instead of a comma; 203 has three characters, under the
        /// minimum of four; March 2023 has ten characters but not the YYYY-MM-DD shape.
        /// </summary>
        [Theory]
        [InlineData("radioButtonSearchSku", "101 103", "Please enter one SKU number or several separated by commas.")]
        [InlineData("radioButtonSearchOrderDate", "203", "Please enter a date of 4 to 10 characters.")]
        [InlineData("radioButtonSearchOrderDate", "March 2023", "Please enter the date as YYYY, YYYY-MM or YYYY-MM-DD.")]
        public void SearchRefusesAMalformedSkuListOrDate(string mode, string text, string message)
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                Load(Products);
                // All four products are listed first, so the last check shows that a refused
                // search leaves the list as it was.
                Call(form, "buttonListAllItems_Click");
                Get<RadioButton>(form, mode).Checked = true;
                Get<TextBox>(form, "textBoxSearch").Text = text;
                Call(form, "btnSearch_Click");

                Assert.Equal(new[] { message }, boxes.Texts);
                Assert.Equal(4, FormMain.ProductList.Length);
            }
        }

        // The saved library page of a product is searched; a page holding the phrase is recorded unless it
        // is a bundle's, one without the phrase never is.
        [Fact]
        public void ProductDataSearchRecordsTheProductsWhosePageHoldsThePhrase()
        {
            using (var folder = Folder())
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                Load(Products);
                // Pages for the first three products: the first holds the phrase, the second holds
                // it under the bundle caption, and the third lacks it. 000104 gets no page at all.
                string[] pages =
                {
                    "<div class=\"short-desc\"><p>A log cabin with a porch.</p></div>",
                    "<h3 class=\"table-caption\">This product is a bundle</h3><p>A log cabin and a dress.</p>",
                    "<div class=\"short-desc\"><p>A long dress.</p></div>",
                };
                for (int i = 0; i < pages.Length; i++)
                {
                    string sku = Products[i][0];
                    Directory.CreateDirectory(Path.Combine(AppSettings.ProductDataFolder, sku, "ld"));
                    // Each page is written encrypted into the product's ld folder under a key
                    // built from its SKU plus the configured suffix, so each product's file has
                    // its own key; the search is expected to read pages written this way.
                    File.WriteAllText(Path.Combine(AppSettings.ProductDataFolder, sku, "ld", "ld.onc"), pm::CleanHistoryFiles.EncryptAesString.AesEncryptString(pages[i],
                        pm::ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryptionUserVariableInput, sku + pm::ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryptionSkuSuffix));
                }
                Get<RadioButton>(form, "radioButtonSearchProductData").Checked = true;
                Get<TextBox>(form, "textBoxSearch").Text = "log cabin";
                Call(form, "btnSearch_Click");

                // The record file holds 000101 with a trailing comma and nothing else.
                Assert.Equal("000101,", File.ReadAllText(Path.Combine(folder.Path, "misc", "search.txt")));
                // The search controls are expected to be enabled once the search has finished.
                Assert.True(Get<GroupBox>(form, "groupBoxSearch").Enabled);
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void ClearAndListAllEndTheSearch()
        {
            using (Folder())
            using (new MessageBoxes())
            using (var form = new FormMain())
            {
                Load(Products);
                Get<TextBox>(form, "textBoxSearch").Text = "dress";
                // With no mode chosen, dress matches Cabin and Dress Bundle and Victorian Dress,
                // giving two rows.
                Call(form, "btnSearch_Click");
                Assert.Equal(2, FormMain.ProductList.Length);

                Call(form, "buttonClearSearchBox_Click");
                Assert.Equal("", Get<TextBox>(form, "textBoxSearch").Text);
                // After clearing, List All shows all four products again, sorted by name.
                Call(form, "buttonListAllItems_Click");
                Assert.Equal(new[] { "Base Figure Morphs", "Cabin and Dress Bundle", "Forest Cabin", "Victorian Dress" }, Column(form, 0));
                Assert.Equal("Listed: 4", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductsListed").Text);
            }
        }
    }
}
