/*
 * Shows one product record, chosen by SKU, in seven text boxes and writes edited values back. Read
 * Current asks prodLib for the record's line, clears the value boxes and splits the line into
 * fields. Update checks that the SKU still resolves, copies the boxes into fileElement's edit
 * slots, has prodLib replace the record and then sets FormMain.ProductDataChanged.
 */
using System;
using System.Windows.Forms;


#pragma warning disable 1591
namespace ProductManagerRENROVAN
{
    public class FormEditProductData : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBoxProductId;
        private System.Windows.Forms.TextBox textBoxProductName;
        private System.Windows.Forms.TextBox textBoxOrderDate;
        private System.Windows.Forms.TextBox textBoxOrderNumber;
        private System.Windows.Forms.TextBox textBoxBundle;
        private System.Windows.Forms.TextBox textBoxDimReady;
        private System.Windows.Forms.TextBox textBoxLicense;
        private System.Windows.Forms.Label labelProductId;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelOrderDate;
        private System.Windows.Forms.Label labelOrderNumber;
        private System.Windows.Forms.Label labelBundle;
        private System.Windows.Forms.Label labelDimReady;
        private System.Windows.Forms.Label labelLicense;
        private System.Windows.Forms.Button buttonReadCurrent;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.GroupBox groupBoxEditLibraryData;

        public FormEditProductData()
        {
            this.InitializeComponent();
        }

