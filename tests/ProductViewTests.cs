/*
 * FormMain's product views, URL list, picture viewer and thumbnails are tested by calling their
 * handlers through reflection. Pane replaces the WebBrowser's private webHost object with a
 * RealProxy that records every address passed to Go and every page assigned to OuterHTML. Folder
 * resets the settings and static lists, SaveProduct writes an encrypted product folder, and Window
 * lists the rows and selects one. Window also clears the collected message texts, so each test
 * sees only its own. The usual order is Folder, SaveProduct, Window, Pane.Watch, then the handler
 * calls. Forms that block their caller, the picture viewer and the URL manager, are read and
 * closed from WinForms timers that tick while the opening call is still running.
 */
extern alias pm;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using pm::ProductManagerRENROVAN;
using Xunit;
using AppSettings = pm::ProductManagerRENROVAN.AppSettings;
using EncryptAesString = pm::CleanHistoryFiles.EncryptAesString;
using Legacy = pm::Legacy;
using Settings = pm::ProductManagerRENROVAN.Properties.Settings;
using static Tests.Reflect;

namespace Tests
{
    // Showing a product, the URL list, Copy URL and Check/Uncheck All, through FormMain's own
    // handlers. The browser pane renders nothing under Mono: what the code hands it is read back by a
    // recorder put in place of the pane's engine.
    public class ProductViewTests
    {
        // Stands in for the browser engine: records each page (OuterHTML) and address (Go) handed to it.
        private sealed class Pane : RealProxy
        {
            /// <summary>
            /// The browser's webHost field. Its declared type is the interface each proxy
            /// implements, and Any is the binding-flags set from Reflect.
            /// </summary>
            private static readonly FieldInfo Host = typeof(WebBrowserBase).GetField("webHost", Any);
            /// <summary>
            /// One list is shared by a proxy and every proxy it returns, so calls made on a
            /// returned document or element are recorded too.
            /// </summary>
            private readonly List<string> handed;
            /// <summary>
            /// Text returned by every string-typed member. Watch passes null; Element passes the
            /// attribute text.
            /// </summary>
            private readonly string answer;

            private Pane(Type type, List<string> handed, string answer) : base(type)
            {
                this.handed = handed;
                this.answer = answer;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                // Records the first argument of Go (an address) or of the OuterHTML setter (a
                // whole page).
                if (method.Name == "Go" || method.Name == "set_OuterHTML") handed.Add((string)call.InArgs[0]);
                Type type = method.ReturnType;
                // A string member returns answer. An interface member returns a new Pane sharing
                // the same list. A non-void value type returns its default, for example false or
                // 0. Void and other reference types return null.
                object result = type == typeof(string) ? answer
                    : type.IsInterface ? new Pane(type, handed, answer).GetTransparentProxy()
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                // No out arguments are returned, and the call context is passed back as it came.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }

            /// <summary>
            /// Must be called after the form exists and before the handler under test. The returned
            /// list then fills with everything handed to the pane from that point on.
            /// </summary>
            public static List<string> Watch(WebBrowser browser)
            {
                var handed = new List<string>();
                Host.SetValue(browser, new Pane(Host.FieldType, handed, null).GetTransparentProxy());
                return handed;
            }

            // A page element whose attributes (the id of a picture) answer the given text.
            public static HtmlElement Element(WebBrowser owner, string attribute)
            {
                Type element = Host.FieldType.Assembly.GetType("Mono.WebBrowser.DOM.IElement");
                // Builds the HtmlElement through its first constructor found with Any, from the
                // owner browser, its current host and a proxy for Mono's IElement. Every string
                // that element returns, its id included, is the given attribute.
                return (HtmlElement)typeof(HtmlElement).GetConstructors(Any)[0].Invoke(new[] { owner, Host.GetValue(owner), new Pane(element, new List<string>(), attribute).GetTransparentProxy() });
            }
        }

        private static ProgramFolder Folder(string storeBaseUrl = null)
        {
            var folder = new ProgramFolder(storeBaseUrl);
            AppSettings.LoadSettings();
            AppSettings.ProductDataFolder = Path.Combine(folder.Path, "data");
            // These two static fields outlive a window, so they are cleared to keep earlier tests
            // out.
            FormMain.hiddenAssetsListMap = null;
            Legacy.ProductUrlList = null;
            return folder;
        }

