/*
 * Shows every product in FormMain.ProductList as a thumbnail in an embedded browser, and clicking
 * a thumbnail asks the main form to open that product. A BackgroundWorker picks an image for each
 * SKU from the files in its product folder and joins img tags into one HTML string. It then hands
 * that string to the browser on the form's thread and wires click handlers once the document has
 * loaded. A timer polls two static flags, so other code can request a rebuild through UpdateImages
 * or a focus through Selected. The window's position and size are saved to a four-line settings
 * file when a resize ends and read back in the constructor. Closing while the worker runs cancels
 * the close, stops the worker, and closes again from RunWorkerCompleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Linq.Expressions;



namespace ProductManagerRENROVAN
{
    public class FormBrowseProductThumbnails : Form
    {
        /// <summary>
        /// Main form that receives SelectProduct on a thumbnail click; the click handler checks it
        /// for null.
        /// </summary>
        FormMain parent;
        /// <summary>
        /// HTML being built by the worker; being static, it is one string shared by every instance
        /// of this form.
        /// </summary>
        static string canvas;
        /// <summary>
        /// Count of img tags added in the latest run, shown in the label when the worker completes.
        /// </summary>
        int numberOfProducts = 0;
        bool stop = false;
        /// <summary>
        /// Rebuild request set by UpdateImages and consumed by timer1_Tick.
        /// </summary>
        static bool updateAfterSync = false;
        /// <summary>
        /// Set from outside to ask the next timer tick to focus this window and its browser.
        /// </summary>
        public static Boolean Selected;
        /// <summary>
        /// Set when a close was postponed because the worker was busy; RunWorkerCompleted then
        /// closes the form.
        /// </summary>
        bool closeAfterUpdate = false;
        /// <summary>
        /// Current view for the selected product; it toggles on repeated clicks of the same
        /// thumbnail.
        /// </summary>
        string viewMode = AppStrings.ProductPageViewMode;
        /// <summary>
        /// SKU of the last clicked thumbnail; it is empty until the first click, so the first click
        /// always counts as a new product.
        /// </summary>
        string selectedProduct = "";

        public FormBrowseProductThumbnails(FormMain form)
        {
            parent = form;
            InitializeComponent();

            // Double buffering with user painting reduces flicker while the window is resized.
            this.SetStyle(
      ControlStyles.AllPaintingInWmPaint |
      ControlStyles.UserPaint |
      ControlStyles.OptimizedDoubleBuffer, true);

            // A fresh list on each construction; the worker adds only SKUs that have a promo
            // thumbnail file.
            Globals.ThumbsToShow = new List<string>();

            // InitializeComponent sets StartPosition to Manual, so the saved Location applies;
            // without saved bounds the window is centred on its parent instead.
            if (File.Exists(AppSettings.ApplicationPath + "\\settings\\fblpp.ini"))
            {
                int[] windowBounds = ReadWindowPositionSize();
                this.Location = new Point(windowBounds[0], windowBounds[1]);
                this.Width = windowBounds[2];
                this.Height = windowBounds[3];
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterParent;
            }
            progressBarFirstPromoAll.Style = ProgressBarStyle.Marquee;
        }

        // catch resizing event
        private void FormBrowseProductThumbnails_ResizeEnd(object sender, EventArgs e)
        {
            UpdateWindowPositionSize();
        }



        // window position and size
        private void UpdateWindowPositionSize()
        {
            // Bounds are saved only for a normal window, so a later start never restores a
            // maximized or minimized size as fixed bounds.
            if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Minimized)
            {
                return;
            }

            int posX = this.Location.X;
            int posY = this.Location.Y;
            int width = this.Size.Width;
            int height = this.Size.Height;

            // Overwrites the file with four lines whose order and key names ReadWindowPositionSize
            // depends on.
            using (StreamWriter sw = new StreamWriter(AppSettings.ApplicationPath + "\\settings\\fblpp.ini"))
            {
                sw.WriteLine("MainPosX=" + posX.ToString());
                sw.WriteLine("MainPosY=" + posY.ToString());
                sw.WriteLine("MainWidth=" + width);
                sw.WriteLine("MainHeight=" + height);

            }
        }


        /// <summary>
        /// Reads the four lines in fixed order and cuts off a fixed prefix length: 9 for MainPosX=
        /// and MainPosY=, 10 for MainWidth=, 11 for MainHeight=. For example, "MainWidth=800" gives
        /// Substring(10) = "800". A short file or a non-numeric value throws; the finally still
        /// closes the reader, and the exception reaches the constructor.
        /// </summary>
        private int[] ReadWindowPositionSize()
        {
            int[] location = new int[4];
            string row;

            StreamReader sr = new StreamReader(AppSettings.ApplicationPath + "\\settings\\fblpp.ini");
            try
            {
                row = sr.ReadLine();
                location[0] = Convert.ToInt32(row.Substring(9, row.Length - 9));
                row = sr.ReadLine();
                location[1] = Convert.ToInt32(row.Substring(9, row.Length - 9));
                row = sr.ReadLine();
                location[2] = Convert.ToInt32(row.Substring(10, row.Length - 10));
                row = sr.ReadLine();
                location[3] = Convert.ToInt32(row.Substring(11, row.Length - 11));
            }
            finally
            {
                sr.Dispose();
            }
            return location;


        }


        private void FormBrowseProductThumbnails_Shown(object sender, EventArgs e)
        {
            DoubleBuffer.SetDoubleBuffered(webBrowserShowAll, true);

            // The radio button starts unchecked in the designer, so checking it runs its
            // CheckedChanged handler and sets FormMain.RecentClicked to productData.
            radioButtonShowProductDataFirst.Checked = true;

            // timer1 keeps its default 100 ms interval, so the static flags are checked about ten
            // times a second.
            timer1.Start();
            webBrowserShowAll.Refresh();

            // The first build starts only when the window is shown, so the form exists before the
            // worker calls Invoke on it.
            if (!backgroundWorker1.IsBusy)
                backgroundWorker1.RunWorkerAsync();

        }

        /// <summary>
        /// Called through Invoke from the worker; it only shows the bar, and
        /// webBrowserShowAll_DocumentCompleted hides it again.
        /// </summary>
        private void UpdateProgressBar(ProgressBarStyle style)
        {
            this.progressBarFirstPromoAll.Style = style;
            if (this.progressBarFirstPromoAll.Style == ProgressBarStyle.Marquee)
                this.progressBarFirstPromoAll.Visible = true;
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Holds the SKU reached so far, so the error message names the product that was being
            // processed.
            string sku = "";
            try
            {
                // The browser, the check box and the progress bar are used through Invoke, so
                // they are touched on the form's thread only.
                this.Invoke(new MethodInvoker(delegate
                {
                    this.webBrowserShowAll.DocumentText = "<br><br><br><h2 style=\"text-align: center;\">Please wait...</h2>";
                    webBrowserShowAll.Refresh();
                }));
                // The check box is read once per run, so toggling it during a run takes effect
                // only in the next rebuild.
                bool showMissing = (bool)this.Invoke(new Func<bool>(() => checkBoxShowMissing.Checked));
                ProgressBarStyleDelegate progBarStyle = UpdateProgressBar;
                this.Invoke(progBarStyle, new object[] { ProgressBarStyle.Marquee });
                // Both are reset at the start of each run, so a rebuild replaces the grid rather
                // than adding to it.
                canvas = "";
                numberOfProducts = 0;
                // Each row gives the SKU at index 0 and the display name at index 1.
                for (int i = 0; i < FormMain.ProductList.Length; i++)
                {
                    // On cancellation the loop breaks, but the partial canvas is still handed to
                    // the browser below.
                    if (worker.CancellationPending == true)
                    {
                        e.Cancel = true;
                        break;
                    }
                    else
                    {
                        string productSku = FormMain.ProductList[i][0];
                        string productName = FormMain.ProductList[i][1];
                        string productFolder = AppSettings.ProductDataFolder + @"\" + productSku;
                        sku = productSku;
                        // Get image data
                        string thumbnail = "";
                        string background = "solid black";
                        // Image choice order: the promo thumbnail if present; otherwise, by the
                        // encryption setting, the no-data image or the not-found image. For
                        // example, with encryption on, no thumbnail, an np file in the data folder
                        // and no ld.hnc, the no-data image is used, or the product is skipped if
                        // Show Missing is off. If neither branch matches, thumbnail stays empty
                        // and the tag gets an empty src.
                        if (Directory.Exists(productFolder) == true)
                        {
                            if (File.Exists(productFolder + HelpLinks.strPromoThumbnailFile))
                            {
                                thumbnail = productFolder + HelpLinks.strPromoThumbnailFile;
                                Globals.ThumbsToShow.Add(productSku);
                            }
                            else if (Properties.Settings.Default.dbUseEncryption == true)
                            {
                                // A product counts as having no data when its pd folder is
                                // absent or holds "np", and the library data file is absent too.
                                if (((File.Exists(productFolder + @"\" + Globals.DataSubfolderName + @"\np") == true) ||
                                    (!Directory.Exists(productFolder + @"\" + Globals.DataSubfolderName) == true)) &&
                                    (!File.Exists(productFolder + @"\" + Globals.PageSubfolder + @"\ld.hnc") == true))
                                {
                                    // A skipped product gets no tag and is not counted.
                                    if (showMissing == false)
                                        continue;

                                    thumbnail = AppSettings.ApplicationPath + @"\img\no_product_data.jpg";
                                }
                                else if (
                                    (File.Exists(productFolder + @"\" + Globals.DataSubfolderName + @"\pd.xnc") == true) ||
                                    (File.Exists(productFolder + @"\" + Globals.PageSubfolder + @"\ld.hnc") == true)
                                   )
                                {
                                    // Data files exist but there is no thumbnail, so a placeholder
                                    // is shown instead of the no-data image.
                                    thumbnail = AppSettings.NotFoundImagePath;
                                }
                            }
                            else if (Properties.Settings.Default.dbUseEncryption == false)
                            {
                                // The same rule as the encrypted branch, checking ld.htm and
                                // pd.xml instead of ld.hnc and pd.xnc.
                                if (((File.Exists(productFolder + @"\" + Globals.DataSubfolderName + @"\np") == true) ||
                                    (!Directory.Exists(productFolder + @"\" + Globals.DataSubfolderName) == true)) &&
                                    (!File.Exists(productFolder + @"\" + Globals.PageSubfolder + @"\ld.htm") == true))
                                {
                                    if (showMissing == false)
                                        continue;

                                    thumbnail = AppSettings.ApplicationPath + @"\img\no_product_data.jpg";
                                }
                                else if (
                                    (File.Exists(productFolder + @"\" + Globals.DataSubfolderName + @"\pd.xml") == true) ||
                                    (File.Exists(productFolder + @"\" + Globals.PageSubfolder + @"\ld.htm") == true)
                                   )
                                {
                                    thumbnail = AppSettings.NotFoundImagePath;
                                }
                            }
                        }
                        else
                        {
                            // A SKU without a folder on AppSettings.ProductDataFolder is treated like one with no
                            // product data.
                            if (showMissing == false)
                                continue;
                            thumbnail = AppSettings.ApplicationPath + @"\img\no_product_data.jpg";
                        }

                        // Compose all
                        canvas += buildImageTag(thumbnail, productSku, productName, background);
                        // Counts only products that received a tag, so the label matches the
                        // images shown.
                        ++numberOfProducts;
                    }

                }
                this.Invoke(new MethodInvoker(delegate
                {
                    // DocumentText loads asynchronously, so img elements can be reached only after
                    // DocumentCompleted; this is why the click wiring is deferred to a handler.
                    webBrowserShowAll.DocumentText = canvas;
                    // attach click event to all images
                    WebBrowserDocumentCompletedEventHandler completed = null;
                    // This one-shot handler removes itself after its first run, so each rebuild
                    // wires clicks once instead of adding handlers with every load.
                    completed = delegate (object s, WebBrowserDocumentCompletedEventArgs args)
                    {
                        if (webBrowserShowAll.Document != null)
                        {
                            foreach (HtmlElement img in webBrowserShowAll.Document.GetElementsByTagName("img"))
                            {
                                if (worker.CancellationPending == true)
                                {
                                    e.Cancel = true;
                                    break;
                                }
                                else
                                {
                                    // Each loop iteration captures its own img, so every handler
                                    // passes the element that was clicked.
                                    img.AttachEventHandler("onclick", delegate (Object b, EventArgs _) { this.webBrowserShowAll_HtmlElementClick(img); });
                                }
                            }
                        }
                        // Detach
                        webBrowserShowAll.DocumentCompleted -= completed;
                    };
                    this.webBrowserShowAll.DocumentCompleted += completed;
                }));
            }
            catch (Exception x)
            {
                // Any exception ends the run with a message showing the last SKU and the exception
                // text; the worker still completes normally.
                MessageBox.Show("2 / sku " + sku + "\r\n\r\n" + x);
            }

        }

        /// <summary>
        /// Sets the style on the calling thread; the method has no await, so the returned task is
        /// already complete.
        /// </summary>
        public async Task RunProgress()
        {
            this.progressBarFirstPromoAll.Style = ProgressBarStyle.Marquee;
        }
        /// <summary>
        /// Delegate type used to pass UpdateProgressBar to Invoke.
        /// </summary>
        private delegate void ProgressBarStyleDelegate(ProgressBarStyle style);
        /// <summary>
        /// Double quotes in the title become single quotes so the title attribute is not cut short,
        /// for example 12" Ruler becomes 12' Ruler. src and id go in unchanged, and the id carries
        /// the SKU that the click handler reads back. WriteLine adds a line break after each tag.
        /// </summary>
        string buildImageTag(string src, string id, string title, string back)
        {
            title = title.Replace("\"", "'");
            string str = @"<img src=""" + src + @""" width=""150"" id=""" + id + @""" title=""" + title + @""">";
            System.IO.StringWriter outputString = new System.IO.StringWriter();
            outputString.WriteLine(str);
            return outputString.ToString();
        }

        private void webBrowserShowAll_HtmlElementClick(HtmlElement e)
        {
            // While Disable Sync is checked, clicks do nothing.
            if (checkBoxDisableSync.Checked == true)
                return;

            string sku = e.GetAttribute("id");
            // A second click on the same product toggles between its page and its promo pictures.
            // A click on a different product starts from the radio-button preference in
            // FormMain.RecentClicked.
            if (selectedProduct == sku)
            {
                switch (viewMode)
                {
                    case AppStrings.ProductPageViewMode:
                        viewMode = AppStrings.ImagesViewMode;
                        break;

                    case AppStrings.ImagesViewMode:
                        viewMode = AppStrings.ProductPageViewMode;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Example: with productData preferred, clicking A opens its product page, clicking
                // A again shows images, clicking a third time shows the page, and clicking B
                // starts again from the product page.
                if (FormMain.RecentClicked == "productData")
                    viewMode = AppStrings.ProductPageViewMode;
                else
                    viewMode = AppStrings.ImagesViewMode;

                selectedProduct = sku;
            }

            // Marks the selection as coming from this window; closing resets it to normal.
            FormMain.RecentStoreUsed = "listAll";
            if (parent != null)
                parent.SelectProduct(sku, viewMode);
        }

        /// <summary>
        /// Only raises the flag; the actual rebuild happens on the next tick of an open window's
        /// timer.
        /// </summary>
        public static void UpdateImages()
        {
            updateAfterSync = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // updateAfterSync is static and set by UpdateImages, so any code can ask an open window to
            // rebuild. The flag is cleared only when sync is not disabled, so the request stays
            // pending until it is.
            if (updateAfterSync == true)
            {
                // Brings the window to the front for a moment. While a request stays pending this
                // runs on every tick, including the 500 ms sleep on the form's thread.
                this.WindowState = FormWindowState.Normal;
                TopMost = true;
                Thread.Sleep(500);
                TopMost = false;
                if (checkBoxDisableSync.Checked == false)
                {
                    labelNumberOfProducts.Text = "";
                    labelNumberOfProducts.Refresh();
                    if (!backgroundWorker1.IsBusy)
                        backgroundWorker1.RunWorkerAsync();
                    updateAfterSync = false;
                }
            }
            if (Selected == true)
            {
                // Select form
                this.Select();
                this.webBrowserShowAll.Document.Window.Focus();
                Selected = false;
            }
        }

        /// <summary>
        /// DocumentCompleted can fire before the whole document is ready, so the bar is hidden only
        /// when ReadyState reports Complete. This handler is wired in the designer and is separate
        /// from the one-shot handler in DoWork.
        /// </summary>
        private void webBrowserShowAll_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowserShowAll.ReadyState != WebBrowserReadyState.Complete)
                return;
            progressBarFirstPromoAll.Style = ProgressBarStyle.Blocks;
            progressBarFirstPromoAll.Visible = false;
        }

        /// <summary>
        /// Only the data-first button has a handler; it also fires when that button is unchecked by
        /// choosing Show Promos First, which sets promoPictures.
        /// </summary>
        private void radioButtonShowProductDataFirst_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonShowProductDataFirst.Checked == true)
            {
                FormMain.RecentClicked = "productData";
            }
            else
            {
                FormMain.RecentClicked = "promoPictures";

            }
        }

        /// <summary>
        /// Raised through base.OnFormClosing, which the override reaches only when the worker is
        /// idle.
        /// </summary>
        private void FormBrowseProductThumbnails_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormMain.RecentStoreUsed = "normal";
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
            }
        }

        /// <summary>
        /// If a run is already in progress the toggle starts nothing, and the new setting waits for
        /// the next rebuild.
        /// </summary>
        private void checkBoxShowMissing_CheckedChanged(object sender, EventArgs e)
        {
            labelNumberOfProducts.Text = "";
            labelNumberOfProducts.Refresh();
            if (!backgroundWorker1.IsBusy)
                backgroundWorker1.RunWorkerAsync();

        }

        /// <summary>
        /// A close during a run is refused and the form is disabled while cancellation is
        /// requested. RunWorkerCompleted then calls Close again, and with the worker idle this
        /// override lets the close proceed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.backgroundWorker1.IsBusy)
            {
                closeAfterUpdate = true;
                this.backgroundWorker1.CancelAsync();
                e.Cancel = true;
                this.Enabled = false;
                return;
            }
            base.OnFormClosing(e);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The postponed close is carried out first; the flag is then cleared for any later
            // run.
            if (closeAfterUpdate == true)
                this.Close();
            closeAfterUpdate = false;
            // After a cancelled run this is the count of the partial grid.
            labelNumberOfProducts.Text = numberOfProducts.ToString() + " Products";
        }

        /// <summary>
        /// Shows a fixed message only.
        /// </summary>
        private void getListOfSKUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("skus");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowserShowAll = new System.Windows.Forms.WebBrowser();
            this.contextMenuStripWebBrowserShowAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.getListOfSKUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBarFirstPromoAll = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.radioButtonShowProductDataFirst = new System.Windows.Forms.RadioButton();
            this.radioButtonShowPromosFirst = new System.Windows.Forms.RadioButton();
            this.checkBoxDisableSync = new System.Windows.Forms.CheckBox();
            this.checkBoxShowMissing = new System.Windows.Forms.CheckBox();
            this.labelNumberOfProducts = new System.Windows.Forms.Label();
            this.contextMenuStripWebBrowserShowAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowserShowAll
            // 
            this.webBrowserShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserShowAll.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserShowAll.Location = new System.Drawing.Point(2, 2);
            this.webBrowserShowAll.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserShowAll.Name = "webBrowserShowAll";
            this.webBrowserShowAll.Size = new System.Drawing.Size(344, 326);
            this.webBrowserShowAll.TabIndex = 0;
            this.webBrowserShowAll.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserShowAll_DocumentCompleted);
            // 
            // contextMenuStripWebBrowserShowAll
            // 
            this.contextMenuStripWebBrowserShowAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getListOfSKUsToolStripMenuItem});
            this.contextMenuStripWebBrowserShowAll.Name = "contextMenuStripWebBrowserShowAll";
            this.contextMenuStripWebBrowserShowAll.Size = new System.Drawing.Size(157, 26);
            // 
            // getListOfSKUsToolStripMenuItem
            // 
            this.getListOfSKUsToolStripMenuItem.Name = "getListOfSKUsToolStripMenuItem";
            this.getListOfSKUsToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.getListOfSKUsToolStripMenuItem.Text = "Get List of SKUs";
            this.getListOfSKUsToolStripMenuItem.Click += new System.EventHandler(this.getListOfSKUsToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressBarFirstPromoAll
            // 
            this.progressBarFirstPromoAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarFirstPromoAll.Location = new System.Drawing.Point(224, 338);
            this.progressBarFirstPromoAll.Name = "progressBarFirstPromoAll";
            this.progressBarFirstPromoAll.Size = new System.Drawing.Size(115, 12);
            this.progressBarFirstPromoAll.TabIndex = 3;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // radioButtonShowProductDataFirst
            // 
            this.radioButtonShowProductDataFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonShowProductDataFirst.AutoSize = true;
            this.radioButtonShowProductDataFirst.Location = new System.Drawing.Point(107, 335);
            this.radioButtonShowProductDataFirst.Name = "radioButtonShowProductDataFirst";
            this.radioButtonShowProductDataFirst.Size = new System.Drawing.Size(100, 17);
            this.radioButtonShowProductDataFirst.TabIndex = 4;
            this.radioButtonShowProductDataFirst.TabStop = true;
            this.radioButtonShowProductDataFirst.Text = "Show Data First";
            this.radioButtonShowProductDataFirst.UseVisualStyleBackColor = true;
            this.radioButtonShowProductDataFirst.CheckedChanged += new System.EventHandler(this.radioButtonShowProductDataFirst_CheckedChanged);
            // 
            // radioButtonShowPromosFirst
            // 
            this.radioButtonShowPromosFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonShowPromosFirst.AutoSize = true;
            this.radioButtonShowPromosFirst.Location = new System.Drawing.Point(107, 353);
            this.radioButtonShowPromosFirst.Name = "radioButtonShowPromosFirst";
            this.radioButtonShowPromosFirst.Size = new System.Drawing.Size(112, 17);
            this.radioButtonShowPromosFirst.TabIndex = 4;
            this.radioButtonShowPromosFirst.TabStop = true;
            this.radioButtonShowPromosFirst.Text = "Show Promos First";
            this.radioButtonShowPromosFirst.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableSync
            // 
            this.checkBoxDisableSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDisableSync.AutoSize = true;
            this.checkBoxDisableSync.Enabled = false;
            this.checkBoxDisableSync.Location = new System.Drawing.Point(10, 336);
            this.checkBoxDisableSync.Name = "checkBoxDisableSync";
            this.checkBoxDisableSync.Size = new System.Drawing.Size(88, 17);
            this.checkBoxDisableSync.TabIndex = 8;
            this.checkBoxDisableSync.Text = "Disable Sync";
            this.checkBoxDisableSync.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowMissing
            // 
            this.checkBoxShowMissing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxShowMissing.AutoSize = true;
            this.checkBoxShowMissing.Location = new System.Drawing.Point(10, 354);
            this.checkBoxShowMissing.Name = "checkBoxShowMissing";
            this.checkBoxShowMissing.Size = new System.Drawing.Size(91, 17);
            this.checkBoxShowMissing.TabIndex = 9;
            this.checkBoxShowMissing.Text = "Show Missing";
            this.checkBoxShowMissing.UseVisualStyleBackColor = true;
            this.checkBoxShowMissing.CheckedChanged += new System.EventHandler(this.checkBoxShowMissing_CheckedChanged);
            // 
            // labelNumberOfProducts
            // 
            this.labelNumberOfProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNumberOfProducts.AutoSize = true;
            this.labelNumberOfProducts.Location = new System.Drawing.Point(226, 355);
            this.labelNumberOfProducts.Name = "labelNumberOfProducts";
            this.labelNumberOfProducts.Size = new System.Drawing.Size(0, 13);
            this.labelNumberOfProducts.TabIndex = 10;
            // 
            // FormBrowseProductThumbnails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(348, 375);
            this.Controls.Add(this.labelNumberOfProducts);
            this.Controls.Add(this.checkBoxShowMissing);
            this.Controls.Add(this.checkBoxDisableSync);
            this.Controls.Add(this.radioButtonShowPromosFirst);
            this.Controls.Add(this.radioButtonShowProductDataFirst);
            this.Controls.Add(this.progressBarFirstPromoAll);
            this.Controls.Add(this.webBrowserShowAll);
            this.MinimumSize = new System.Drawing.Size(364, 298);
            this.Name = "FormShowFirstPromoAll";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Browse Listed Products";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBrowseProductThumbnails_FormClosing);
            this.Shown += new System.EventHandler(this.FormBrowseProductThumbnails_Shown);
            this.ResizeEnd += new System.EventHandler(this.FormBrowseProductThumbnails_ResizeEnd);
            this.contextMenuStripWebBrowserShowAll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Owns the timer and the context menu created with it, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowserShowAll;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ProgressBar progressBarFirstPromoAll;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.RadioButton radioButtonShowProductDataFirst;
        private System.Windows.Forms.RadioButton radioButtonShowPromosFirst;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripWebBrowserShowAll;
        private System.Windows.Forms.CheckBox checkBoxDisableSync;
        private System.Windows.Forms.CheckBox checkBoxShowMissing;
        private System.Windows.Forms.Label labelNumberOfProducts;
        private System.Windows.Forms.ToolStripMenuItem getListOfSKUsToolStripMenuItem;
    }

}