        private void buttonReadCurrent_Click(object sender, EventArgs e)
        {
            // The SKU is trimmed so spaces around the typed value are not part of the lookup key.
            string strSKU = textBoxProductId.Text.Trim();
            string strLine = prodLib.ReadSingleProdLib(strSKU, -1);
            // The boxes are cleared before the not-found check, so a failed lookup leaves only the
            // SKU box filled.
            textBoxProductName.Clear();
            textBoxOrderDate.Clear();
            textBoxOrderNumber.Clear();
            textBoxDimReady.Clear();
            textBoxBundle.Clear();
            textBoxLicense.Clear();

            if (strLine == "")
            {
                MessageBox.Show("SKU '" + strSKU + "' not found...", FormMain.ApplicationTitle);
                return;
            }

            try
            {
                // Fields are separated by the three-character sequence quote, comma, quote, so
                // A","B","C splits into A, B and C. The pieces are not used in screen order: piece
                // 4 goes to Dim Ready, 5 to License and 6 to Bundle.
                string[] arrLineStringFields = strLine.Split(new string[] { "\",\"" }, StringSplitOptions.None);
                textBoxProductId.Text = arrLineStringFields[0];
                textBoxProductName.Text = arrLineStringFields[1];
                textBoxOrderDate.Text = arrLineStringFields[2];
                textBoxOrderNumber.Text = arrLineStringFields[3];
                textBoxBundle.Text = arrLineStringFields[6];
                textBoxDimReady.Text = arrLineStringFields[4];
                textBoxLicense.Text = arrLineStringFields[5];
            }
            catch(Exception error)
            {
                MessageBox.Show(error.Message, FormMain.ApplicationTitle);
                return;
            }
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // On an empty result nothing is copied into fileElement, and the record is not
            // replaced.
            string strLine = prodLib.ReadSingleProdLib(textBoxProductId.Text, -1);
            if (strLine == "")
            {
                MessageBox.Show("SKU '" + textBoxProductId.Text + "' not found...", FormMain.ApplicationTitle);
                return;
            }

            // replaceProductInLib takes its input from these fileElement buffers, so each must be
            // set before the call. The slot each box goes to must match what replaceProductInLib
            // reads, whatever the slot names say.
            fileElement.editId = textBoxProductId.Text;
            fileElement.editName = textBoxProductName.Text;
            fileElement.editField2 = textBoxOrderDate.Text;
            fileElement.editField3 = textBoxOrderNumber.Text;
            fileElement.editField4 = textBoxDimReady.Text;
            fileElement.editField5 = textBoxLicense.Text;
            fileElement.editField6 = textBoxBundle.Text;
            prodLib.replaceProductInLib();

            // The flag is set only after replaceProductInLib returns.
            FormMain.ProductDataChanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are placed and resumed at the end. The equal
        /// minimum and maximum sizes fix the window at 661 by 335.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxProductId = new System.Windows.Forms.TextBox();
            this.textBoxProductName = new System.Windows.Forms.TextBox();
            this.textBoxOrderDate = new System.Windows.Forms.TextBox();
            this.textBoxOrderNumber = new System.Windows.Forms.TextBox();
            this.textBoxBundle = new System.Windows.Forms.TextBox();
            this.textBoxDimReady = new System.Windows.Forms.TextBox();
            this.textBoxLicense = new System.Windows.Forms.TextBox();
            this.labelProductId = new System.Windows.Forms.Label();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelOrderDate = new System.Windows.Forms.Label();
            this.labelOrderNumber = new System.Windows.Forms.Label();
            this.labelBundle = new System.Windows.Forms.Label();
            this.labelDimReady = new System.Windows.Forms.Label();
            this.labelLicense = new System.Windows.Forms.Label();
            this.buttonReadCurrent = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.groupBoxEditLibraryData = new System.Windows.Forms.GroupBox();
            this.groupBoxEditLibraryData.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxProductId
            // 
            this.textBoxProductId.Location = new System.Drawing.Point(104, 26);
            this.textBoxProductId.Name = "textBoxProductId";
            this.textBoxProductId.Size = new System.Drawing.Size(497, 20);
            this.textBoxProductId.TabIndex = 0;
            // 
            // textBoxProductName
            // 
            this.textBoxProductName.Location = new System.Drawing.Point(104, 52);
            this.textBoxProductName.Name = "textBoxProductName";
            this.textBoxProductName.Size = new System.Drawing.Size(497, 20);
            this.textBoxProductName.TabIndex = 2;
            // 
            // textBoxOrderDate
            // 
            this.textBoxOrderDate.Location = new System.Drawing.Point(104, 78);
            this.textBoxOrderDate.Name = "textBoxOrderDate";
            this.textBoxOrderDate.Size = new System.Drawing.Size(497, 20);
            this.textBoxOrderDate.TabIndex = 2;
            // 
            // textBoxOrderNumber
            // 
            this.textBoxOrderNumber.Location = new System.Drawing.Point(104, 104);
            this.textBoxOrderNumber.Name = "textBoxOrderNumber";
            this.textBoxOrderNumber.Size = new System.Drawing.Size(497, 20);
            this.textBoxOrderNumber.TabIndex = 3;
            // 
            // textBoxBundle
            // 
            this.textBoxBundle.Location = new System.Drawing.Point(104, 130);
            this.textBoxBundle.Name = "textBoxBundle";
            this.textBoxBundle.Size = new System.Drawing.Size(497, 20);
            this.textBoxBundle.TabIndex = 4;
            // 
            // textBoxDimReady
            // 
            this.textBoxDimReady.Location = new System.Drawing.Point(104, 156);
            this.textBoxDimReady.Name = "textBoxDimReady";
            this.textBoxDimReady.Size = new System.Drawing.Size(497, 20);
            this.textBoxDimReady.TabIndex = 5;
            // 
            // textBoxLicense
            // 
            this.textBoxLicense.Location = new System.Drawing.Point(104, 182);
            this.textBoxLicense.Name = "textBoxLicense";
            this.textBoxLicense.Size = new System.Drawing.Size(497, 20);
            this.textBoxLicense.TabIndex = 6;
            // 
            // labelProductId
            // 
            this.labelProductId.AutoSize = true;
            this.labelProductId.Location = new System.Drawing.Point(17, 29);
            this.labelProductId.Name = "labelProductId";
            this.labelProductId.Size = new System.Drawing.Size(29, 13);
            this.labelProductId.TabIndex = 1;
            this.labelProductId.Text = "SKU";
            // 
            // labelProductName
            // 
            this.labelProductName.AutoSize = true;
            this.labelProductName.Location = new System.Drawing.Point(17, 55);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(75, 13);
            this.labelProductName.TabIndex = 1;
            this.labelProductName.Text = "Product Name";
            // 
            // labelOrderDate
            // 
            this.labelOrderDate.AutoSize = true;
            this.labelOrderDate.Location = new System.Drawing.Point(17, 81);
            this.labelOrderDate.Name = "labelOrderDate";
            this.labelOrderDate.Size = new System.Drawing.Size(59, 13);
            this.labelOrderDate.TabIndex = 1;
            this.labelOrderDate.Text = "Order Date";
            // 
            // labelOrderNumber
            // 
            this.labelOrderNumber.AutoSize = true;
            this.labelOrderNumber.Location = new System.Drawing.Point(17, 107);
            this.labelOrderNumber.Name = "labelOrderNumber";
            this.labelOrderNumber.Size = new System.Drawing.Size(43, 13);
            this.labelOrderNumber.TabIndex = 1;
            this.labelOrderNumber.Text = "Order #";
            // 
            // labelBundle
            // 
            this.labelBundle.AutoSize = true;
            this.labelBundle.Location = new System.Drawing.Point(17, 133);
            this.labelBundle.Name = "labelBundle";
            this.labelBundle.Size = new System.Drawing.Size(40, 13);
            this.labelBundle.TabIndex = 1;
            this.labelBundle.Text = "Bundle";
            // 
            // labelDimReady
            // 
            this.labelDimReady.AutoSize = true;
            this.labelDimReady.Location = new System.Drawing.Point(17, 159);
            this.labelDimReady.Name = "labelDimReady";
            this.labelDimReady.Size = new System.Drawing.Size(59, 13);
            this.labelDimReady.TabIndex = 1;
            this.labelDimReady.Text = "Dim Ready";
            // 
            // labelLicense
            // 
            this.labelLicense.AutoSize = true;
            this.labelLicense.Location = new System.Drawing.Point(17, 185);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(44, 13);
            this.labelLicense.TabIndex = 1;
            this.labelLicense.Text = "License";
            // 
            // buttonReadCurrent
            // 
            this.buttonReadCurrent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReadCurrent.Location = new System.Drawing.Point(104, 219);
            this.buttonReadCurrent.Name = "buttonReadCurrent";
            this.buttonReadCurrent.Size = new System.Drawing.Size(99, 23);
            this.buttonReadCurrent.TabIndex = 1;
            this.buttonReadCurrent.Text = "Read Current";
            this.buttonReadCurrent.UseVisualStyleBackColor = true;
            this.buttonReadCurrent.Click += new System.EventHandler(this.buttonReadCurrent_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpdate.Location = new System.Drawing.Point(219, 219);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(95, 23);
            this.buttonUpdate.TabIndex = 7;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // groupBoxEditLibraryData
            // 
            this.groupBoxEditLibraryData.Controls.Add(this.textBoxOrderDate);
            this.groupBoxEditLibraryData.Controls.Add(this.textBoxProductId);
            this.groupBoxEditLibraryData.Controls.Add(this.buttonUpdate);
            this.groupBoxEditLibraryData.Controls.Add(this.textBoxProductName);
            this.groupBoxEditLibraryData.Controls.Add(this.buttonReadCurrent);
            this.groupBoxEditLibraryData.Controls.Add(this.textBoxOrderNumber);
            this.groupBoxEditLibraryData.Controls.Add(this.labelLicense);
            this.groupBoxEditLibraryData.Controls.Add(this.textBoxBundle);
            this.groupBoxEditLibraryData.Controls.Add(this.labelDimReady);
            this.groupBoxEditLibraryData.Controls.Add(this.textBoxDimReady);
            this.groupBoxEditLibraryData.Controls.Add(this.labelBundle);
            this.groupBoxEditLibraryData.Controls.Add(this.textBoxLicense);
            this.groupBoxEditLibraryData.Controls.Add(this.labelOrderNumber);
            this.groupBoxEditLibraryData.Controls.Add(this.labelProductId);
            this.groupBoxEditLibraryData.Controls.Add(this.labelOrderDate);
            this.groupBoxEditLibraryData.Controls.Add(this.labelProductName);
            this.groupBoxEditLibraryData.Location = new System.Drawing.Point(12, 12);
            this.groupBoxEditLibraryData.Name = "groupBoxEditLibraryData";
            this.groupBoxEditLibraryData.Size = new System.Drawing.Size(621, 273);
            this.groupBoxEditLibraryData.TabIndex = 9;
            this.groupBoxEditLibraryData.TabStop = false;
            this.groupBoxEditLibraryData.Text = "Edit Library Data";
            // 
            // FormEditProductData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(645, 296);
            this.Controls.Add(this.groupBoxEditLibraryData);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(661, 335);
            this.MinimumSize = new System.Drawing.Size(661, 335);
            this.Name = "FormEditProductData";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Product Data";
            this.groupBoxEditLibraryData.ResumeLayout(false);
            this.groupBoxEditLibraryData.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore 1591