        private static string Encrypt(string text, string sku)
        {
            // Uses the same key as the download: the settings' variable input, with the SKU plus
            // the settings' suffix. A file encrypted under "010001" only opens under "010001".
            return EncryptAesString.AesEncryptString(text, Settings.Default.dbUseEncryptionUserVariableInput, sku + Settings.Default.dbUseEncryptionSkuSuffix);
        }

        // A product folder as the download writes it: pd (page data, promo pictures), ld (raw library page), thumbnail.
        private static string SaveProduct(string sku, string requiredProducts, params string[] promoPictures)
        {
            string folder = Path.Combine(AppSettings.ProductDataFolder, sku);
            Directory.CreateDirectory(Path.Combine(folder, "pd"));
            Directory.CreateDirectory(Path.Combine(folder, "ld"));
            // The SKU inside the page data has its leading zeros trimmed, so "010001" becomes
            // "10001". The description is escaped HTML with an embedded video iframe.
            string xml = "<product><productname>Forest Cabin</productname><sku>" + sku.TrimStart('0') + "</sku>"
                + "<requiredproducts>" + requiredProducts + "</requiredproducts>"
                + "<desc>&lt;p&gt;A log cabin.&lt;/p&gt;&lt;iframe src=\"https://www.youtube.com/embed/v1\"&gt;&lt;/iframe&gt;</desc></product>";
            File.WriteAllText(Path.Combine(folder, "pd", "pd.xnc"), Encrypt(xml, sku));
            // The raw library page holds one remote picture. The view is expected to point it at
            // the product's ld folder.
            File.WriteAllText(Path.Combine(folder, "ld", "ld.onc"), Encrypt("<div class=\"library-item\">\r\n<h2 class=\"bold\">Forest Cabin</h2>\r\n<img src=\"https://gcdn.renrovan3d.com/gallery/10001/10001-1.jpg\" alt=\"\">\r\n</div>", sku));
            // "../thumb.jpg" is relative to pd, so the thumbnail lands in the product folder
            // itself.
            foreach (string picture in promoPictures.Concat(new[] { "../thumb.jpg" }))
            {
                // An 8×6 bitmap, saved as PNG when the name ends in .png and as JPEG otherwise.
                using (var bitmap = new Bitmap(8, 6)) bitmap.Save(Path.Combine(folder, "pd", picture), picture.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
            return folder;
        }

        // The main window with the rows listed (List All) and the row of the given SKU selected.
        private static FormMain Window(MessageBoxes boxes, string select, params string[][] rows)
        {
            // Each row is padded with empty strings to ten columns. Cabin's four columns gain six.
            Legacy.ProductTable = rows.Select(r => r.Concat(Enumerable.Repeat("", 10 - r.Length)).ToArray()).ToArray();
            Configuration.ProductCountTotal = rows.Length;
            Configuration.HiddenProductCount = 0;
            var form = new FormMain();
            form.Show();
            // The data check is switched off before listing.
            Get<CheckBox>(form, "checkBoxEnableProductDataCheck").Checked = false;
            Call(form, "buttonListAllItems_Click");
            Select(form, select);
            // Messages raised while building the window are dropped, so assertions only see the
            // test's own.
            boxes.Texts.Clear();
            return form;
        }

        private static void Select(FormMain form, string sku)
        {
            ListView list = Get<ListView>(form, "listViewProducts");
            list.SelectedItems.Clear();
            // The ListView index is taken as the row's index in FormMain.ProductList, found by SKU
            // in column 0. An unknown SKU gives -1, and Items[-1] throws.
            list.Items[Array.FindIndex(FormMain.ProductList, r => r[0] == sku)].Selected = true;
        }

        /// <summary>
        /// The fourth column is the order number. "#100500001" ends up as 100500001 in the
        /// order-page address.
        /// </summary>
        private static readonly string[] Cabin = { "010001", "Forest Cabin", "2023-03-14", "#100500001" };
        /// <summary>
        /// An order number with leading zeros: "000500002" ends up as 500002.
        /// </summary>
        private static readonly string[] Morphs = { "010003", "Base Figure Morphs", "2023-05-02", "000500002" };

        // Runs the action and returns the picture that the viewer it opens shows first (the viewer is closed).
        private static string ViewerPicture(Action open)
        {
            string shown = null;
            // A 100 ms timer. Its ticks run while open() is still running, so a viewer that open()
            // shows and waits on can be read and closed.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (FormPictureViewer viewer in Application.OpenForms.OfType<FormPictureViewer>().ToArray())
                    {
                        // Reads the viewer's private "picture" field. If several viewers are open,
                        // the last one read wins.
                        shown = Get<string>(viewer, "picture");
                        viewer.Close();
                    }
                };
                timer.Start();
                open();
            }
            return shown;
        }

