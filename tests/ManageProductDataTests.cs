/*
 * Tests Manage Product Data by building product folders under a temporary data root and invoking
 * the forms' handlers by name. Folder sets the static AppSettings.ProductDataFolder that Root
 * reads, so Product and Files work only after Folder has run. Open fills the static SKU list
 * before the form is created, then shows it and ticks rows. The form's actions run on its
 * BackgroundWorker, so Run pumps until the worker is idle before any status column is read.
 * Library rows are written and read through prodLib, whose ReadSingleProdLib takes a field index
 * or -1 for the whole row.
 */
extern alias pm;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using pm::ProductManagerRENROVAN;
using Xunit;
using AppSettings = pm::ProductManagerRENROVAN.AppSettings;
using Legacy = pm::Legacy;
using prodLib = pm::prodLib;
using static Tests.Reflect;

namespace Tests
{
    // Manage Product Data: FormManageProductData and the forms it opens, driven through their own
    // handlers on product folders laid out the way the download writes them.
    public class ManageProductDataTests
    {
        /// <summary>
        /// Read afresh on each use, so it follows whichever root Folder set last.
        /// </summary>
        private static string Root => AppSettings.ProductDataFolder;

        /// <summary>
        /// CallerFilePath supplies this file's compile-time path, used to locate the stubs folder
        /// beside the tests.
        /// </summary>
        private static string ThisFile([CallerFilePath] string file = "") => file;

        // A program folder whose product data root holds the given products.
        private static ProgramFolder Folder(params string[] skus)
        {
            var folder = new ProgramFolder();
            // The logs folder receives the form's log file, checked in the log test.
            Directory.CreateDirectory(Path.Combine(folder.Path, "logs"));
            // Must be set before Product runs, because every product path is built from Root.
            AppSettings.ProductDataFolder = Path.Combine(folder.Path, "products");
            foreach (string sku in skus) Product(sku);
            return folder;
        }

        // A product folder as the download leaves it: library page (ld), product page with a promo
        // picture (pd, or only its 'no product page' flag np), read-me PDF, manifest copies, thumbnail.
        private static void Product(string sku, bool page = true)
        {
            string dir = Path.Combine(Root, sku);
            // Creates the four data subfolders, the read-me folder named by AppSettings.
            foreach (string sub in new[] { "ld", "pd", AppSettings.ReadMePdfFolder, "mf" }) Directory.CreateDirectory(Path.Combine(dir, sub));
            string library = "[\"OK\",\"<h2 class=\\\"bold\\\">Product " + sku + "</h2>\\n<p>Install Manager ready</p>\"]";
            // The library page is encrypted with the program's AES helper, keyed by a settings
            // value and by the SKU plus a settings suffix, so each product's file decrypts only
            // with its own SKU.
            File.WriteAllText(Path.Combine(dir, "ld", "ld.onc"), CleanHistoryFiles.EncryptAesString.AesEncryptString(library,
                pm::ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryptionUserVariableInput, sku + pm::ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryptionSkuSuffix));
            File.WriteAllText(Path.Combine(dir, "ld", "ld.hnc"), "html");
            File.WriteAllText(Path.Combine(dir, "ld", "dazl-01.jpg"), "jpg");
            // With a page, the three files hold their own names as text (so pd.onc reads
            // "pd.onc"); without one, only the np flag is written.
            foreach (string file in page ? new[] { "pd.onc", "pd.xnc", "renrovan-01.jpg" } : new[] { "np" }) File.WriteAllText(Path.Combine(dir, "pd", file), file);
            File.WriteAllText(Path.Combine(dir, AppSettings.ReadMePdfFolder, sku + ".pdf"), "pdf");
            File.WriteAllText(Path.Combine(dir, "mf", "Manifest.dsx"), "dsx");
            // A full product holds 9 files: three in ld, three in pd, the PDF, the manifest copy
            // and the thumbnail.
            File.WriteAllText(Path.Combine(dir, "thumb.jpg"), "jpg");
        }

        private static string[] Files(string sku)
        {
            string dir = Path.Combine(Root, sku);
            // Paths are made relative by dropping the product folder and its separator, e.g.
            // <root>/010006/pd/pd.onc becomes pd/pd.onc; a missing folder gives an empty array.
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => f.Substring(dir.Length + 1)).OrderBy(f => f).ToArray() : new string[0];
        }

