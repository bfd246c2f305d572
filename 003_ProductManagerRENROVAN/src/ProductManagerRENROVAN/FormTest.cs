/*
 * Gives two test buttons and a multiline text box. One button shows each line of logs\dl.txt with
 * its length, then shows the line without its first 20 characters and its last character. The
 * other button only clears the text box.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ProductManagerRENROVAN {
    public class FormTest : Form {

        // Component Designer generated code

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button buttonPicRegexTest;
        private System.Windows.Forms.Button buttonXmlTest;
        private System.Windows.Forms.TextBox textBox1;

        // Member variables

        public FormTest() {
            InitializeComponent();
        }

        // Our methods

        private void buttonPicRegexTest_Click(object sender, EventArgs e) {
            // This handler does not catch an error from reading the file.
            string [] logLines = File.ReadAllLines(AppSettings.ApplicationPath + "\\logs\\dl.txt");
            for (int c = 0; c < logLines.Length; c++) {
                MessageBox.Show(logLines[c] + "\r\n" + logLines[c].Length.ToString());
                try {
                    // A 25-character line yields characters 20 to 23. A line under 21 characters
                    // throws, and the catch shows the error before the loop moves on.
                    MessageBox.Show(logLines[c].Substring(20, logLines[c].Length - 21));
                } catch (Exception ex) {
                    MessageBox.Show(ex.ToString());
                }
            }
        } // buttonPicRegexTest_Click

        private void buttonXmlTest_Click(object sender, EventArgs e) {
            textBox1.Clear();
        } // buttonXmlTest_Click


        // Windows stuff

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.buttonPicRegexTest = new System.Windows.Forms.Button();
            this.buttonXmlTest = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonPicRegexTest
            // 
            this.buttonPicRegexTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPicRegexTest.Location = new System.Drawing.Point(665, 409);
            this.buttonPicRegexTest.Name = "buttonPicRegexTest";
            this.buttonPicRegexTest.Size = new System.Drawing.Size(100, 23);
            this.buttonPicRegexTest.TabIndex = 0;
            this.buttonPicRegexTest.Text = "Pic Regex Test";
            this.buttonPicRegexTest.UseVisualStyleBackColor = true;
            this.buttonPicRegexTest.Click += new System.EventHandler(this.buttonPicRegexTest_Click);
            // 
            // buttonXmlTest
            // 
            this.buttonXmlTest.Location = new System.Drawing.Point(665, 333);
            this.buttonXmlTest.Name = "buttonXmlTest";
            this.buttonXmlTest.Size = new System.Drawing.Size(75, 23);
            this.buttonXmlTest.TabIndex = 1;
            this.buttonXmlTest.Text = "Xml test";
            this.buttonXmlTest.UseVisualStyleBackColor = true;
            this.buttonXmlTest.Click += new System.EventHandler(this.buttonXmlTest_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(13, 13);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(619, 419);
            this.textBox1.TabIndex = 2;
            // 
            // FormTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonXmlTest);
            this.Controls.Add(this.buttonPicRegexTest);
            this.Name = "FormTest";
            this.Text = "FormTest";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
