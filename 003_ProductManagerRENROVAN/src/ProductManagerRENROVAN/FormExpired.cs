/*
 * Tells the user the version has expired. It offers to open the product web page or to close the
 * form. The form is centred and stays on top of other windows. Any error from launching the page
 * is shown in full, and the form closes either way. The Cancel button is also the form's
 * `CancelButton`, so pressing Escape closes it too.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
	{
    public class FormExpired : Form
    {
        private IContainer components = null;
        private Label labelText;
        private Button buttonGoToWebsite;
        private Button buttonCancel;

        public FormExpired()
        {
            InitializeComponent();
        }

        //----------------------------------------------------------------------------
        private void buttonGoToWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://productmanager.example/software/pm-renrovan/");
            }
            catch (Exception oops)
            {
                MessageBox.Show(oops.ToString());
            }
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelText = new Label();
            this.buttonGoToWebsite = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelText.Location = new System.Drawing.Point(35, 33);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(290, 36);
            this.labelText.TabIndex = 0;
            this.labelText.Text = "This version has expired, please download \r\nthe latest version from the website...";
            // 
            // buttonGoToWebsite
            // 
            this.buttonGoToWebsite.Location = new System.Drawing.Point(57, 102);
            this.buttonGoToWebsite.Name = "buttonGoToWebsite";
            this.buttonGoToWebsite.Size = new System.Drawing.Size(111, 23);
            this.buttonGoToWebsite.TabIndex = 1;
            this.buttonGoToWebsite.Text = "Go to Website";
            this.buttonGoToWebsite.UseVisualStyleBackColor = true;
            this.buttonGoToWebsite.Click += new EventHandler(this.buttonGoToWebsite_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(192, 102);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(111, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FormExpired
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImageLayout = ImageLayout.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(361, 153);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonGoToWebsite);
            this.Controls.Add(this.labelText);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExpired";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Product Manager for RENROVAN3D";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
