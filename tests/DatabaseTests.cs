extern alias pm;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using pm::ProductManagerRENROVAN;
using Xunit;
using AppSettings = pm::ProductManagerRENROVAN.AppSettings;
using Legacy = pm::Legacy;
using prodLib = pm::prodLib;
using static Tests.Reflect;

namespace Tests
{
    // The product database data\main.db through prodLib: tags and comments, product groups, the tag search
    // and the Misc tab's SQL buttons, driven by the handlers of the forms that use it.
    public class DatabaseTests
    {
        // A program folder with the shipped tag list and a loaded history of three products (ten fields a row).
        private static ProgramFolder Folder(bool tagList = true)
        {
            var folder = new ProgramFolder();
            // CodeBase is a file URI; LocalPath turns it into the build output folder, where
            // tags.txt is copied beside the tests.
            string shipped = Path.GetDirectoryName(new Uri(typeof(DatabaseTests).Assembly.CodeBase).LocalPath);
            if (tagList) File.Copy(Path.Combine(shipped, "tags.txt"), Path.Combine(folder.Path, "tags.txt"));
            // Clears the cached tag list, so the form reads the copied file, or finds it missing.
            Global.TagList = null;
            Legacy.ProductTable = new[] { "010001|Forest Cabin", "010002|Victorian Dress", "010003|Base Figure Morphs" }
                .Select(p => (p + "|||||||||").Split('|').Take(10).ToArray()).ToArray();
            return folder;
        }

        // Fills the products table the way Misc > Export SKU does.
        private static void ExportSku()
        {
            using (var form = new FormMain()) Call(form, "buttonExportSku_Click");
        }

