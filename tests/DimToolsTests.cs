/*
 * Tests drive the locate-product, DIM install list, CSV convert, DIM compare, manifest import and
 * file-copy forms by calling their private handlers and reading their private controls through the
 * Reflect helpers Get and Call. Each test first builds a fresh ProgramFolder with Sample, which
 * also resets the static AppSettings values the forms read, so nothing carries over from an
 * earlier test. MessageBoxes collects the texts of the boxes shown, which the tests then compare.
 * Outcomes that arrive later, from background workers or started processes, are awaited with
 * Pump.Until, whose result is asserted true.
 */
extern alias pm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pm::ProductManagerRENROVAN;
using Xunit;
using AppSettings = pm::ProductManagerRENROVAN.AppSettings;
using CompareDimDataForm = pm::CompareDimDataForm;
using LocateProductForm = pm::LocateProductForm;
using static Tests.Reflect;

namespace Tests
{
    // Locate a product in RENROVAN Studio and the install-manager (DIM) tools,
    // on sample manifest files, install packages and DIM CSV exports, through the forms' own handlers.
    public class DimToolsTests
    {
        // The stand-ins rundsa.exe and DIM.exe are built beside the tests.
        private static string Stub(string exe)
        {
            return Path.Combine(Path.GetDirectoryName(new Uri(typeof(DimToolsTests).Assembly.CodeBase).LocalPath), exe);
        }

        // A DIM manifest file: the File lines after UserInstallPath name the installed files.
        private static void Manifest(string path, params string[] files)
        {
            // The parent folder is created first because product-data copies go to nested paths
            // such as ProductData/010002/mf/01, which do not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Two header lines are followed by one File element per argument, with "Content/" put
            // in front; for example "Runtime/Textures/dress.jpg" becomes
            // VALUE="Content/Runtime/Textures/dress.jpg".
            File.WriteAllLines(path, new[] { "<InstallManifest VERSION=\"0.1\">", " <UserInstallPath VALUE=\"C:/Library\"/>" }
                .Concat(files.Select(f => " <File TARGET=\"Content\" ACTION=\"Install\" VALUE=\"Content/" + f + "\"/>")));
        }

        // Program folder with a manifest folder (two products) and a product data folder with one imported copy.
        private static ProgramFolder Sample(string dataSource = "ManifestFilesFolder")
        {
            // The caller owns the folder and disposes of it through its using block.
            var folder = new ProgramFolder();
            Directory.CreateDirectory(Path.Combine(folder.Path, "data"));
            // AppSettings values are static, so every value the forms read is set here rather than
            // left from the last test.
            AppSettings.ManifestFilesFolder = Path.Combine(folder.Path, "ManifestFiles");
            AppSettings.ProductDataFolder = Path.Combine(folder.Path, "ProductData");
            AppSettings.DataSourceType = dataSource;
            // Null means no network folder, which makes a click on a path take the local script
            // route rather than writing into a shared folder.
            AppSettings.NetworkLibraryFile = null;
            AppSettings.CurrentGroupProducts = null;
            AppSettings.DIMInstallList = null;
            // The import test shows how the name maps to folders: IM00010001-01 is copied to
            // ProductData/010001/mf/01, so these two files belong to SKUs 010001 and 010002.
            Manifest(Path.Combine(AppSettings.ManifestFilesFolder, "IM00010001-01_ForestCabin.dsx"), "Scenes/Forest Cabin/Cabin.scene", "data/forest cabin/cabin.data");
            Manifest(Path.Combine(AppSettings.ManifestFilesFolder, "IM00010002-01_VictorianDress.dsx"),
                "People/Base Figure Female/Clothing/Victorian Dress/Dress.scene", "Runtime/Libraries/Pose/Victorian Dress/Red.pose", "Runtime/Textures/dress.jpg");
            // The imported copy names a different folder (Props/Imported Dress), so a test can
            // tell whether the rows came from the manifest folder or from the product data.
            Manifest(Path.Combine(AppSettings.ProductDataFolder, "010002", "mf", "01"), "Props/Imported Dress/Dress.scene");
            return folder;
        }