        // The form as Tools > Manage Product Data opens it on the manage-data list, with the given rows checked.
        private static FormManageProductData Open(string[] skus, params int[] check)
        {
            // Each entry is a quoted SKU and a quoted product name separated by a comma.
            UpdateProductData.arrayListSkuForManageProductDataList = skus.Select(s => "\"" + s + "\",\"Product " + s + "\"").ToList();
            var form = new FormManageProductData();
            form.Show();
            // Rows are ticked after Show, once the list has been filled.
            foreach (int row in check) Rows(form).Items[row].Checked = true;
            return form;
        }

        private static ListView Rows(FormManageProductData form) => Get<ListView>(form, "listViewManageProductData");

        /// <summary>
        /// Skips the row text and the second column, leaving only the status columns.
        /// </summary>
        private static string[] Statuses(FormManageProductData form, int row) => Rows(form).Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text).ToArray();

        private static void Run(FormManageProductData form, string handler)
        {
            Call(form, handler);
            // The worker's completion is delivered on the UI thread, so the test pumps messages
            // until it is no longer busy.
            Assert.True(Pump.Until(() => !Get<BackgroundWorker>(form, "backgroundWorker").IsBusy));
        }

        private static void Box(object form, string name, bool value) => Get<CheckBox>(form, name).Checked = value;

        private static void LibraryRow(string sku, string name)
        {
            // The static edit fields carry the row: the SKU, the name, and "x" in fields 2 to 6;
            // replaceProductInLib then writes it.
            fileElement.editId = sku; fileElement.editName = name;
            fileElement.editField2 = fileElement.editField3 = fileElement.editField4 = fileElement.editField5 = fileElement.editField6 = "x";
            prodLib.replaceProductInLib();
        }

        [Fact]
        public void CheckStatusReportsTheCheckedProductsOnlyAndFreesTheDeleteBoxesAgain()
        {
            using (Folder("010001", "010002", "010003"))
            using (new MessageBoxes())
            using (var form = Open(new[] { "010001", "010002", "010003" }))
            {
                Run(form, "buttonCheckStatus_Click");
                // With nothing ticked, the check fills no status in any row.
                Assert.All(Enumerable.Range(0, 3), row => Assert.All(Statuses(form, row), Assert.Empty));
                // View Folder with no row selected shows nothing
                Call(form, "locatToolStripMenuItem_Click");

                // Rows 0 and 2 are ticked; row 1 stays unticked as the control.
                Rows(form).Items[0].Checked = Rows(form).Items[2].Checked = true;
                Box(form, "checkBoxSelectReadMePdf", true);
                Run(form, "buttonCheckStatus_Click");
                // Seven status columns for the ticked row: "exist" where data is present and "not
                // set" in the two columns shown.
                Assert.Equal(new[] { "exist ld.onc + ld.hnc + pictures", "exist pd.onc + pd.xnc", "exist", "not set", "exist", "not set", "exist" }, Statuses(form, 0));
                Assert.All(Statuses(form, 1), Assert.Empty);
                // The check leaves the row ticks as they were.
                Assert.True(Rows(form).Items[2].Checked);
                // Checking deletes nothing: all 9 files of the product remain.
                Assert.Equal(9, Files("010001").Length);
                // After the run each delete-option box is enabled again and unticked, the read-me
                // box ticked before the run included.
                Assert.All(new[] { "checkBoxSelectLibraryPages", "checkBoxSelectReadMePdf", "checkBoxSelectManifestFileCopies" }, name =>
                    Assert.True(Get<CheckBox>(form, name).Enabled && !Get<CheckBox>(form, name).Checked));
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedDataOfTheCheckedProductsOnly()
        {
            using (var store = new StoreStub())
            using (Folder("010001", "010002", "010006"))
            using (var boxes = new MessageBoxes { Answer = DialogResult.OK })
            using (var form = Open(new[] { "010001", "010002", "010006" }))
            {
                // The store base URL lets the delete look up whether a product page is still
                // online.
                AppSettings.StoreBaseUrl = store.BaseUrl;
                LibraryRow("010001", "Forest Cabin");
                LibraryRow("010002", "Victorian Dress");
                // The library item of a product handled before (a download or restore leaves it behind).
                ProductData.ProductItemVersionNr = ProductData.ProductItemLicenseType = ProductData.ProductItemLicenseTypeHumanReadable = ProductData.ProductItemIsBundleLicense = "earlier";
                foreach (string name in new[] { "checkBoxSelectLibraryPages", "checkBoxClearLibraryDataSQL", "checkBoxSelectProductPageData", "checkBoxSelectProductPagePictures",
                    "checkBoxSelectNoProductPageFile", "checkBoxSelectReadMePdf", "checkBoxSelectNoReadMePdfFile", "checkBoxSelectManifestFileCopies" }) Box(form, name, true);

                // With no row ticked the delete only reports it, and the product keeps all 9
                // files.
                Run(form, "buttonDeleteSelectedData_Click");
                Assert.Contains("No products checked", boxes.Texts.Last());
                Assert.Equal(9, Files("010001").Length);

                Rows(form).Items[0].Checked = Rows(form).Items[2].Checked = true;
                // Rows 0 and 2 are ticked, so 010002 must come through untouched.
                Run(form, "buttonDeleteSelectedData_Click");
                // Only the thumbnail stays; the emptied sub-folders (the read-me folder too) are gone.
                Assert.Equal(new[] { "thumb.jpg" }, Files("010001"));
                // Lists entries rather than files, so an emptied subfolder left behind would fail
                // this.
                Assert.Equal(new[] { "thumb.jpg" }, Directory.GetFileSystemEntries(Path.Combine(Root, "010001")).Select(Path.GetFileName));
                Assert.Equal(new[] { "deleted ld.onc + ld.hnc + pictures", "deleted pd.onc + pd.xnc", "deleted OK", "not set", "deleted OK", "not set", "deleted OK" }, Statuses(form, 0));
                // The store has no page of 010006 any more, so its product page data is kept.
                Assert.Equal(new[] { "pd/pd.onc", "pd/pd.xnc", "pd/renrovan-01.jpg", "thumb.jpg" }, Files("010006"));
                Assert.Equal("retained pd.onc + pd.xnc - no online data", Statuses(form, 2)[1]);
                Assert.Equal(9, Files("010002").Length);
                // "Clear SQL Data" blanks every field of the row, none left from an earlier product.
                Assert.Equal("010001\",\"\",\"\",\"\",\"\",\"\",\"", prodLib.ReadSingleProdLib("010001", -1));
                // The unticked product keeps the name written into field 1.
                Assert.Equal("Victorian Dress", prodLib.ReadSingleProdLib("010002", 1));
            }
        }

        [Fact]
        public void RestoreFromLibraryFilesWritesTheLibraryRowsOfTheCheckedProducts()
        {
            using (Folder("010001", "010002", "010003"))
            using (new MessageBoxes())
            using (var form = Open(new[] { "010001", "010002", "010003" }, 0, 2))
            {
                // Without its ld folder the third ticked product has no library page to restore
                // from.
                Directory.Delete(Path.Combine(Root, "010003", "ld"), true);
                Run(form, "buttonRestoreDataFromLibraryFiles_Click");
                Assert.Equal("OK", Statuses(form, 0)[0]);
                Assert.Equal("failed - no library data folder", Statuses(form, 2)[0]);
                // The restored row takes its name from the page and sets the remaining fields from
                // it.
                Assert.Equal("010001\",\"Product 010001\",\" - n/a -\",\" - n/a -\",\"yes\",\"\",\"no", prodLib.ReadSingleProdLib("010001", -1));
                // Row 1 was not ticked, so no library row exists for 010002.
                Assert.Equal("", prodLib.ReadSingleProdLib("010002", -1));

                // the page's month-first date is read the same on a day-first machine
                string page = "[\"OK\",\"<h2 class=\\\"bold\\\">Product 010002</h2>\\n<p>Order <a href=\\\"/sales/order/view/order_id/500001/\\\">#100500001</a>, purchased 3-14-2023 10:22:05 AM</p>\"]";
                File.WriteAllText(Path.Combine(Root, "010002", "ld", "ld.onc"), CleanHistoryFiles.EncryptAesString.AesEncryptString(page,
                    pm::ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryptionUserVariableInput, "010002" + pm::ProductManagerRENROVAN.Properties.Settings.Default.dbUseEncryptionSkuSuffix));
                // Only row 1 is newly ticked, so the second run covers the rewritten page.
                Rows(form).Items[1].Checked = true;
                // Makes a day-first culture the default for threads without their own; reset in
                // finally so later tests get the system default again.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("en-GB");
                try { Run(form, "buttonRestoreDataFromLibraryFiles_Click"); }
                finally { System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null; }
                // The purchase date is stored year first, with two spaces before the time.
                Assert.Equal("2023-03-14  10:22:05", prodLib.ReadSingleProdLib("010002", 2));
            }
        }

        // Restore Data from Library Files on products that Get History Data downloaded: each row takes the
        // purchase date from its library page again.
        [Fact]
        public void RestoreFromLibraryFilesAfterADownloadKeepsThePurchaseDate()
        {
            using (var store = new StoreStub())
            using (new ProgramFolder(store.BaseUrl))
            using (new MessageBoxes())
            using (var main = new FormMain())
            {
                User.Start();
                // Runs Get History Data on the main window through its get-data button, so the
                // products come from the store's pages.
                User.GetHistory(main, f => Call(f, "buttonGetDataForCheckedItems_Click"));
                // Ticks the two products by the SKU in the second column.
                foreach (ListViewItem item in Get<ListView>(main, "listViewProducts").Items)
                    item.Checked = item.SubItems[1].Text == "010001" || item.SubItems[1].Text == "010003";
                string[] statuses = null;
                // The handler runs once the form's list has rows, ticks all of them, runs the
                // restore and keeps the first status of each row.
                using (User.OnDialog<FormManageProductData>(f =>
                {
                    foreach (ListViewItem row in Rows(f).Items) row.Checked = true;
                    Run(f, "buttonRestoreDataFromLibraryFiles_Click");
                    statuses = Rows(f).Items.Cast<ListViewItem>().Select(i => Statuses(f, i.Index)[0]).ToArray();
                    f.Close();
                }, f => Rows(f).Items.Count > 0))
                    Call(main, "manageDataForCheckedProductsToolStripMenuItem_Click");
                // Both ticked products restore successfully.
                Assert.Equal(new[] { "OK", "OK" }, statuses);
                Assert.Equal("2023-03-14  10:22:05", prodLib.ReadSingleProdLib("010001", 2));
                Assert.Equal("2023-05-02  16:45:10", prodLib.ReadSingleProdLib("010003", 2));
            }
        }

        [Fact]
        public void ImportCopiesPageDataIntoCheckedProductsThatHaveNoProductPage()
        {
            using (var folder = Folder("010001"))
            using (new MessageBoxes())
            {
                // These two products have only the np flag in pd, no page data.
                Product("010002", page: false);
                Product("010003", page: false);
                string import = Path.Combine(folder.Path, "import");
                // Every product gets imported page data, including the one not ticked.
                foreach (string sku in new[] { "010001", "010002", "010003" })
                {
                    Directory.CreateDirectory(Path.Combine(import, sku, "pd"));
                    File.WriteAllText(Path.Combine(import, sku, "pd", "pd.onc"), "imported");
                }
                // Rows 0 and 1 are ticked; 010003 is left out.
                using (var form = Open(new[] { "010001", "010002", "010003" }, 0, 1))
                {
                    // What the Import button does once its folder dialog returns the import folder.
                    form.GetType().GetField("importFolderPaths", Any).SetValue(form, Directory.GetDirectories(import));
                    form.GetType().GetField("currentAction", Any).SetValue(form, "importProductData");
                    Get<BackgroundWorker>(form, "backgroundWorker").RunWorkerAsync();
                    Assert.True(Pump.Until(() => !Get<BackgroundWorker>(form, "backgroundWorker").IsBusy));
                    // 010001 already has page data and reports it exists, 010002 is updated, and
                    // unticked 010003 gets no status.
                    Assert.Equal(new[] { "exists", "updated", "" }, Enumerable.Range(0, 3).Select(row => Statuses(form, row)[0]));
                }
                Assert.Equal("imported", File.ReadAllText(Path.Combine(Root, "010002", "pd", "pd.onc")));
                // The np flag goes once the product has page data.
                Assert.False(File.Exists(Path.Combine(Root, "010002", "pd", "np")));
                // Existing page data is not overwritten by the import.
                Assert.Equal("pd.onc", File.ReadAllText(Path.Combine(Root, "010001", "pd", "pd.onc")));
                // The unticked product keeps only its np flag.
                Assert.Equal(new[] { "np" }, Directory.GetFiles(Path.Combine(Root, "010003", "pd")).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void RestoreDatabaseFromHistoryRefillsTheMainTableAndClearTablesEmptiesTheTickedOnes()
        {
            using (var folder = Folder())
            using (var boxes = new MessageBoxes())
            using (var form = Open(new string[0]))
            {
                // An empty history folder has no file to restore from.
                Directory.CreateDirectory(Path.Combine(folder.Path, "his"));
                Call(form, "buttonRestoreDatabaseFromHistory_Click");
                Assert.Equal("Could not access History File.  Database has not been restored.", boxes.Texts.Last());

                // Two rows of ten fields each: the SKU, the product name and eight empty fields.
                Legacy.ProductTable = new[] { "010001", "010002" }.Select(sku => new[] { sku, "Product " + sku, "", "", "", "", "", "", "", "" }).ToArray();
                // The snapshot is taken from the in-memory table with a count of 2.
                Assert.Equal("history_snapshot_created", History.CreateHistorySnapshot(Path.Combine(folder.Path, "his"), 2));
                // Cleared so the restore must refill the table from the history file.
                Legacy.ProductTable = null;
                Call(form, "buttonRestoreDatabaseFromHistory_Click");
                Assert.StartsWith("Product List Data Restored!", boxes.Texts.Last());
                Assert.Equal(2, prodLib.getCount());
                // The second row's name comes back from the snapshot.
                Assert.Equal("Product 010002", Legacy.ProductTable[1][1]);

                LibraryRow("010001", "Forest Cabin");
                // Only the library table is ticked for clearing.
                Box(form, "checkBoxClearSqlProdLibTable", true);
                Call(form, "buttonClearDatabase_Click");
                Assert.Equal("", prodLib.ReadSingleProdLib("010001", 1));
                // The product count from the restore stays at 2 after the clear.
                Assert.Equal(2, prodLib.getCount());
            }
        }

        [Fact]
        public void TheLogOpensInNotepadWithItsWholePathAndIsCleared()
        {
            string records = Path.Combine(Path.GetTempPath(), "rec-" + Guid.NewGuid().ToString("N"));
            string path = Environment.GetEnvironmentVariable("PATH");
            // Puts the stubs bin folder first on PATH so its notepad is started instead of any
            // other.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Path.GetDirectoryName(ThisFile()), "..", "stubs", "bin") + Path.PathSeparator + path);
            Environment.SetEnvironmentVariable("STUB_RECORDS", records);
            try
            {
                using (var folder = Folder("010001"))
                using (new MessageBoxes())
                using (var form = Open(new[] { "010001" }, 0))
                {
                    // Running the status check first gives the log file content for the assertions
                    // below.
                    Run(form, "buttonCheckStatus_Click");
                    Call(form, "buttonOpenLogFile_Click");
                    string log = Path.Combine(records, "notepad.log");
                    // The stand-in creates its record and then writes the line: wait for the whole line.
                    Assert.True(Pump.Until(() => File.Exists(log) && File.ReadAllText(log).EndsWith("\n")));
                    // notepad receives the whole log path, the program path joined with
                    // backslashes.
                    Assert.Equal("notepad [" + AppSettings.ApplicationPath + "\\logs\\manage_product_data.log]", File.ReadAllText(log).Trim());
                    // The log has one line per product with its SKU and status.
                    Assert.Contains("010001,exist ld.onc", File.ReadAllText(Path.Combine(folder.Path, "logs", "manage_product_data.log")));

                    Call(form, "buttonClearLogFile_Click");
                    // Clearing deletes the log file.
                    Assert.False(File.Exists(Path.Combine(folder.Path, "logs", "manage_product_data.log")));
                }
            }
            finally
            {
                // Restored whatever happened, so later tests see the original PATH.
                Environment.SetEnvironmentVariable("PATH", path);
                if (Directory.Exists(records)) Directory.Delete(records, true);
            }
        }

        // A promo picture of noise (so that a wide one is larger than the clean-up's 5 kB limit).
        private static void Picture(string file, int width)
        {
            // Seeded by the width, so each size gives the same picture on every run.
            var random = new Random(width);
            // Pictures are 4:3, e.g. 480 wide gives 480 by 360 and 100 wide gives 100 by 75.
            using (var bitmap = new Bitmap(width, width * 3 / 4))
            {
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++) bitmap.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                bitmap.Save(file, ImageFormat.Jpeg);
            }
        }

        [Fact]
        public void CleanUpRemovesDuplicateAndSmallPromoPicturesOfTheListedProductsAndInspectShowsThem()
        {
            using (var folder = Folder("010001", "010002"))
            using (new MessageBoxes())
            {
                foreach (string sku in new[] { "010001", "010002" })
                {
                    string pd = Path.Combine(Root, sku, "pd");
                    // The text placeholder is replaced by a real JPEG, an exact copy as
                    // renrovan-02 and a 100-wide picture as renrovan-03.
                    File.Delete(Path.Combine(pd, "renrovan-01.jpg"));
                    Picture(Path.Combine(pd, "renrovan-01.jpg"), 480);
                    File.Copy(Path.Combine(pd, "renrovan-01.jpg"), Path.Combine(pd, "renrovan-02.jpg"));
                    Picture(Path.Combine(pd, "renrovan-03.jpg"), 100);
                }
                string deleted = Path.Combine(folder.Path, "deleted");
                // Deleted pictures are copied under this folder when the copy box is ticked.
                File.WriteAllText(Path.Combine(folder.Path, "settings", "ptdf.ini"), "PathToDeletedFiles=" + deleted);
                // Only 010001 is listed, so 010002 must keep all its pictures.
                UpdateProductData.arrayListSkuForManageProductDataList = new[] { "\"010001\",\"Forest Cabin\"" }.ToList();
                using (var form = new FormCleanUpPromoPictures())
                {
                    form.Show();
                    Box(form, "checkBoxCopyDeletedFilesTo", true);
                    Call(form, "buttonStart_Click");
                    Assert.True(Pump.Until(() => !Get<BackgroundWorker>(form, "backgroundWorkerCleanUp").IsBusy));
                    Assert.Equal("Finished!", Get<Label>(form, "labelStatus").Text);

                    Call(form, "buttonInspectDeletedFiles_Click");
                    var inspect = Application.OpenForms.OfType<FormInspectDeletedCleanUpFiles>().Single();
                    // Two removed pictures are listed: the small one and one of the equal pair.
                    Assert.Equal(2, Get<ListBox>(inspect, "listBoxDeletedFiles").Items.Count);
                    inspect.Close();
                }
                // The small picture and one of the two equal ones (whichever the folder lists later) are gone.
                string[] left = Directory.GetFiles(Path.Combine(Root, "010001", "pd")).Select(Path.GetFileName).ToArray();
                // Five files minus the two removed pictures leaves three.
                Assert.Equal(3, left.Length);
                Assert.Subset(new[] { "pd.onc", "pd.xnc", "renrovan-01.jpg", "renrovan-02.jpg" }.ToHashSet(), left.ToHashSet());
                // Both removed files are copied under deleted/010001/pd.
                Assert.Equal(2, Directory.GetFiles(Path.Combine(deleted, "010001", "pd")).Length);
                // The unlisted product keeps its five files.
                Assert.Equal(5, Directory.GetFiles(Path.Combine(Root, "010002", "pd")).Length);
            }
        }

        [Fact]
        public void ManageDataForCheckedProductsOpensTheFormOnThoseProducts()
        {
            using (Folder())
            using (new MessageBoxes { Answer = DialogResult.No })
            using (var main = new FormMain())
            {
                var list = Get<ListView>(main, "listViewProducts");
                foreach (string sku in new[] { "010001", "010002", "010003" }) list.Items.Add(new ListViewItem(new[] { "Product " + sku, sku }));
                // Rows 0 and 2 are ticked; the form should list only those.
                list.Items[0].Checked = list.Items[2].Checked = true;
                string[] rows = null;
                // Polls every 200 ms while the form's modal loop runs, records its rows and closes
                // it so the menu handler returns.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<FormManageProductData>().FirstOrDefault();
                    if (form == null) return;
                    timer.Stop();
                    // Each entry is the SKU from the second column followed by the row text.
                    rows = Rows(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.Text).ToArray();
                    form.Close();
                };
                timer.Start();
                Call(main, "manageDataForCheckedProductsToolStripMenuItem_Click");
                // Disposed after the handler returns, once the form has been read and closed.
                timer.Dispose();
                // Only the two ticked products appear, in list order.
                Assert.Equal(new[] { "010001 Product 010001", "010003 Product 010003" }, rows);
            }
        }
    }
}