        // The program started on a folder at the store stand-in, with the shipped tag list and its product data folder.
        private static ProgramFolder StoreFolder(StoreStub store)
        {
            var folder = new ProgramFolder(store.BaseUrl);
            File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(DatabaseTests).Assembly.CodeBase).LocalPath), "tags.txt"), Path.Combine(folder.Path, "tags.txt"));
            Restart();
            return folder;
        }

        // A new start of the program: nothing loaded, no tag list read.
        private static void Restart()
        {
            User.Start();
            Global.TagList = null;
        }

        // Edit Tags and Comments from the menu of the product's row: returns the tags ticked as it opens, and
        // with tags to tick, ticks just those and saves.
        private static string[] EditTags(FormMain main, string sku, params string[] tick)
        {
            var list = Get<ListView>(main, "listViewProducts");
            // Reading Handle creates the native list control, so the selection set below is seen
            // by the menu handler.
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            list.Items.Cast<ListViewItem>().First(i => i.SubItems.Count > 1 && i.SubItems[1].Text == sku).Selected = true;
            string[] ticked = null;
            // The action runs only once the tag list has items, which means the form has loaded
            // the product's stored tags.
            using (User.OnDialog<FormEditTagsAndCommentsProduct>(f =>
            {
                var tags = Get<ListView>(f, "listViewTags");
                // Taken before any change, so it reports what the database held when the form
                // opened.
                ticked = tags.CheckedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                if (tick.Length > 0)
                {
                    // Ticks exactly the given tags and unticks every other one.
                    foreach (ListViewItem item in tags.Items) item.Checked = tick.Contains(item.Text);
                    Call(f, "buttonSaveTags_Click");
                }
                f.Close();
            }, f => Get<ListView>(f, "listViewTags").Items.Count > 0))
                Call(main, "editTagsAndCommentsToolStripMenuItem_Click");
            return ticked;
        }

        [Fact]
        public void MiscTabExportsTheSkusAndTestsRekeysAndVacuumsTheDatabase()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                Call(form, "buttonExportSku_Click");
                Assert.Equal(3, prodLib.getCount());
                Call(form, "buttonTestSql_Click");
                Call(form, "buttonUpdateSqlKey_Click");
                Call(form, "buttonVacuumDatabase_Click");
                Call(form, "buttonTestSql_Click");
                // The first box is left out; the rest come from the four buttons in turn.
                Assert.Equal(new[] { "OK", "Key updated!", "Database Compacted!", "OK" }, boxes.Texts.Skip(1));
                // Still three rows after the rekey and the vacuum, so neither lost data.
                Assert.Equal(3, prodLib.getCount());
            }
        }

        [Fact]
        public void ADatabaseMadeWithAnotherKeyIsRefused()
        {
            using (var folder = Folder())
            using (var boxes = new MessageBoxes())
            {
                string file = Path.Combine(folder.Path, "data", "main.db");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // The database is created under a key other than the program's, so the program
                // cannot read it.
                using (var connection = new SqliteConnection(new SqliteConnectionStringBuilder("Data Source=file:" + file + "?key=another-key") { Password = "another-key" }.ToString()))
                {
                    connection.Open();
                    new SqliteCommand("CREATE TABLE Main (ProductId TEXT)", connection).ExecuteNonQuery();
                }
                // Releases pooled connections that may still hold the file open before the program
                // opens it.
                SqliteConnection.ClearAllPools();
                using (var form = new FormMain()) Call(form, "buttonTestSql_Click");
                // The key mismatch shows up as SQLite error 26, reported in a single box.
                Assert.Equal("SQLite Error 26: 'file is not a database'.", boxes.Texts.Single());
            }
        }

        [Fact]
        public void TagsSavedAfterGetHistoryAreTickedAfterARestartAndTheNextGetHistory()
        {
            using (var store = new StoreStub())
            using (StoreFolder(store))
            using (new MessageBoxes())
            {
                using (var main = new FormMain())
                {
                    User.GetHistory(main);
                    EditTags(main, "010001", "Lights", "Scenes");
                }
                // A fresh start between the two sessions, so the ticks can only come from the
                // database.
                Restart();
                using (var main = new FormMain())
                {
                    User.GetHistory(main);
                    Assert.Equal(new[] { "Lights", "Scenes" }, EditTags(main, "010001"));
                    // A product whose tags were never saved opens with nothing ticked.
                    Assert.Empty(EditTags(main, "010002"));
                }
            }
        }

        [Fact]
        public void SearchTagsShowsTheTagsOfTheProductsThatHoldTheChosenTag()
        {
            using (var store = new StoreStub())
            using (var folder = StoreFolder(store))
            using (var boxes = new MessageBoxes())
            using (var main = new FormMain())
            {
                User.GetHistory(main);
                EditTags(main, "010001", "Architecture", "Lights");
                EditTags(main, "010002", "Clothing", "Props");
                // Only the boxes of the search itself are checked below.
                boxes.Texts.Clear();
                // Closed without a search: nothing is searched or shown.
                using (User.OnDialog<FormSearchTags>(f => f.Close(), f => Get<ListView>(f, "listViewSearchTags").Items.Count > 0))
                    Call(main, "buttonSearchTags_Click");
                Assert.Empty(boxes.Texts);
                using (User.OnDialog<FormSearchTags>(f =>
                {
                    Get<ListView>(f, "listViewSearchTags").Items.Cast<ListViewItem>().First(i => i.Text == "Lights").Checked = true;
                    Call(f, "buttonSearchTags_Click");
                    f.Close();
                }, f => Get<ListView>(f, "listViewSearchTags").Items.Count > 0))
                    Call(main, "buttonSearchTags_Click");
                // The chosen tag, then each listed product (in name order) and the tags of those that hold it.
                Assert.Equal(new[] { "Lights", "010003", "010005", "010001", "Architecture,Lights", "010006", "010002" }, boxes.Texts);
                // The chosen tag is saved to pms.ini.
                Assert.Contains("SearchTags=Lights", File.ReadAllLines(Path.Combine(folder.Path, "settings", "pms.ini")));
            }
        }

        [Fact]
        public void TagsOfAMissingProductAreNeitherShownNorStored()
        {
            using (Folder())
            using (new MessageBoxes())
            {
                ExportSku();
                // 099999 is not among the exported SKUs.
                using (var form = new FormEditTagsAndCommentsProduct("099999"))
                {
                    Call(form, "frmEditTagsAndComments_Shown");
                    Assert.Empty(Get<ListView>(form, "listViewTags").CheckedItems);
                    Get<ListView>(form, "listViewTags").Items[0].Checked = true;
                    Call(form, "buttonSaveTags_Click");
                }
                // Saving tags for a missing SKU adds no row.
                Assert.Equal(3, prodLib.getCount());
                // tagsToEdit returns "error" for a SKU with no row.
                Assert.Equal("error", prodLib.tagsToEdit("099999"));
            }
        }

        [Fact]
        public void WithoutTheTagListTheTagFormsSayWhyAndClose()
        {
            using (Folder(tagList: false))
            using (var boxes = new MessageBoxes())
            using (var form = new FormSearchTags())
            {
                Call(form, "FormSearchTags_Shown");
                Assert.Equal("Could not access Tag List file", boxes.Texts.Single());
                // The form shows its box and lists no tags.
                Assert.Empty(Get<ListView>(form, "listViewSearchTags").Items);
            }
        }

        [Fact]
        public void EditProductDataReadsAndRewritesTheDownloadedLibraryRowAndRefusesAMissingSku()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            {
                foreach (string sku in new[] { "010001", "010002" })
                {
                    // What a library page download stores (GetRenrovanLibraryPageData).
                    ProductData.ProductItemSku = sku;
                    ProductData.ProductItemRenrovanProductName = "Product " + sku;
                    ProductData.ProductItemDateEntitlementExpires = "2023-03-14  10:22:05";
                    ProductData.ProductItemVersionNr = "000500001";
                    ProductData.ProductItemLicenseType = "yes";
                    ProductData.ProductItemLicenseTypeHumanReadable = "ST";
                    ProductData.ProductItemIsBundleLicense = "no";
                    // Each call stores the current ProductData values as the row for that SKU.
                    RemoveExistingProductFromDB2.RemoveExistingProductFromDB2_Run();
                }
                using (var form = new FormEditProductData())
                {
                    Get<TextBox>(form, "textBoxProductId").Text = "010002";
                    Call(form, "buttonReadCurrent_Click");
                    Assert.Equal("Product 010002", Get<TextBox>(form, "textBoxProductName").Text);
                    Assert.Equal("no", Get<TextBox>(form, "textBoxBundle").Text);
                    Get<TextBox>(form, "textBoxProductName").Text = "Victorian Dress";
                    Call(form, "buttonUpdate_Click");

                    Get<TextBox>(form, "textBoxProductId").Text = "099999";
                    // For the missing SKU, both Update and Read Current refuse with one box each.
                    Call(form, "buttonUpdate_Click");
                    Call(form, "buttonReadCurrent_Click");
                }
                Assert.Equal("Victorian Dress", prodLib.ReadSingleProdLib("010002", 1));
                Assert.Equal("Product 010001", prodLib.ReadSingleProdLib("010001", 1));
                Assert.Equal(new[] { "SKU '099999' not found...", "SKU '099999' not found..." }, boxes.Texts);
                // A missing SKU reads as an empty string.
                Assert.Equal("", prodLib.ReadSingleProdLib("099999", -1));
            }
        }

        [Fact]
        public void GroupsTakeTheSelectedAndCheckedProductsOnceAndEditGroupOpensTheGroupsForm()
        {
            using (Folder())
            using (new MessageBoxes())
            using (var form = new FormMain())
            {
                AppSettings.CurrentGroupProducts = null;
                var list = Get<ListView>(form, "listViewProducts");
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                foreach (string[] row in Legacy.ProductTable) list.Items.Add(row[1]).SubItems.Add(row[0]);
                list.Items[0].Selected = true;
                Call(form, "addProductToGroupToolStripMenuItem_Click");
                // Adding the same selected product twice keeps only one entry.
                Call(form, "addProductToGroupToolStripMenuItem_Click");
                // Group entries join the SKU and the name with "§|§".
                Assert.Equal(new[] { "010001§|§Forest Cabin" }, AppSettings.CurrentGroupProducts);

                list.Items[1].Checked = list.Items[2].Checked = true;
                // (Its entries join SKU and name with a hidden string, so only their number is checked.)
                Call(form, "addCheckedProductsToGroupToolStripMenuItem_Click");
                // The two checked products plus the selected one already in the group.
                Assert.Equal(3, AppSettings.CurrentGroupProducts.Count);

                bool opened = false;
                // The handler does not return while the groups form is open. A timer ticking every
                // 100 ms in the message loop finds that form and closes it.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form groups = Application.OpenForms.OfType<FormProductGroups>().FirstOrDefault();
                    if (groups == null) return;
                    opened = true;
                    groups.Close();
                };
                timer.Start();
                Call(form, "buttonEditProductGroup_Click");
                // Disposed so it cannot tick into later tests.
                timer.Dispose();
                Assert.True(opened);
            }
        }
    }
}
