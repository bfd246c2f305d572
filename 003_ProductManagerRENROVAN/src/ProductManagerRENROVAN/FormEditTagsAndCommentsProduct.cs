/*
 * Lets the user pick which tags from the shared tag list apply to one product, then saves the
 * choice. When the form is shown, it loads `Global.TagList` from disk if the list is still null
 * and closes if that fails. It then gets the product's current tags from `prodLib.tagsToEdit` as a
 * comma-separated string and ticks the matching list items. Saving joins the ticked item texts
 * with commas and passes them to `prodLib.writeTags` under the same product id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
	{
    public class FormEditTagsAndCommentsProduct : Form
    {
        /// <summary>
        /// The same id is used both to read the current tags and to write the new ones.
        /// </summary>
        readonly string _productId;

        private IContainer components = null;
        private TextBox textBoxTags;
        private ListView listViewTags;
        private Button buttonSaveTags;

        public FormEditTagsAndCommentsProduct(string productId)
        {
            InitializeComponent();
            _productId = productId;
        }

        //----------------------------------------------------------------------------
        private void frmEditTagsAndComments_Shown(object sender, EventArgs e)
        {
            string result;
            // The tag list is read only once and then shared; later forms reuse the loaded list.
            if (Global.TagList == null)
            {
                result = Tagging.ReadTags();
                if (result != "OK")
                {
                    MessageBox.Show(result, FormMain.ApplicationTitle);
                    // Returning here keeps `PopulateTags` from walking a tag list that did not
                    // load.
                    Close();
                    return;
                }
            }

            result = prodLib.tagsToEdit(_productId);

            if (!string.IsNullOrEmpty(result))
            {
                // The split does not trim, so "Hair, Boots" yields " Boots", which would not match
                // the list entry "Boots".
                string[] newTags = result.Split(',');
                PopulateTags(newTags);
            }
            else
            {
                PopulateTags(null);
            }
        }

        //----------------------------------------------------------------------------
        private void PopulateTags(string[] productTags)
        {
            // `BeginUpdate` and `EndUpdate` hold back redrawing while every tag is added.
            listViewTags.BeginUpdate();
            foreach (string s in Global.TagList)
            {
                ListViewItem lvi = listViewTags.Items.Add(s);
                if (productTags != null)
                {
                    foreach (string t in productTags)
                    {
                        // The match is exact and case-sensitive. A product tag that is not in the
                        // shared list gets no item, so it is absent from the next save.
                        if (t == s) lvi.Checked = true;
                    }
                }
            }
            listViewTags.EndUpdate();
        }


        //----------------------------------------------------------------------------
        private void buttonSaveTags_Click(object sender, EventArgs e)
        {
            if (listViewTags.Items.Count <= 0)
            {
                MessageBox.Show("error: tag count = 0", FormMain.ApplicationTitle);
                return;
            }

            string tags = "";
            ListView.CheckedListViewItemCollection checkedItems = listViewTags.CheckedItems;
            // With nothing ticked the save is refused, so this form never writes an empty tag
            // string.
            if (checkedItems.Count <= 0)
            {
                MessageBox.Show("No items checked");
                return;
            }

            for (int i = 0; i < checkedItems.Count; i++) // Get all the columns in checked items
            {
                // Ticked tags are joined with commas, the separator the Shown handler splits on.
                // "Hair" and "Boots" become "Hair,Boots," and the trim then removes the end comma.
                tags = tags + listViewTags.Items[checkedItems[i].Index].SubItems[0].Text + ",";
            }
            tags = tags.TrimEnd(',');

            prodLib.writeTags(_productId, tags);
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
            this.textBoxTags = new TextBox();
            this.listViewTags = new ListView();
            this.buttonSaveTags = new Button();
            this.SuspendLayout();
            // 
            // textBoxTags
            // 
            this.textBoxTags.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxTags.Location = new System.Drawing.Point(142, 3);
            this.textBoxTags.Multiline = true;
            this.textBoxTags.Name = "textBoxTags";
            this.textBoxTags.Size = new System.Drawing.Size(338, 316);
            this.textBoxTags.TabIndex = 0;
            // 
            // listViewTags
            // 
            this.listViewTags.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listViewTags.CheckBoxes = true;
            this.listViewTags.HideSelection = false;
            this.listViewTags.Location = new System.Drawing.Point(1, 3);
            this.listViewTags.Name = "listViewTags";
            this.listViewTags.Size = new System.Drawing.Size(135, 316);
            this.listViewTags.TabIndex = 1;
            this.listViewTags.UseCompatibleStateImageBehavior = false;
            this.listViewTags.View = View.List;
            // 
            // buttonSaveTags
            // 
            this.buttonSaveTags.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonSaveTags.Location = new System.Drawing.Point(12, 325);
            this.buttonSaveTags.Name = "buttonSaveTags";
            this.buttonSaveTags.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveTags.TabIndex = 2;
            this.buttonSaveTags.Text = "Save Tags";
            this.buttonSaveTags.UseVisualStyleBackColor = true;
            this.buttonSaveTags.Click += new EventHandler(this.buttonSaveTags_Click);
            // 
            // FormEditTagsAndCommentsProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 354);
            this.Controls.Add(this.buttonSaveTags);
            this.Controls.Add(this.listViewTags);
            this.Controls.Add(this.textBoxTags);
            this.Name = "FormEditTagsAndCommentsProduct";
            this.Text = "Edit Product Tags and Comments";
            this.Shown += new EventHandler(this.frmEditTagsAndComments_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