        /// <summary>
        /// The defaults open the Victorian Dress product, whose manifest gives both a DS and a PS
        /// row.
        /// </summary>
        private static LocateProductForm Locate(string sku = "010002", string name = "Victorian Dress")
        {
            // The form fills its list asynchronously: at first the only row is "Please wait...",
            // so the wait requires at least one row whose text is something else.
            var form = new LocateProductForm(sku, name, "single");
            form.Show();
            var paths = Get<ListView>(form, "listViewListPaths");
            Assert.True(Pump.Until(() => paths.Items.Count > 0 && paths.Items[0].Text != "Please wait..."));
            return form;
        }

        private static string[] Paths(LocateProductForm form)
        {
            // Each row is returned as "<kind> <folder>": sub-item 1 holds the kind (DS or PS) and
            // the item text holds the folder, for example "PS Pose/Victorian Dress".
            return Get<ListView>(form, "listViewListPaths").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.Text).ToArray();
        }

        // A left click on the path in row index of the list.
        private static void ClickPath(LocateProductForm form, int index)
        {
            // The row is selected before the mouse-up handler is called, and the tests depend on
            // the handler acting on that selected row.
            Get<ListView>(form, "listViewListPaths").Items[index].Selected = true;
            Call(form, "ListViewListPaths_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        [Fact]
        public void LocateProduct_ClickOnAPathWritesTheScriptFromDsDsaAndRundsaRunsIt()
        {
            using (var folder = Sample())
            using (var boxes = new MessageBoxes())
            {
                // rundsa.exe is copied into the program's bin folder so a click has a program to
                // start, and that program leaves rundsa.log there.
                File.Copy(Stub("rundsa.exe"), Path.Combine(folder.Path, "bin", "rundsa.exe"));
                using (var form = Locate())
                {
                    // The expected rows show how manifest files become folders: Dress.scene gives
                    // its containing folder as DS, the pose file under Runtime/Libraries gives
                    // "Pose/Victorian Dress" as PS with that prefix removed, and the texture file
                    // gives no row.
                    Assert.Equal(new[] { "DS People/Base Figure Female/Clothing/Victorian Dress", "PS Pose/Victorian Dress" }, Paths(form));
                    ClickPath(form, 0);
                }
                // Exactly one box is expected, and it asks whether to start the studio.
                Assert.Equal(new[] { "RENROVAN Studio is not running, do you want to start it?" }, boxes.Texts);
                string script = "})( \"People/Base Figure Female/Clothing/Victorian Dress\" );";
                // After trimming, the whole ds.dsa file is this single line, which carries the DS
                // folder of row 0.
                Assert.Equal(script, File.ReadAllText(Path.Combine(folder.Path, "bin", "ds.dsa")).Trim());
                string log = Path.Combine(folder.Path, "bin", "rundsa.log");
                // The log is awaited until it holds three lines, because it is written by another
                // process after the click returns.
                Assert.True(Pump.Until(() => File.Exists(log) && File.ReadAllLines(log).Length == 3));
                // Lines starting with "script" are filtered out, which leaves the program's
                // argument line "rundsa ds" and the script line prefixed with "| ".
                Assert.Equal(new[] { "rundsa ds", "| " + script }, File.ReadAllLines(log).Where(l => !l.StartsWith("script")));
            }
        }

        [Fact]
        public void LocateProduct_NetworkModeHandsTheScriptTo002AndLegacyModeOnlyWritesIt()
        {
            using (var folder = Sample())
            using (var boxes = new MessageBoxes())
            {
                string bin = Path.Combine(folder.Path, "bin");
                // When NetworkLibraryFile names an existing folder, the script goes into that
                // folder instead of bin, and the end of the test shows that no box appears in this
                // mode.
                AppSettings.NetworkLibraryFile = Directory.CreateDirectory(Path.Combine(folder.Path, "studio pc")).FullName;
                using (var form = Locate())
                {
                    // Row 1 is the PS row, so the script written carries "Pose/Victorian Dress".
                    ClickPath(form, 1);
                }
                Assert.Equal("})( \"Pose/Victorian Dress\" );", File.ReadAllText(Path.Combine(AppSettings.NetworkLibraryFile, "locate product.dsa")).Trim());

                AppSettings.NetworkLibraryFile = null;
                // With DsLegacy=true in settings/dslg.ini, the form opens with the legacy box
                // checked, as the next assertion shows.
                File.WriteAllText(Path.Combine(folder.Path, "settings", "dslg.ini"), "DsLegacy=true");
                using (var form = Locate())
                {
                    Assert.True(Get<CheckBox>(form, "checkBoxRENROVANStudioLegacy").Checked);
                    ClickPath(form, 0);
                }
                // In legacy mode the DS path is written to dp.dsa, and ds.dsa gets the same script
                // with an empty path.
                Assert.Equal("})( \"People/Base Figure Female/Clothing/Victorian Dress\" );", File.ReadAllText(Path.Combine(bin, "dp.dsa")).Trim());
                Assert.Equal("})( \"\" );", File.ReadAllText(Path.Combine(bin, "ds.dsa")).Trim());
                // rundsa.exe is never copied in this test, and neither mode leaves a log or shows
                // a box.
                Assert.False(File.Exists(Path.Combine(bin, "rundsa.log")));
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void LocateProduct_TheDataSourceValueChoosesManifestFilesOrTheImportedCopies()
        {
            // The value "ImportedFiles" selects the database radio button, and the rows then come
            // from the copy under ProductData rather than from the manifest folder.
            using (var folder = Sample("ImportedFiles"))
            using (new MessageBoxes())
            {
                using (var form = Locate())
                {
                    Assert.True(Get<RadioButton>(form, "radioButtonDataSourceDatabase").Checked);
                    Assert.Equal(new[] { "DS Props/Imported Dress" }, Paths(form));
                }
                // Switching back to "ManifestFilesFolder" and opening a new form gives the two
                // rows that come from the dress manifest.
                AppSettings.DataSourceType = "ManifestFilesFolder";
                using (var form = Locate())
                {
                    Assert.True(Get<RadioButton>(form, "radioButtonDataSourceManifestFiles").Checked);
                    Assert.Equal(2, Paths(form).Length);
                }
            }
        }

        [Fact]
        public void LocateProduct_StayOnTopKeepsTheWindowOnTopAndUncheckedReleasesIt()
        {
            using (var folder = Sample())
            using (new MessageBoxes())
            {
                // A network folder is set so that each click only writes a script file, which
                // keeps boxes and started programs out of the TopMost checks.
                AppSettings.NetworkLibraryFile = folder.Path;
                using (var form = Locate())
                {
                    var stayOnTop = Get<CheckBox>(form, "checkBoxStayOnTop");
                    stayOnTop.Checked = true;
                    // Checking the box sets TopMost at once, and the click after it must not
                    // change that.
                    Assert.True(form.TopMost);
                    ClickPath(form, 0);
                    Assert.True(form.TopMost);
                    stayOnTop.Checked = false;
                    Assert.False(form.TopMost);
                    ClickPath(form, 0);
                    Assert.False(form.TopMost);
                }
            }
        }

        [Fact]
        public void LocateProduct_AddsToTheCurrentGroupAndTheDimInstallListAndKeepsItsWindowPosition()
        {
            using (var folder = Sample())
            using (new MessageBoxes())
            {
                using (var form = Locate())
                {
                    // Both menu handlers act on the form's current product, 010002 Victorian
                    // Dress.
                    Call(form, "AddToGroupToolStripMenuItem_Click");
                    Call(form, "AddToDIMInstallListToolStripMenuItem_Click");
                    // The new bounds take effect only after the ResizeEnd handler runs, and the
                    // next form then opens at (120, 80).
                    form.Bounds = new System.Drawing.Rectangle(120, 80, 900, 500);
                    Call(form, "FormLocateProductInDs_ResizeEnd");
                }
                // Group entries are stored as "<sku>§|§<name>", one line each, in data/current
                // group.txt.
                Assert.Equal(new[] { "010002§|§Victorian Dress" }, File.ReadAllLines(Path.Combine(folder.Path, "data", "current group.txt")));
                Assert.Equal(new[] { "010002§|§Victorian Dress" }, AppSettings.DIMInstallList);

                // The in-memory group is cleared, so the group shown by the next form has to come
                // from current group.txt.
                AppSettings.CurrentGroupProducts = null;
                using (var form = Locate("010001", "Forest Cabin"))
                {
                    Assert.Equal(new System.Drawing.Point(120, 80), form.Location);
                    var group = Get<ListView>(form, "listViewProductGroupProducts");
                    Assert.Equal("Victorian Dress", group.Items.Cast<ListViewItem>().Single().Text);

                    // removing a checked group product leaves the current product as it was
                    group.Items[0].Checked = true;
                    // With the only item checked, removing checked products empties the group
                    // list.
                    Call(form, "removeCheckedProductsToolStripMenuItem_Click");
                    Assert.Empty(group.Items);
                    // The DIM list is added to afterwards to show that the current product, Forest
                    // Cabin, is still the one the form acts on.
                    Call(form, "AddToDIMInstallListToolStripMenuItem_Click");
                    Assert.Equal("010001§|§Forest Cabin", AppSettings.DIMInstallList.Last());

                    Call(form, "AddToGroupToolStripMenuItem_Click");
                    // The product is added again so that Remove All has an item to clear, and the
                    // form is then closed.
                    Call(form, "RemoveAllToolStripMenuItem_Click");
                }
                // Remove All is kept for the next start
                AppSettings.CurrentGroupProducts = null;
                using (var form = Locate("010001", "Forest Cabin"))
                    Assert.Empty(Get<ListView>(form, "listViewProductGroupProducts").Items);
            }
        }

        [Fact]
        public void DimInstallList_CopyAndStartDimPutsTheSkuSearchOnTheClipboardAndStartsDim()
        {
            using (var folder = Sample())
            using (new MessageBoxes())
            {
                // DIM.log is written beside DIM.exe, in the test output folder that every run
                // shares, so it is deleted first to keep an old log from meeting the wait at once.
                string log = Path.Combine(Path.GetDirectoryName(Stub("DIM.exe")), "DIM.log");
                File.Delete(log);
                AppSettings.DIMInstallList = new List<string> { "010001§|§Forest Cabin", "010002§|§Victorian Dress" };
                // The DIM executable path is stored with setSetting and points at the DIM.exe
                // built next to the tests.
                AppSettings.setSetting("DimExecutablePath", Stub("DIM.exe"));
                using (var form = new FormDimInstallList())
                {
                    form.Show();
                    Assert.Equal(2, Get<ListView>(form, "listViewDimInstallList").Items.Count);
                    Call(form, "buttonCopyAndStartDim_Click");
                }
                // Each stored "sku§|§name" gives its SKU without the leading zero, the SKUs are
                // joined with commas after "sku::", so 010001 and 010002 give "sku::10001,10002".
                Assert.Equal("sku::10001,10002", Clipboard.GetText());
                // The stand-in creates its log and then writes the line: wait for the whole line.
                Assert.True(Pump.Until(() => File.Exists(log) && File.ReadAllText(log).EndsWith("\n")));
                // The log line is "DIM " with nothing after the space.
                Assert.Equal("DIM ", File.ReadAllText(log).TrimEnd('\r', '\n'));
            }
        }

        [Fact]
        public void DimInstallList_CopyAndStartDimShowsOnlyWithADimExecutablePath()
        {
            using (var folder = Sample())
            {
                // An empty path and a real one are tried in turn, and the button must be visible
                // only for the non-empty one.
                foreach (string path in new[] { "", Stub("DIM.exe") })
                {
                    AppSettings.setSetting("DimExecutablePath", path);
                    using (var form = new FormDimInstallList())
                    {
                        form.Show();
                        Assert.Equal(path != "", Get<Button>(form, "buttonCopyAndStartDim").Visible);
                    }
                }
                // The path is stored as a setting, so it is set back to empty to keep it out of
                // later tests.
                AppSettings.setSetting("DimExecutablePath", "");
            }
        }

        [Fact]
        public void DimCsvConvert_TurnsTheQuotedIdsIntoAnSkuSearch()
        {
            using (var folder = Sample())
            using (var main = new FormMain())
            {
                // The menu handler waits on the import dialog, so a timer ticking every 100 ms
                // finds the dialog while it is open, fills it, stops itself and closes it.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FormDimCsvImport>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    // Quoted ids, one per line, become "10001,10003,10004": the quotes and line
                    // breaks go, commas join the ids, and no leading zero is added.
                    Get<TextBox>(dialog, "textBoxCsvInput").Text = "\"10001\"\r\n\"10003\"\r\n\"10004\"\r\n";
                    dialog.Close();
                };
                timer.Start();
                Call(main, "dIMCSVConvertToolStripMenuItem_Click");
                Assert.True(Get<RadioButton>(main, "radioButtonSearchSku").Checked);
                Assert.Equal("10001,10003,10004", Get<TextBox>(main, "textBoxSearch").Text);
            }
        }

        // The three install-manager exports in the program's data folder; rows "name","id",... with 12 fields.
        private static void DimCsv(ProgramFolder folder)
        {
            // Each row has 12 quoted fields with the name first and the id second, and the id has
            // no leading zero.
            Func<string, string, string> row = (name, id) => "\"" + name + "\",\"" + id + "\",\"1\",\"guid\",\"1024\",\"2023-02-01T10:00:00Z\",\"tags\",\"500001\",\"2023-03-14T10:22:05Z\",\"\",\"\",\"\"";
            string data = Path.Combine(folder.Path, "data");
            // The three files hold six products between them, with ids 10003, 20001, 10002, 10004,
            // 10001 and 10007.
            File.WriteAllLines(Path.Combine(data, "Install Manager Ready to Download.csv"), new[] { row("Base Figure Morphs", "10003"), row("Old Free Lights", "20001") });
            File.WriteAllLines(Path.Combine(data, "Install Manager Ready to Install.csv"), new[] { row("Victorian Dress", "10002"), row("City Street", "10004") });
            File.WriteAllLines(Path.Combine(data, "Install Manager Installed.csv"), new[] { row("Forest Cabin", "10001"), row("Garden Bench", "10007") });
        }

        // A purchase-history snapshot as History writes it: AES with the file's time stamp in the salt.
        private static void Snapshot(ProgramFolder folder, string stamp, params string[] products)
        {
            var text = new StringWriter();
            // The body starts with the count of products and a field count of 10, followed by one
            // quoted row per product.
            text.WriteLine("TotalItems=" + products.Length);
            text.WriteLine("NumberOfFields=10");
            foreach (string product in products)
            {
                // Each argument is "sku|name|flag": the SKU goes into field 1, the name into field
                // 2 and the flag into field 7.
                string[] p = product.Split('|');
                text.WriteLine("\"" + p[0] + "\",\"" + p[1] + "\",\"2023-03-14\",\"500001\",\"yes\",\"Standard\",\"" + p[2] + "\",\"\",\"\",\"\"");
            }
            Directory.CreateDirectory(Path.Combine(folder.Path, "his"));
            // The file is named <stamp>.his and the stamp also goes into the salt between the
            // fixed prefix and suffix, so two files with different stamps are encrypted with
            // different salts.
            File.WriteAllText(Path.Combine(folder.Path, "his", stamp + ".his"), pm::CleanHistoryFiles.EncryptAesString.AesEncryptString(text.ToString(),
                EncryptDecryptGlobalKeys.EncryptionPassPhrase, EncryptDecryptGlobalKeys.SaltPrefix + stamp + EncryptDecryptGlobalKeys.SaltSuffix));
        }

        [Fact]
        public void CompareDimData_ListsTheProductsOfTheNewestHistoryFileThatNoDimFileHolds()
        {
            using (var folder = Sample())
            using (var boxes = new MessageBoxes())
            {
                DimCsv(folder);
                using (var form = new CompareDimDataForm())
                {
                    form.Show();
                    // With this box checked, loading also fills listViewDimData.
                    Get<CheckBox>(form, "checkBoxListDimFileDataAfterLoad").Checked = true;
                    Call(form, "buttonLoadDimData_Click");
                    var dim = Get<ListView>(form, "listViewDimData").Items.Cast<ListViewItem>();
                    // The ids are listed padded to six digits, so "10003" from the CSV shows as
                    // "010003", and all six products from the three files appear.
                    Assert.Equal(new[] { "010003", "010004", "010001", "010007", "020001", "010002" }, dim.Select(i => i.SubItems[1].Text));
                    // no history snapshot yet (the program's start makes the history folder): nothing to compare
                    Directory.CreateDirectory(Path.Combine(folder.Path, "his"));
                    // The history folder exists but is empty at this point, so comparing lists
                    // nothing and shows "Please 'Get History Data' first...".
                    Call(form, "buttonCompareAccountDataWithDimData_Click");
                    Assert.Empty(Get<ListView>(form, "listViewProductsNotInDim").Items);
                    Snapshot(folder, "20240105093000", "010001|Forest Cabin|no", "010002|Victorian Dress|no", "010005|Cabin and Dress Bundle|yes", "010006|Retired Prop Set|no");
                    // This snapshot has the smaller stamp, and its 010009 never appears in the
                    // result, which shows that only the snapshot with the larger stamp is
                    // compared.
                    Snapshot(folder, "20231201120000", "010001|Forest Cabin|no", "010009|Sold Out Lamp|no");
                    Call(form, "buttonCompareAccountDataWithDimData_Click");
                    var missing = Get<ListView>(form, "listViewProductsNotInDim").Items.Cast<ListViewItem>();
                    // From the newer snapshot, 010001 and 010002 are in the DIM files, so only
                    // 010005 and 010006 remain, each listed as name, SKU and flag.
                    Assert.Equal(new[] { "Cabin and Dress Bundle|010005|yes", "Retired Prop Set|010006|no" },
                        missing.Select(i => i.Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[2].Text));
                }
                Assert.Equal(new[] { "DIM File Data Loaded!", "Please 'Get History Data' first..." }, boxes.Texts);
            }
        }

        [Fact]
        public void CompareDimData_ARejectedCsvFileLeavesNoDataToListOrCompare()
        {
            using (var folder = Sample())
            using (var boxes = new MessageBoxes())
            {
                // The twelve header names line up with the twelve fields written by DimCsv.
                string header = "\"ProductName\",\"ProductId\",\"PackageId\",\"Guid\",\"PackageSize\",\"PackageDate\",\"Tags\",\"OrderId\",\"OrderDate\",\"InstallDate\",\"InstalledBy\",\"InstalledTo\"";
                // a header line in the installed file, and one in the ready-to-download file, are refused alike
                foreach (var refused in new[] { Tuple.Create("Installed", "4\r\n\r\nSystem.FormatException"), Tuple.Create("Ready to Download", "System.FormatException") })
                {
                    // The list of box texts is cleared each round, so Texts[0] is the first box
                    // shown in that round.
                    boxes.Texts.Clear();
                    // DimCsv rewrites all three files every round, so only the file named in this
                    // round carries the header.
                    DimCsv(folder);
                    string csv = Path.Combine(folder.Path, "data", "Install Manager " + refused.Item1 + ".csv");
                    File.WriteAllLines(csv, new[] { header }.Concat(File.ReadAllLines(csv)));
                    using (var form = new CompareDimDataForm())
                    {
                        form.Show();
                        Get<CheckBox>(form, "checkBoxListDimFileDataAfterLoad").Checked = true;
                        Call(form, "buttonLoadDimData_Click");
                        Assert.Empty(Get<ListView>(form, "listViewDimData").Items);
                        Call(form, "buttonCompareAccountDataWithDimData_Click");
                    }
                    // A refused installed file gives a box starting with "4" and a blank line
                    // before the exception name, while a refused ready-to-download file gives one
                    // starting with the exception name.
                    Assert.StartsWith(refused.Item2, boxes.Texts[0]);
                    // With no data loaded, Compare ends with the box asking to load the DIM file
                    // data first.
                    Assert.Equal("Please 'Load DIM File Data' first...", boxes.Texts.Last());
                }
            }
        }

        private static string Import(string extraFile = null)
        {
            // The optional extra file is created empty in the manifest folder, so it is imported
            // together with the two sample manifests.
            if (extraFile != null) File.WriteAllText(Path.Combine(AppSettings.ManifestFilesFolder, extraFile), "");
            using (var form = new FormImportManifestFiles())
            {
                form.Show();
                Call(form, "ButtonImportManifestFiles_Click");
                var label = Get<Label>(form, "labelStatus");
                // The status label reads "Importing files..." while the import runs, so the wait
                // needs the worker to be idle and the label to show its final text.
                Assert.True(Pump.Until(() => !Get<BackgroundWorker>(form, "backgroundWorker1").IsBusy && label.Text != "Importing files..."));
                return label.Text;
            }
        }

        [Fact]
        public void ImportManifestFiles_CopiesEachManifestIntoItsProductFolder()
        {
            using (var folder = Sample())
            {
                // ProductData is deleted, so every copy checked afterwards can only have come from
                // the import.
                Directory.Delete(AppSettings.ProductDataFolder, true);
                Assert.Equal("Import finished!", Import());
                string copy = Path.Combine(AppSettings.ProductDataFolder, "010002", "mf", "01");
                // The copy matches the source manifest text exactly, and it is stored under the
                // SKU folder as mf/01.
                Assert.Equal(File.ReadAllText(Path.Combine(AppSettings.ManifestFilesFolder, "IM00010002-01_VictorianDress.dsx")), File.ReadAllText(copy));
                Assert.True(File.Exists(Path.Combine(AppSettings.ProductDataFolder, "010001", "mf", "01")));
            }
        }

        [Fact]
        public void ImportManifestFiles_AFileTheImportCannotReadIsReportedAsAFailure()
        {
            using (var folder = Sample())
            {
                // An empty .dsx file next to the valid ones makes the whole import report a status
                // starting with "Import failed: ".
                Assert.StartsWith("Import failed: ", Import("bad.dsx"));
            }
        }

        [Fact]
        public void CopyInstallFiles_CopiesThePackagesOfTheDownloadListLeavingOutExcludedKinds()
        {
            using (var folder = Sample())
            using (new MessageBoxes())
            {
                string source = Directory.CreateDirectory(Path.Combine(folder.Path, "packages")).FullName;
                string target = Directory.CreateDirectory(Path.Combine(folder.Path, "copy")).FullName;
                // Of the five files, only the two packages belonging to listed products and not
                // ending in Ps are expected at the target: 010001-02 is a Ps package, 010003 is
                // not in the list, and a.txt is not a package.
                foreach (string file in new[] { "IM00010001-01_ForestCabin.zip", "IM00010001-02_ForestCabinPs.zip", "IM00010002-01_VictorianDress.zip", "IM00010003-01_BaseFigureMorphs.zip", "a.txt" })
                {
                    File.WriteAllText(Path.Combine(source, file), file);
                }
                // The form reads its products from this static list, so the list is set before the
                // form is created and is set back to null at the end.
                UpdateProductData.strArrayListProductsToDownload = new List<string> { "010001§|§Forest Cabin", "010002§|§Victorian Dress" };
                using (var form = new FormCopyInstallFiles())
                {
                    form.Show();
                    var list = Get<ListView>(form, "listViewInstallFiles");
                    // The list is filled asynchronously, with one row for each of the two products
                    // in the download list.
                    Assert.True(Pump.Until(() => list.Items.Count == 2));
                    // The two folder fields are private, so they are set by reflection through the
                    // Any binding flags after the list has loaded.
                    form.GetType().GetField("sourceFolder", Any).SetValue(form, source);
                    form.GetType().GetField("destinationFolder", Any).SetValue(form, target);
                    Get<CheckBox>(form, "checkBoxExcludePs").Checked = true;
                    Call(form, "buttonStartCopy_Click");
                    // The wait requires both an idle worker and the progress bar at 5.
                    Assert.True(Pump.Until(() => !Get<BackgroundWorker>(form, "backgroundWorkerCopyFiles").IsBusy && Get<ProgressBar>(form, "progressBarProgress").Value == 5));
                }
                Assert.Equal(new[] { "IM00010001-01_ForestCabin.zip", "IM00010002-01_VictorianDress.zip" }, Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(f => f));
                UpdateProductData.strArrayListProductsToDownload = null;
            }
        }

        [Fact]
        public void CopySelectedProductFolders_CopiesTheFoldersOfTheCheckedProducts()
        {
            using (var folder = Sample())
            using (var main = new FormMain())
            {
                // A manifest is written into ProductData/010001, so that product's folder exists
                // and holds mf/01 to copy.
                Manifest(Path.Combine(AppSettings.ProductDataFolder, "010001", "mf", "01"), "Scenes/Forest Cabin/Cabin.scene");
                var products = Get<ListView>(main, "listViewProducts");
                foreach (string[] product in new[] { new[] { "Forest Cabin", "010001" }, new[] { "Victorian Dress", "010002" } })
                {
                    // Each row gets the name as its text and the SKU as sub-item 1.
                    products.Items.Add(product[0]).SubItems.Add(product[1]);
                }
                // Only Forest Cabin is checked, so only the folder 010001 should reach the target.
                products.Items[0].Checked = true;
                string target = Path.Combine(folder.Path, "copy");
                Directory.CreateDirectory(target);
                var timer = new Timer { Interval = 100 };
                // The menu handler waits on the copy dialog, so the timer fills in the source and
                // target, runs the copy and closes the dialog while the handler is still waiting.
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FormCopySelectedProductFolders>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    Get<TextBox>(dialog, "textBoxSourceFolder").Text = AppSettings.ProductDataFolder;
                    Get<TextBox>(dialog, "textBoxDestinationFolder").Text = target;
                    Call(dialog, "buttonCopy_Click");
                    dialog.Close();
                };
                timer.Start();
                Call(main, "copySelectedProductFoldersToolStripMenuItem_Click");
                // The target ends up with exactly one folder, named after the checked SKU, and it
                // holds the copied manifest at mf/01.
                Assert.Equal(new[] { "010001" }, Directory.GetDirectories(target).Select(Path.GetFileName));
                Assert.True(File.Exists(Path.Combine(target, "010001", "mf", "01")));
            }
        }
    }
}