        [Fact]
        public void ProductInfoButton_ShowsThePageBuiltFromTheSavedProductData()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            {
                // The required product 010003 is also in the listed table, so the page should mark
                // it as owned.
                SaveProduct("010001", "010003" + HelpLinks.strRequiredProductSeparator + "&lt;a href=\"/catalog/product/view/id/10003\"&gt;Base Figure Morphs&lt;/a&gt;", "renrovan-01.jpg");
                using (FormMain form = Window(boxes, "010001", Cabin, Morphs))
                {
                    List<string> pane = Pane.Watch(Get<WebBrowser>(form, "webBrowserMain"));
                    Call(form, "radioButtonShowProductPageInfo_Click");
                    // Exactly one page is handed to the pane for this click.
                    string page = Assert.Single(pane);
                    Assert.Contains("<h2>Forest Cabin</h2>", page);
                    Assert.Contains("Base Figure Morphs</a> (owned)", page);
                    // Video blocking is on by default, so the iframe is replaced. The info page
                    // shows no pictures at all.
                    Assert.Contains("[VIDEO BLOCKED]", page);
                    Assert.DoesNotContain("<img", page);
                    Assert.EndsWith("<br><br></body></html>", page);
                    Assert.Empty(boxes.Texts);
                }
            }
        }

        [Fact]
        public void BlockVideos_Unticked_KeepsTheVideoOfTheDescription()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            {
                SaveProduct("010001", "");
                using (FormMain form = Window(boxes, "010001", Cabin))
                {
                    List<string> pane = Pane.Watch(Get<WebBrowser>(form, "webBrowserMain"));
                    Get<CheckBox>(form, "checkBoxBlockVideos").Checked = false;
                    // A fresh click re-renders with the checkbox unticked. The last page handed is
                    // the one checked.
                    Call(form, "listViewProducts_Click");
                    Assert.Contains("<iframe src=\"https://www.youtube.com/embed/v1\"></iframe>", pane.Last());
                }
            }
        }

