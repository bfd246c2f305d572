namespace ProductManagerRENROVAN
{
    partial class FormDimCsvImport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.textBoxCsvInput = new System.Windows.Forms.TextBox();
            this.textBoxCsvOutput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxCsvInput
            // 
            this.textBoxCsvInput.Location = new System.Drawing.Point(12, 3);
            this.textBoxCsvInput.Multiline = true;
            this.textBoxCsvInput.Name = "textBoxCsvInput";
            this.textBoxCsvInput.Size = new System.Drawing.Size(314, 414);
            this.textBoxCsvInput.TabIndex = 0;
            this.textBoxCsvInput.TextChanged += new System.EventHandler(this.textBoxCsvInput_TextChanged);
            // 
            // textBoxCsvOutput
            // 
            this.textBoxCsvOutput.Location = new System.Drawing.Point(332, 3);
            this.textBoxCsvOutput.Multiline = true;
            this.textBoxCsvOutput.Name = "textBoxCsvOutput";
            this.textBoxCsvOutput.Size = new System.Drawing.Size(314, 414);
            this.textBoxCsvOutput.TabIndex = 0;
            // 
            // FormDimCsvImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 450);
            this.Controls.Add(this.textBoxCsvOutput);
            this.Controls.Add(this.textBoxCsvInput);
            this.Name = "FormDimCsvImport";
            this.Text = "FormDimCsvImport";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxCsvInput;
        private System.Windows.Forms.TextBox textBoxCsvOutput;
    }
}
