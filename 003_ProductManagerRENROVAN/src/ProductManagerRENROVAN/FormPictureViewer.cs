/*
 * Shows one image file full-screen on a black borderless form and lets the user step through
 * neighbouring files named "renrovan-" plus a two-digit number. The constructor stores the path in
 * picture, and the Load event then calls loadImage, which swaps the displayed bitmap through
 * LoadBitmap and refreshes the number label. The arrow buttons and the arrow keys call
 * loadPictureNumber. It parses the current number and builds the neighbouring name, and if a .jpg,
 * .jpeg or .png file of that name exists, it stores that path in picture and calls loadImage
 * again. Clicking the image, pressing Enter or Escape, or using the close buttons closes the form.
 */
namespace ProductManagerRENROVAN
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public class FormPictureViewer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Full path of the image now shown. loadImage and the label both read it, and
        /// loadPictureNumber replaces it only after finding an existing file.
        /// </summary>
        private string picture;
        private IContainer components;
        private PictureBox pictureBoxViewPicture;
        private Button buttonClose;
        private Button buttonNextPicture;
        private Button buttonPreviousPicture ;
        private Label labelPictureNumber;
        private Button buttonClose2;

        /// <summary>
        /// InitializeComponent runs first so that the controls exist. The path is only stored here;
        /// nothing is loaded until the Load event fires.
        /// </summary>
        public FormPictureViewer(string picture)
        {
            this.InitializeComponent();
            this.picture = picture;
        }

        private void FormPictureViewer_Load(object sender, EventArgs e)
        {
            this.loadImage();
        }

        /// <summary>
        /// Frees the bitmap being replaced before assigning the new one, so stepping does not keep
        /// old images alive. If LoadBitmap fails it returns null and the box stays empty, but the
        /// label is still updated from the path.
        /// </summary>
        void loadImage()
        {
            // Ensure not image is loaded on the picture box
            if (this.pictureBoxViewPicture.Image != null)
            {
                this.pictureBoxViewPicture.Image.Dispose();
                // Cleared at once, so a message box shown by LoadBitmap never repaints the
                // disposed bitmap.
                this.pictureBoxViewPicture.Image = null;
            }
            this.pictureBoxViewPicture.Image = this.LoadBitmap(this.picture);
            this.updatePictureNumberLabel(); // Update the number of the picture
            this.pictureBoxViewPicture.Select();

            this.Select();
        }

        /// <summary>
        /// Returns an in-memory copy of the file's image. When the file is missing or is not a
        /// readable image, it shows the exception message and returns null.
        /// </summary>
        private System.Drawing.Bitmap LoadBitmap(string FileName)
        {
            try
            {
                // The bitmap is copied and the file-backed one disposed, so the image file is not
                // kept locked while it is shown. The file is read through a stream, so paths
                // built with "\\" open wherever File does.
                using (FileStream stream = File.OpenRead(FileName))
                using (Bitmap b = new Bitmap(stream))
                {
                    return new Bitmap(b);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
          
        private void pictureBoxViewPicture_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Formats the number with two digits, so 7 is shown as "07". A null stem, which only a
        /// null path gives, leaves the label unchanged.
        /// </summary>
        private void updatePictureNumberLabel()
        {
            try
            {
                string filename = System.IO.Path.GetFileNameWithoutExtension(this.picture);
                if (filename == null)
                {
                    return;
                }
                // The picture number is the last two characters of the file name, e.g. "renrovan-07"
                // gives 7; a name shorter than two characters or not ending in digits throws and
                // is reported in a message box.
                int pictureNumber = Convert.ToInt32(filename.Substring(filename.Length - 2, 2));
                this.labelPictureNumber.Text = String.Format("{0:00}", pictureNumber);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// For "C:\pics\renrovan-07.png" the folder is "C:\pics" and the number is 7. "next" builds
        /// "C:\pics\renrovan-08", and the extensions are tried in the order .jpg, .jpeg, .png, with
        /// the first existing file winning. Any other argument leaves the name empty, so only the
        /// bare extensions are checked.
        /// </summary>
        private void loadPictureNumber(string buttonClicked)
        {
            // Get folder name
            string pictureFolder = System.IO.Path.GetDirectoryName(this.picture);
            // Get filename
            string filename = System.IO.Path.GetFileNameWithoutExtension(this.picture);
            int pictureNumber;
            // A name that does not end in a two-digit number has no next or previous picture, so
            // the current one stays, as the label update reports it.
            try
            {
                pictureNumber = Convert.ToInt32(filename.Substring(filename.Length - 2, 2));
            }
            catch (Exception)
            {
                return;
            }
            string newFileName = "";

            switch (buttonClicked)
            {
                case "next":
                    // The new name is rebuilt as "renrovan-" plus a two-digit number, so a file whose
                    // stem has another prefix is never reached by stepping.
                    newFileName = pictureFolder + @"\renrovan-" + String.Format("{0:00}", pictureNumber + 1);
                    break;

                case "previous":
                    // Stepping below 1 yields "renrovan--1" or "renrovan-00", which normally do not exist,
                    // so nothing changes.
                    newFileName = pictureFolder + @"\renrovan-" + String.Format("{0:00}", pictureNumber - 1);
                    break;

                default:
                    break;
            }
            // When none of the three files exists, picture and the displayed image stay as they
            // were.
            if (File.Exists(newFileName+".jpg"))
            {
                this.picture = newFileName+".jpg";
                this.loadImage();

            } else if(File.Exists(newFileName + ".jpeg"))
            {
                this.picture = newFileName + ".jpeg";
                this.loadImage();
            }
            else if (File.Exists(newFileName + ".png"))
            {
                this.picture = newFileName + ".png";
                this.loadImage();
            }
            this.pictureBoxViewPicture.Select();
        }

        private void buttonNextPicture_Click(object sender, EventArgs e)
        {
            this.loadPictureNumber("next");
        }

        private void buttonPreviousPicture_Click(object sender, EventArgs e)
        {
            this.loadPictureNumber("previous");

        }

  
        /// <summary>
        /// Enter closes the form through the Close handler, whose arguments are ignored, so null is
        /// passed. Right and Down step forward, and Left and Up step back. Every key, handled or
        /// not, still goes on to the base class, and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return:
                    this.buttonClose_Click(null, null);
                    break;
                case Keys.Right:
                    this.loadPictureNumber("next");
                    break;
                case Keys.Down:
                    this.loadPictureNumber("next");
                    break;
                case Keys.Left:
                    this.loadPictureNumber("previous");
                    break;
                case Keys.Up:
                    this.loadPictureNumber("previous");
                    break;
                
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonClose2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The container's components are disposed only on an explicit Dispose, not on the
        /// finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a borderless, maximized black form with a zoomed picture box filling it. The
        /// label and the arrow buttons are added to Controls before the picture box, so they sit
        /// above it. CancelButton makes Escape click buttonClose. The label's design-time text is
        /// replaced on Load when the file name parses.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxViewPicture = new System.Windows.Forms.PictureBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonNextPicture = new System.Windows.Forms.Button();
            this.buttonPreviousPicture = new System.Windows.Forms.Button();
            this.labelPictureNumber = new System.Windows.Forms.Label();
            this.buttonClose2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxViewPicture)).BeginInit();
            this.SuspendLayout();
            //
            // pictureBoxViewPicture
            //
            this.pictureBoxViewPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxViewPicture.BackColor = System.Drawing.Color.Black;
            this.pictureBoxViewPicture.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxViewPicture.Name = "pictureBoxViewPicture";
            this.pictureBoxViewPicture.Size = new System.Drawing.Size(786, 594);
            this.pictureBoxViewPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxViewPicture.TabIndex = 0;
            this.pictureBoxViewPicture.TabStop = false;
            this.pictureBoxViewPicture.Click += new System.EventHandler(this.pictureBoxViewPicture_Click);
            //
            // buttonClose
            //
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(699, 559);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
             //
            // buttonNextPicture
            //
            this.buttonNextPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNextPicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNextPicture.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNextPicture.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonNextPicture.Location = new System.Drawing.Point(755, 259);
            this.buttonNextPicture.Name = "buttonNextPicture";
            this.buttonNextPicture.Size = new System.Drawing.Size(27, 27 );
            this.buttonNextPicture.TabIndex = 101;
            this.buttonNextPicture.TabStop = false;
            this.buttonNextPicture.Text = ">";
            this.buttonNextPicture.UseVisualStyleBackColor = true;
            this.buttonNextPicture.Click += new System.EventHandler(this.buttonNextPicture_Click);
            //
            // buttonPreviousPicture
            //
            this.buttonPreviousPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreviousPicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPreviousPicture.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPreviousPicture.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonPreviousPicture.Location = new System.Drawing.Point(755, 307);
            this.buttonPreviousPicture.Name = "buttonPreviousPicture";
            this.buttonPreviousPicture.Size = new System.Drawing.Size(27, 27);
            this.buttonPreviousPicture.TabIndex = 100;
            this.buttonPreviousPicture.TabStop = false;
            this.buttonPreviousPicture.Text = "<";
            this.buttonPreviousPicture.UseVisualStyleBackColor = true;
            this.buttonPreviousPicture.Click += new System.EventHandler(this.buttonPreviousPicture_Click);

            // 
            // labelPictureNumber
            // 
            this.labelPictureNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Right)));
            this.labelPictureNumber.AutoSize = true;
            this.labelPictureNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPictureNumber.ForeColor = System.Drawing.Color.White;
            this.labelPictureNumber.Location = new System.Drawing.Point(756, 288     );
            this.labelPictureNumber.Name = "labelPictureNumber";
            this.labelPictureNumber.Padding = new System.Windows.Forms.Padding(1, 0, 1, 2);
            this.labelPictureNumber.Size = new System.Drawing.Size(25, 17);
            this.labelPictureNumber.TabIndex = 1;
            this.labelPictureNumber.Text = "88";
            // 
            // buttonClose2
            // 
            this.buttonClose2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom| AnchorStyles.Right)));
            this.buttonClose2.BackColor = System.Drawing.Color.Black;
            this.buttonClose2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose2.Location = new System.Drawing.Point(700, 530);
            this.buttonClose2.Name = "buttonClose2";
            this.buttonClose2.Size = new System.Drawing.Size(82, 23);
            this.buttonClose2.TabIndex = 102;
            this.buttonClose2.Text = "button1";
            this.buttonClose2.UseVisualStyleBackColor = false;
            this.buttonClose2.Click += new System.EventHandler(this.buttonClose2_Click);
            // 
            // FormPictureViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(787, 594);
            this.Controls.Add(this.labelPictureNumber);
            this.Controls.Add(this.buttonPreviousPicture);
            this.Controls.Add(this.buttonNextPicture);
            this.Controls.Add(this.pictureBoxViewPicture);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonClose2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPictureViewer";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Picture Viewer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormPictureViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxViewPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
