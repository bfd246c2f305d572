/*
 * Tests for the download dialog, the missing-data form and the main window's list menus. They call
 * private handlers through reflection and fetch controls by their field names. Prepare builds a
 * three-product table and points the settings at a fresh data folder. When given a store, it also
 * logs in. StartDownload then runs a download and waits until the worker is idle and Start is
 * enabled again. Results are read from the dialog's text box, the files under the data folder, the
 * static lists on UpdateProductData and Legacy, and the texts MessageBoxes collects. Those lists
 * are static, so each test resets the ones it reads before acting.
 */
extern alias pm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using pm::ProductManagerRENROVAN;
using DownloadProductDataForm = pm::DownloadProductDataForm;
using Legacy = pm::Legacy;
using EncryptAesString = pm::CleanHistoryFiles.EncryptAesString;
using Settings = pm::ProductManagerRENROVAN.Properties.Settings;
using static Tests.Reflect;

namespace Tests
{
    // Download Product Data and the product lists: the download dialog against the store
    // stand-in, the products-with-missing-data hand-off, and the main window's product lists.
    public class ProductDownloadTests
    {
        /// <summary>
        /// Separator between SKU and product name in a download-list entry: "010001" + Joiner +
        /// "Forest Cabin" is one entry, and the dialog's results show each product by the part
        /// after it.
        /// </summary>
        private const string Joiner = "§|§";

