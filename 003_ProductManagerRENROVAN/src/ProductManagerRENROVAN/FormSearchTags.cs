/*
 * Lists every known tag as a checkbox and stores the ones the user picks as the product search
 * tags. When the form is shown, it loads the tags only if Global.TagList is still null, and it
 * closes itself if loading fails. The button copies the checked tags into
 * FormMain.ProductTagListSelected, saves them as the "SearchTags" setting, passes them to
 * fileElement.removal and then calls prodLib.checktags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// NB This has all main related functions in the form object, there is no static class used

namespace ProductManagerRENROVAN {

    public class FormSearchTags : Form {

        // Member variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listViewSearchTags;
        private System.Windows.Forms.Button buttonSearchTags;

        public FormSearchTags() {
            InitializeComponent();
        }

        #region Our formdata and functions

        private void FormSearchTags_Shown(object sender, EventArgs e) {
            // Tags are read only once. Any later showing reuses Global.TagList, and any result
            // other than "OK" is displayed as the error text.
            if (Global.TagList == null) {
                string result = Tagging.ReadTags();
                if (result != "OK") {
                    MessageBox.Show(result, FormMain.ApplicationTitle);
                    Close();
                    return;
                }
            }
            showTags();
        } // Shown

        private void showTags() {
            // Items are added without clearing the list first, and BeginUpdate stops the list from
            // redrawing once per item.
            listViewSearchTags.BeginUpdate();
            foreach (string tag in Global.TagList) {
                listViewSearchTags.Items.Add(tag);
            }
            listViewSearchTags.EndUpdate();
        } // showTags

        private void buttonSearchTags_Click(object sender, EventArgs e) {
            System.Windows.Forms.ListView.CheckedListViewItemCollection checkedItems = listViewSearchTags.CheckedItems;
            // With nothing checked, the old selection and the download data are left as they are.
            if (checkedItems.Count<=0) {
                MessageBox.Show("No items checked");
                return;
            }
            UpdateProductData.ClearDownloadData();

            // Both lists are replaced with new empty ones, so tags from an earlier search never
            // carry over.
            FormMain.ProductTagListSelected = new System.Collections.Generic.List<string>();
            UpdateProductData.strArrayListProductsToDownload = new System.Collections.Generic.List<string>();

            for (int i=0;i<checkedItems.Count;i++) {
                // The checked item's Index points back into the full list, and the text of its
                // first subitem is the tag itself.
                FormMain.ProductTagListSelected.Add(listViewSearchTags.Items[checkedItems[i].Index].SubItems[0].Text);
                MessageBox.Show(FormMain.ProductTagListSelected[i]);
            }
            // For example, checking "a" and "b" saves the value "a,b".
            AppSettings.setSetting("SearchTags", string.Join(",", FormMain.ProductTagListSelected));
            // Each loaded product's tags are checked against the chosen ones.
            fileElement.removal = FormMain.ProductTagListSelected;
            prodLib.checktags();

        } // buttonSearchTags_Click


        #endregion

        #region Windows stuff


        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.listViewSearchTags = new System.Windows.Forms.ListView();
            this.buttonSearchTags = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewSearchTags
            // 
            this.listViewSearchTags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSearchTags.CheckBoxes = true;
            this.listViewSearchTags.HideSelection = false;
            this.listViewSearchTags.Location = new System.Drawing.Point(2, 2);
            this.listViewSearchTags.Name = "listViewSearchTags";
            this.listViewSearchTags.Size = new System.Drawing.Size(186, 634);
            this.listViewSearchTags.TabIndex = 0;
            this.listViewSearchTags.UseCompatibleStateImageBehavior = false;
            this.listViewSearchTags.View = System.Windows.Forms.View.List;
            // 
            // buttonSearchTags
            // 
            this.buttonSearchTags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearchTags.Location = new System.Drawing.Point(103, 652);
            this.buttonSearchTags.Name = "buttonSearchTags";
            this.buttonSearchTags.Size = new System.Drawing.Size(75, 23);
            this.buttonSearchTags.TabIndex = 1;
            this.buttonSearchTags.Text = "Search Tags";
            this.buttonSearchTags.UseVisualStyleBackColor = true;
            this.buttonSearchTags.Click += new System.EventHandler(this.buttonSearchTags_Click);
            // 
            // FormSearchTags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(190, 699);
            this.Controls.Add(this.buttonSearchTags);
            this.Controls.Add(this.listViewSearchTags);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearchTags";
            this.Text = "Search Tags";
            this.Shown += new System.EventHandler(this.FormSearchTags_Shown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