        [Fact]
        public void ImagesView_ListsThePromoPictures_AndResizeUsesTheImageSize()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            {
                string pd = Path.Combine(SaveProduct("010001", "", "renrovan-01.jpg", "renrovan-02.png"), "pd");
                using (FormMain form = Window(boxes, "010001", Cabin))
                {
                    List<string> pane = Pane.Watch(Get<WebBrowser>(form, "webBrowserMain"));
                    Get<RadioButton>(form, "radioButtonShowImages").Checked = true;
                    // Setting the radio button alone does not render; the click handler does.
                    Call(form, "radioButtonShowImages_Click");
                    Get<CheckBox>(form, "checkBoxImageResize").Checked = true;
                    Get<NumericUpDown>(form, "numericUpDownImageSize").Value = 300;
                    // Three pages: one from the click, one when resize is ticked, one when the
                    // size changes to 300.
                    Assert.Equal(3, pane.Count);
                    // Two picture tags, one per saved promo, with the PNG as well as the JPEG.
                    Assert.Equal(2, pane[0].Split(new[] { "<img id=" }, StringSplitOptions.None).Length - 1);
                    Assert.Contains("renrovan-02.png", pane[0]);
                    Assert.DoesNotContain("width=", pane[0]);
                    // Only the page rendered after the size change carries the 300 width.
                    Assert.Contains("width=\"300\"", pane[2]);
                    // Each picture's id is its file path. The first one is the -01 promo in this
                    // product's pd folder.
                    string first = pane[0].Split(new[] { "<img id=\"" }, StringSplitOptions.None)[1].Split('"')[0];
                    Assert.Equal(Path.GetFullPath(Path.Combine(pd, "renrovan-01.jpg")), Path.GetFullPath(first));
                }
            }
        }

        [Fact]
        public void LibraryPage_IsBuiltFromTheSavedPage_WithItsPicturesInTheProductFolder()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            {
                string folder = SaveProduct("010001", "");
                using (FormMain form = Window(boxes, "010001", Cabin))
                {
                    List<string> pane = Pane.Watch(Get<WebBrowser>(form, "webBrowserMain"));
                    Get<RadioButton>(form, "radioButtonShowLibraryPageInfo").Checked = true;
                    // Exactly one page is handed for the library view.
                    Call(form, "radioButtonShowLibraryPageInfo_Click");
                    string page = Assert.Single(pane);
                    Assert.Contains("Forest Cabin</h2>", page);
                    string picture = page.Split(new[] { "<img src=\"" }, StringSplitOptions.None)[1].Split('"')[0];
                    // The remote picture is rewritten to dazl-01.jpg in the product's ld folder,
                    // even though that file does not exist yet.
                    Assert.Equal(Path.GetFullPath(Path.Combine(folder, "ld", "dazl-01.jpg")), Path.GetFullPath(picture));
                    Assert.Empty(boxes.Texts);

                    // a missing thumbnail is made from the page's first picture
                    File.Move(Path.Combine(folder, "thumb.jpg"), Path.Combine(folder, "ld", "dazl-01.jpg"));
                    Call(form, "radioButtonShowLibraryPageInfo_Click");
                    Assert.True(File.Exists(Path.Combine(folder, "thumb.jpg")));
                }
                // the page decrypts under the six-digit SKU whatever form the SKU is handed in
                Assert.Contains("Forest Cabin", LoadRenrovanLibraryPageData.LoadRenrovanLibraryPage("10001"));

                // a bundle's page holds its info box, and nothing of the page after it
                File.WriteAllText(Path.Combine(folder, "ld", "ld.onc"), Encrypt("<h2 class=\"bold\">Cabin and Dress Bundle</h2>\r\n<p>This product is a bundle</p>\r\n"
                    + "<div class=\"accordian\">\r\n<div class=\"info-box\">\r\n<p>This bundle includes:</p>\r\n<div class=\"clear\"></div>\r\n</div>\r\n<hr>\r\n</div>", "010001"));
                string bundle = LoadRenrovanLibraryPageData.LoadRenrovanLibraryPage("010001");
                Assert.Contains("This bundle includes:", bundle);
                // The cut ends after the info box, so the <hr> is gone.
                Assert.DoesNotContain("<hr", bundle);
            }
        }

        [Fact]
        public void OnlineViews_HandTheStoreAddressesOfTheProductItsOrderAndItsDocsToTheBrowser()
        {
            using (Folder("http://127.0.0.1:1"))
            using (var boxes = new MessageBoxes())
            using (FormMain form = Window(boxes, "010001", Cabin, Morphs))
            {
                List<string> pane = Pane.Watch(Get<WebBrowser>(form, "webBrowserMain"));
                // Going online triggers its own navigation. pane.Clear drops it, so pane[0] is the
                // click's address.
                Get<CheckBox>(form, "checkBoxOffLineMode").Checked = false;
                pane.Clear();
                Call(form, "listViewProducts_Click");
                Call(form, "buttonBrowserViewOrderPage_Click");
                Call(form, "buttonBrowserViewDocsPage_Click");
                // The product page address uses the SKU without its leading zero, 10001.
                Assert.Equal("http://127.0.0.1:1/catalog/product/view/id/10001", pane[0]);
                // The order address takes the digits of "#100500001". The last two entries are the
                // order and docs addresses, in call order.
                Assert.Equal("http://127.0.0.1:1/sales/order/view/order_id/100500001", pane[pane.Count - 2]);
                Assert.Equal("http://127.0.0.1:1/doku.php/public/read_me/index/10001/start", pane[pane.Count - 1]);
            }
        }

        // The order page takes only the digits of the order number, without leading zeros.
        [Fact]
        public void OrderPage_LeadingZerosOfTheOrderNumberAreDropped()
        {
            using (Folder("http://127.0.0.1:1"))
            using (var boxes = new MessageBoxes())
            using (FormMain form = Window(boxes, "010003", Cabin, Morphs))
            {
                List<string> pane = Pane.Watch(Get<WebBrowser>(form, "webBrowserMain"));
                // 010003 is selected, so its order number "000500002" is used.
                Call(form, "buttonBrowserViewOrderPage_Click");
                Assert.Equal("http://127.0.0.1:1/sales/order/view/order_id/500002", pane.Last());
            }
        }

        [Fact]
        public void ReadMePdfButton_LooksWhereTheDownloadSavesThePdf()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            using (FormMain form = Window(boxes, "010003", Cabin, Morphs))
            {
                Directory.CreateDirectory(Path.Combine(AppSettings.ProductDataFolder, "010001", "readme"));
                // The PDF is saved for 010001 while 010003 is still selected, so the first press
                // finds nothing.
                File.WriteAllText(Path.Combine(AppSettings.ProductDataFolder, "010001", "readme", "010001.pdf"), "%PDF-1.4");
                Call(form, "buttonOpenReadMePdf_Click");
                Assert.Equal(new[] { "Read Me PDF for this product not found." }, boxes.Texts);
                Select(form, "010001");
                // found: the PDF is handed to the system's viewer (which this Mono can't start)
                try { Call(form, "buttonOpenReadMePdf_Click"); } catch (TargetInvocationException) { }
                // Still one message: the found PDF raised no new "not found" text.
                Assert.Single(boxes.Texts);
            }
        }

        [Fact]
        public void PictureViewer_StepsThroughThePromoPicturesOfItsFolder()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            {
                string pd = Path.Combine(SaveProduct("010001", "", "renrovan-01.jpg", "renrovan-02.png"), "pd");
                // The path is built with a backslash separator.
                using (var viewer = new FormPictureViewer(pd + "\\renrovan-01.jpg"))
                {
                    viewer.Show();
                    Assert.NotNull(Get<PictureBox>(viewer, "pictureBoxViewPicture").Image);
                    Call(viewer, "buttonNextPicture_Click");
                    // Next from -01 shows -02, numbered "02".
                    Assert.Equal("02", Get<Label>(viewer, "labelPictureNumber").Text);
                    Call(viewer, "buttonNextPicture_Click");
                    // There is no -03, so a second Next stays on the -02 PNG. A step may change
                    // the extension.
                    Assert.EndsWith("renrovan-02.png", Get<string>(viewer, "picture"));
                    Call(viewer, "buttonPreviousPicture_Click");
                    // Previous from -02 shows -01 again.
                    Assert.Equal("01", Get<Label>(viewer, "labelPictureNumber").Text);
                }
                // a picture whose name ends in no number has no next one: it stays shown
                File.Copy(Path.Combine(pd, "renrovan-01.jpg"), Path.Combine(pd, "promo.jpg"));
                using (var viewer = new FormPictureViewer(pd + "\\promo.jpg"))
                {
                    viewer.Show();
                    Call(viewer, "buttonNextPicture_Click");
                    Assert.EndsWith("promo.jpg", Get<string>(viewer, "picture"));
                }
            }
        }

        [Fact]
        public void CtrlEnter_OpensTheFirstSavedPromoPicture()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            {
                // The saved promos start at -02, so the first saved one is -02, not -01.
                string pd = Path.Combine(SaveProduct("010001", "", "renrovan-02.jpg", "renrovan-03.jpg"), "pd");
                using (FormMain form = Window(boxes, "010001", Cabin))
                {
                    // Ctrl+Enter is delivered as KeyUp on the product list. ViewerPicture catches
                    // the viewer it opens.
                    string shown = ViewerPicture(() => Invoke(form, "listViewProducts_KeyUp", null, new KeyEventArgs(Keys.Control | Keys.Return)));
                    Assert.Equal(Path.GetFullPath(Path.Combine(pd, "renrovan-02.jpg")), Path.GetFullPath(shown));
                    Assert.Empty(boxes.Texts);
                }
            }
        }

        [Fact]
        public void Thumbnails_ShowEachSavedThumbnail_AndAClickShowsThatProductInTheMainWindow()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            {
                // Only 010001 has a saved folder, though 010003 is the selected row.
                SaveProduct("010001", "", "renrovan-01.jpg");
                using (FormMain form = Window(boxes, "010003", Cabin, Morphs))
                {
                    List<string> pane = Pane.Watch(Get<WebBrowser>(form, "webBrowserMain"));
                    Call(form, "buttonShowFirstPromoAll_Click");
                    var thumbnails = Application.OpenForms.OfType<FormBrowseProductThumbnails>().Single();
                    Label count = Get<Label>(thumbnails, "labelNumberOfProducts");
                    // The thumbnails form fills in after it opens, so the test waits for the count
                    // label. One product means only saved thumbnails are counted.
                    Assert.True(Pump.Until(() => count.Text == "1 Products"));
                    // The page is read from the form's private static "canvas" field.
                    string canvas = (string)typeof(FormBrowseProductThumbnails).GetField("canvas", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    // Each thumbnail is 150 wide and carries its SKU as id, which a click reads
                    // back.
                    Assert.Contains("src=\"" + AppSettings.ProductDataFolder + "\\010001\\thumb.jpg\" width=\"150\" id=\"010001\"", canvas);

                    Get<RadioButton>(thumbnails, "radioButtonShowPromosFirst").Checked = true;
                    // The fake element answers "010001" for its id, so the click is taken as a
                    // click on that thumbnail.
                    Invoke(thumbnails, "webBrowserShowAll_HtmlElementClick", Pane.Element(Get<WebBrowser>(thumbnails, "webBrowserShowAll"), "010001"));
                    // The click moved the main window's selection to 010001.
                    Assert.Equal("010001", FormMain.ProductList[Get<ListView>(form, "listViewProducts").SelectedIndices[0]][0]);
                    // With promos first, the main pane shows the product's promo picture.
                    Assert.Contains("renrovan-01.jpg", pane.Last());
                    Assert.Empty(boxes.Texts);
                    thumbnails.Close();
                    // Selected is static and is reset so later tests start without it.
                    FormBrowseProductThumbnails.Selected = false;
                }
            }
        }

        [Fact]
        public void UrlListManager_ChecksEachPageAtTheStore_AndMarksAMissingOneInactive()
        {
            using (var store = new StoreStub())
            using (Folder(store.BaseUrl))
            using (var boxes = new MessageBoxes())
            using (FormMain form = Window(boxes, "010001", Cabin, new[] { "099999", "Gone Product" }))
            {
                // Every row, the unknown 099999 included, is checked and added to the URL list.
                Call(form, "checkAllToolStripMenuItem_Click");
                Call(form, "addCheckedProductsToUrlListToolStripMenuItem_Click");
                string[][] rows = null;
                int ticks = 0;
                string output = null;
                // The URL manager is read from a timer because the menu call returns only once the
                // manager is closed.
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (FormProductUrlManager manager in Application.OpenForms.OfType<FormProductUrlManager>().ToArray())
                        {
                            ListView list = Get<ListView>(manager, "listViewProductUrls");
                            // waits for the page checks (at most 20 s)
                            if ((!list.CheckBoxes || list.Items.Count == 0 || list.Items[0].SubItems.Count < 4) && ++ticks < 200) continue;
                            // A row is its column texts followed by its checked state as "True" or
                            // "False".
                            rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).Concat(new[] { i.Checked.ToString() }).ToArray()).ToArray();
                            output = Get<RichTextBox>(manager, "richTextBoxShowOutput").Text;
                            manager.Close();
                        }
                    };
                    timer.Start();
                    Call(form, "uRLListManagerToolStripMenuItem_Click");
                }
                // A product the store knows gets its store page address, Active, and stays
                // checked.
                Assert.Equal(new[] { "Forest Cabin", "010001", "https://www.renrovan3d.com/forest-cabin.html", "Active", "True" }, rows.Single(r => r[1] == "010001"));
                // An unknown one gets "N/A", Inactive, and is unchecked.
                Assert.Equal(new[] { "Gone Product", "099999", "N/A", "Inactive", "False" }, rows.Single(r => r[1] == "099999"));
                // The output lists only the active product, as name, " - ", address.
                Assert.Equal("Forest Cabin - https://www.renrovan3d.com/forest-cabin.html", output.Trim());

                Call(form, "clearUrlListToolStripMenuItem_Click");
                Assert.Null(Legacy.ProductUrlList);
                // Clearing asks for confirmation once, and the answer given clears the list to
                // null.
                Assert.Equal(new[] { "Clear 'URL' List?" }, boxes.Texts);
            }
        }

        [Fact]
        public void UncheckAll_LeavesNothingToAdd_AndCheckAllChecksEveryRow()
        {
            using (Folder())
            using (var boxes = new MessageBoxes())
            using (FormMain form = Window(boxes, "010001", Cabin, Morphs))
            {
                ListView list = Get<ListView>(form, "listViewProducts");
                Call(form, "checkAllToolStripMenuItem_Click");
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
                Call(form, "uncheckAllToolStripMenuItem_Click");
                Assert.Empty(list.CheckedItems);
                Call(form, "addCheckedProductsToUrlListToolStripMenuItem_Click");
                // With nothing checked, adding warns once and adds nothing.
                Assert.Equal(new[] { "No products are checked!" }, boxes.Texts);
            }
        }

        [Fact]
        public void CopyProductUrl_PutsTheStorePageOfTheSelectedProductOnTheClipboard()
        {
            using (Folder("http://127.0.0.1:1"))
            using (var boxes = new MessageBoxes())
            using (FormMain form = Window(boxes, "010003", Cabin, Morphs))
            {
                Call(form, "copyProductURLToolStripMenuItem_Click");
                // The copied address is the store's product page, with the SKU's leading zero
                // dropped: 010003 becomes 10003.
                Assert.Equal("http://127.0.0.1:1/catalog/product/view/id/10003", Clipboard.GetText());
            }
        }
    }
}