        /// <summary>
        /// Invokes a public or non-public instance method by name and returns its result. An
        /// exception thrown inside arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object Run(object target, string method, params object[] args)
        {
            // With no arguments given, it passes (null, EventArgs.Empty), the sender and
            // event-args pair a handler takes, so Run(form, "x_Click") acts like a click. Any
            // other arguments pass through as they are.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(target, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        // A program folder with its product data folder, the store's address, a loaded history and a
        // logged-in session.
        private static string Prepare(ProgramFolder folder, StoreStub store)
        {
            // Seven columns per row: the SKU, "Product " plus the SKU, then five empty strings.
            // 010001, 010002 and 010003 are the products the tests download.
            Legacy.ProductTable = new[] { "010001", "010002", "010003" }.Select(sku => new[] { sku, "Product " + sku, "", "", "", "", "" }).ToArray();
            AppSettings.LoadSettings();
            // Set after LoadSettings, so the folder used is this test's folder and not the loaded
            // one.
            AppSettings.ProductDataFolder = Path.Combine(folder.Path, "data");
            // Created here, so a test can write into the folder before the download creates
            // anything.
            Directory.CreateDirectory(AppSettings.ProductDataFolder);
            // Tests without a store (null) skip the login and make no request.
            if (store != null)
            {
                // A new container, so the session starts with no cookies left from an earlier
                // test.
                Legacy.SessionCookieContainer = new System.Net.CookieContainer();
                AppSettings.email = "customer@example.com";
                AppSettings.password = "store-pass-1";
                // The login request is sent without showing the login window, and the window is
                // disposed at once.
                using (LoginForm login = new LoginForm()) login.SendLoginRequest();
            }
            return AppSettings.ProductDataFolder;
        }

        // Opens the download dialog, sets its options, presses Start and waits for the worker.
        private static DownloadProductDataForm StartDownload(bool allProducts, bool cancelAtOnce = false)
        {
            DownloadProductDataForm form = new DownloadProductDataForm();
            form.Show();
            // ReadMe PDFs are always requested, so their files can be checked after the run.
            Get<CheckBox>(form, "checkBoxGetReadMePdf").Checked = true;
            // "All" walks the whole product table; "List" takes
            // UpdateProductData.strArrayListProductsToDownload.
            Get<RadioButton>(form, allProducts ? "radioButtonDownloadAll" : "radioButtonDownloadList").Checked = true;
            Run(form, "buttonStartDownload_Click");
            // Cancel is pressed straight after Start, while the worker is still on its first
            // product.
            if (cancelAtOnce) Run(form, "buttonCancelGetOfflineDataData_Click");
            // The wait needs both an idle worker and a re-enabled Start button before the form is
            // read. Assert.True fails the test if Pump.Until reports that the condition never
            // held.
            Assert.True(Pump.Until(() => !Get<BackgroundWorker>(form, "backgroundWorkerGetProductData").IsBusy && Get<Button>(form, "buttonStartDownload").Enabled));
            return form;
        }

        [Fact]
        public void DownloadList_SavesEachProductsPagesPicturesReadMeAndThumbnail_AndMarksAnUnknownOne()
        {
            using (var boxes = new MessageBoxes())
            using (var store = new StoreStub())
            using (var folder = new ProgramFolder(store.BaseUrl))
            {
                string data = Prepare(folder, store);
                // an older, larger picture under the first promo name must not leave bytes behind
                Directory.CreateDirectory(data + "/010001/pd");
                // 100000 zero bytes stand in for the older picture. After the download the file
                // must be smaller, which is only possible if it was replaced and not written over
                // in place.
                File.WriteAllBytes(data + "/010001/pd/renrovan-01.jpg", new byte[100000]);
                // 099999 is not in the product table and gets no answer from the store, so it must
                // come back marked as an error.
                UpdateProductData.strArrayListProductsToDownload = new List<string> { "010001" + Joiner + "Forest Cabin", "099999" + Joiner + "Not In Store" };

                using (DownloadProductDataForm form = StartDownload(false))
                {
                    string results = Get<TextBox>(form, "textBox1").Text;
                    Assert.Contains("Forest Cabin  -  OK", results);
                    // The unknown product is reported by the name after the separator, with the
                    // library-data error.
                    Assert.Contains("Not In Store  -  ERROR: could not access Library Data", results);
                    Assert.Contains("Finished!", results);

                    // a next run that can't reach the store saves no page under its product
                    store.Dispose();
                    UpdateProductData.strArrayListProductsToDownload = new List<string> { "010002" + Joiner + "Victorian Dress" };
                    Run(form, "buttonStartDownload_Click");
                    Assert.True(Pump.Until(() => !Get<BackgroundWorker>(form, "backgroundWorkerGetProductData").IsBusy && Get<Button>(form, "buttonStartDownload").Enabled));
                    // A failed page download must leave no pd.xnc behind for 010002.
                    Assert.False(File.Exists(data + "/010002/pd/pd.xnc"));
                }
                // Every file the first run should have written for 010001: raw library pages, the
                // first library picture, encrypted page data, promo pictures 01 and 03, the ReadMe
                // PDF and the thumbnail. The file name is the failure message.
                foreach (string file in new[] { "ld/ld.hnc", "ld/ld.onc", "ld/dazl-01.jpg", "pd/pd.xnc", "pd/renrovan-01.jpg", "pd/renrovan-03.jpg", "readme/010001.pdf", "thumb.jpg" })
                    Assert.True(File.Exists(data + "/010001/" + file), file);
                // promo 2 answers 403: the placeholder keeps its place
                Assert.Equal(File.ReadAllBytes(folder.Path + "/img/forbidden.jpg"), File.ReadAllBytes(data + "/010001/pd/renrovan-02.jpg"));
                // 100000 is the size of the old file written before the run.
                Assert.True(new FileInfo(data + "/010001/pd/renrovan-01.jpg").Length < 100000);
                // The page data is stored encrypted. The key is built from the settings' variable
                // input and the padded SKU plus the settings' suffix, so it must be decrypted with
                // the same six-digit "010001".
                string xml = EncryptAesString.AesDecryptString(File.ReadAllText(data + "/010001/pd/pd.xnc"), Settings.Default.dbUseEncryptionUserVariableInput, "010001" + Settings.Default.dbUseEncryptionSkuSuffix);
                Assert.Contains("Ana Rivera", xml);
                // Required products are saved as the SKU, the separator, then the store link
                // escaped as text.
                Assert.Contains("<requiredproducts>010003" + HelpLinks.strRequiredProductSeparator + "&lt;a href=\"/catalog/product/view/id/10003\"&gt;Base Figure Morphs&lt;/a&gt;</requiredproducts>", xml);
                // The unknown product gets no library folder. Its empty-marker files np and nr
                // show that no page and no ReadMe were found.
                Assert.False(Directory.Exists(data + "/099999/ld"));
                Assert.True(File.Exists(data + "/099999/pd/np"));
                Assert.True(File.Exists(data + "/099999/readme/nr"));
                // No message box may have appeared. The joined texts become the failure message if
                // one did.
                Assert.True(boxes.Texts.Count == 0, string.Join("\n", boxes.Texts));
            }
        }

        [Fact]
        public void AllProducts_CancelStopsAfterTheCurrentProduct_AndStartRunsAgain()
        {
            using (new MessageBoxes())
            using (var store = new StoreStub())
            using (var folder = new ProgramFolder(store.BaseUrl))
            {
                string data = Prepare(folder, store);

                using (DownloadProductDataForm form = StartDownload(true, cancelAtOnce: true))
                {
                    // Cancelling at once still ends the run with the cancel line.
                    Assert.Contains("Operation cancelled!", Get<TextBox>(form, "textBox1").Text);
                }
                // Only one product folder exists: the product that was in progress when Cancel
                // came.
                Assert.Single(Directory.GetDirectories(data));
                using (DownloadProductDataForm form = StartDownload(true))
                {
                    // The same dialog type starts again after a cancel and finishes normally.
                    Assert.EndsWith("Finished!\r\n", Get<TextBox>(form, "textBox1").Text);
                }
                // The second run saved page data for all three products in the table.
                Assert.Equal(3, Directory.GetDirectories(data).Count(d => File.Exists(d + "/pd/pd.xnc")));
            }
        }

        [Fact]
        public void ReadMeResult_IsTheDownloadsOwn_AndOnlyAFoundPdfCountsAsNew()
        {
            using (new MessageBoxes())
            using (var store = new StoreStub())
            using (var folder = new ProgramFolder(store.BaseUrl))
            {
                Prepare(folder, store);
                UpdateProductData.strArrayListProductsToDownload = new List<string> { "010003" + Joiner + "Base Figure Morphs", "010002" + Joiner + "Victorian Dress" };
                DownloadProductDataForm form = new DownloadProductDataForm();
                form.Show();
                // Library and product pages are turned off, so only the ReadMe step runs.
                Get<CheckBox>(form, "checkBoxGetLibraryPages").Checked = false;
                Get<CheckBox>(form, "checkBoxGetProductPages").Checked = false;
                Get<CheckBox>(form, "checkBoxGetReadMePdf").Checked = true;
                // Rescan for missing PDFs and scan of empty folders are on, so both products are
                // looked up even though nothing was saved for them before.
                Get<CheckBox>(form, "checkBoxRescanMissingReadmePdfs").Checked = true;
                Get<CheckBox>(form, "checkBoxScanEmptyFolders").Checked = true;
                Run(form, "buttonStartDownload_Click");
                Assert.True(Pump.Until(() => Get<Button>(form, "buttonStartDownload").Enabled));
                string results = Get<TextBox>(form, "textBox1").Text;
                // The summary is the text from its heading on. Only products with a newly found
                // file are listed there.
                string summary = results.Substring(results.IndexOf("New Product Pages or ReadMe PDFs found"));
                // 010003's PDF is found, so it is listed in the summary as SKU, name, separator,
                // then OK.
                Assert.Contains("010003  -  Base Figure Morphs" + HelpLinks.strReadMeEntrySeparator + "OK", summary);
                Assert.DoesNotContain("Victorian Dress", summary);
                // 010002 has no PDF at the store. It shows as not available in the run's lines
                // but, per the assertion above, not in the summary.
                Assert.Contains("Victorian Dress  -  " + HelpLinks.strReadMeNotAvailable, results);
                // Disposed by hand because the form is not in a using block.
                form.Dispose();
            }
        }

        [Fact]
        public void MissingTestPageFile_IsReported_AndLeavesTheDialogUsable()
        {
            using (var boxes = new MessageBoxes())
            using (var folder = new ProgramFolder())
            using (DownloadProductDataForm form = new DownloadProductDataForm())
            {
                Prepare(folder, null);
                UpdateProductData.strArrayListProductsToDownload = new List<string> { "010001" + Joiner + "Forest Cabin" };
                form.Show();
                // Loading the product page from a test file is switched on, but the fresh program
                // folder holds no such file.
                Get<CheckBox>(form, "checkBoxLoadProductPageFromFile").Checked = true;
                Run(form, "buttonStartDownload_Click");
                // Exactly one message names the missing file, and Start returns before any
                // download.
                Assert.Equal(new[] { "Product page load test file not found!" }, boxes.Texts);
                // Both the Start button and the options group are enabled again, so the dialog can
                // still be used.
                Assert.True(Get<Button>(form, "buttonStartDownload").Enabled && Get<GroupBox>(form, "groupBoxProductDataToDownload").Enabled);
            }
        }

        [Fact]
        public void LibraryPage_SavedUnderAnUnpaddedSku_IsReadBackUnderThePaddedOne()
        {
            using (new MessageBoxes())
            using (var store = new StoreStub())
            using (var folder = new ProgramFolder(store.BaseUrl))
            {
                Prepare(folder, store);
                // Saves the library page under the five-digit "10003", a SKU without its leading
                // zero.
                Assert.Equal("OK", GetRenrovanLibraryPageData.GetAndSaveRenrovanLibraryPageData("10003", HelpLinks.strPartialProductNameSearch));
                // Reads it back under the six-digit form. The product name loaded shows that both
                // forms point to the same saved page.
                LoadRenrovanLibraryPageData.LoadRenrovanLibraryPage("010003");
                Assert.Equal("Base Figure Morphs", ProductData.ProductItemRenrovanProductName);
            }
        }

        [Fact]
        public void MissingDataFields_DownloadQueuesTheCheckedProductsForTheDownloadList()
        {
            using (new MessageBoxes())
            using (new ProgramFolder())
            {
                UpdateProductData.strArrayListProductsToDownload = null;
                // Each entry is a quoted CSV row: SKU, name, three empty fields, "n/a" and an
                // empty field.
                Globals.productsWithMissingData = new List<string> { "\"010001\",\"Forest Cabin\",\"\",\"\",\"\",\"n/a\",\"\"", "\"010002\",\"Victorian Dress\",\"\",\"\",\"\",\"n/a\",\"\"" };
                using (FormListProductDataFields form = new FormListProductDataFields("MissingDataFields"))
                {
                    form.Show();
                    // Items[1] (010002) is unchecked, so only 010001 should be queued.
                    Get<ListView>(form, "listViewProductDataFields").Items[1].Checked = false;
                    Run(form, "buttonGetDataForCheckedItems_Click");
                }
                // downloadOk is static, so it stays readable after the form is disposed.
                Assert.True(FormListProductDataFields.downloadOk);
                // The queued list is rebuilt in SKU, separator, name form from the checked CSV
                // row.
                Assert.Equal(new[] { "010001" + Joiner + "Forest Cabin" }, UpdateProductData.strArrayListProductsToDownload);

                // the next offer closed with the window's close button downloads nothing; its menu
                // puts the checked products on the manage-data list once, however often it is used
                UpdateProductData.arrayListSkuForManageProductDataList = null;
                using (FormListProductDataFields form = new FormListProductDataFields("MissingDataFields"))
                {
                    form.Show();
                    // Clicked twice. The list must still hold each checked product once.
                    Get<ToolStripMenuItem>(form, "addCheckedProductsToManageProductDataListToolStripMenuItem").PerformClick();
                    Get<ToolStripMenuItem>(form, "addCheckedProductsToManageProductDataListToolStripMenuItem").PerformClick();
                    // Closed without the download button, which must leave downloadOk false.
                    form.Close();
                }
                Assert.False(FormListProductDataFields.downloadOk);
                // Both products were checked in the new form. They are stored as "SKU","name"
                // pairs, unlike the download list's separator form.
                Assert.Equal(new[] { "\"010001\",\"Forest Cabin\"", "\"010002\",\"Victorian Dress\"" }, UpdateProductData.arrayListSkuForManageProductDataList);
            }
        }

        // The main window with three listed products, the first two checked.
        private static FormMain MainWindowWithCheckedProducts(params string[] skus)
        {
            // The window is not shown. Items are added straight to its list view.
            FormMain main = new FormMain();
            ListView list = Get<ListView>(main, "listViewProducts");
            // Each item's columns are the name first, then the SKU.
            foreach (string sku in skus) list.Items.Add(new ListViewItem(new[] { "Product " + sku, sku }));
            // Only the first two items are checked, whatever the number of SKUs passed.
            list.Items[0].Checked = true;
            list.Items[1].Checked = true;
            return main;
        }

        [Fact]
        public void DownloadList_AddCheckedAddsEachOnce_AndClearEmptiesIt()
        {
            using (new MessageBoxes())
            using (new ProgramFolder())
            using (FormMain main = MainWindowWithCheckedProducts("010001", "010002", "010003"))
            {
                UpdateProductData.strArrayListProductsToDownload = null;
                // The add handler runs twice. The second run must add nothing that is already on
                // the list.
                Run(main, "addCheckedProductsToDownloadListToolStripMenuItem_Click");
                Run(main, "addCheckedProductsToDownloadListToolStripMenuItem_Click");
                Assert.Equal(new[] { "010001" + Joiner + "Product 010001", "010002" + Joiner + "Product 010002" }, UpdateProductData.strArrayListProductsToDownload);
                Run(main, "clearDownloadListToolStripMenuItem_Click");
                // Clear sets the list to null, not to an empty list.
                Assert.Null(UpdateProductData.strArrayListProductsToDownload);
            }
        }

        [Fact]
        public void ManageDataList_AddCheckedFillsTheListThatClearEmpties()
        {
            using (new MessageBoxes())
            using (new ProgramFolder())
            using (FormMain main = MainWindowWithCheckedProducts("010001", "010002", "010003"))
            {
                UpdateProductData.arrayListSkuForManageProductDataList = null;
                Run(main, "toolStripMenuItemAddToManageProductDataList_Click");
                // The checked products are stored as quoted "SKU","name" pairs, in list order.
                Assert.Equal(new[] { "\"010001\",\"Product 010001\"", "\"010002\",\"Product 010002\"" }, UpdateProductData.arrayListSkuForManageProductDataList);
                Run(main, "clearManageProductDataListToolStripMenuItem_Click");
                Assert.Null(UpdateProductData.arrayListSkuForManageProductDataList);
            }
        }

        [Fact]
        public void SkuList_ASkuInsideAnotherIsStillAdded()
        {
            using (new MessageBoxes())
            using (new ProgramFolder())
            using (FormMain main = MainWindowWithCheckedProducts("41234", "123", "5"))
            {
                // Empty string, so only the two clicks below can put SKUs on the list.
                Legacy.ProductSkuListString = "";
                Run(main, "AddCheckedProductsToSkuListToolStripMenuItem_Click");
                Run(main, "AddCheckedProductsToSkuListToolStripMenuItem_Click");
                // "123" is a substring of "41234", yet it is still added. The second click adds
                // neither SKU again, and "5" was never checked.
                Assert.Equal("41234,123", Legacy.ProductSkuListString);
            }
        }
    }
}
