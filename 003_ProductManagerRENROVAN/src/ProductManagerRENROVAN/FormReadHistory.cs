/*
 * Shows a window that lists history files and displays the text of whichever one the user clicks.
 * On load, the top-level files in the history folder whose extension is his, prv or old are listed
 * by file name. A click joins the first selected name to the folder path and puts what
 * History.ReadHistoryText returns into the text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace ProductManagerRENROVAN
{
	public class FormReadHistory : Form
	{
		private System.ComponentModel.IContainer components;
		private ListView listViewHistoryFiles;
		private ColumnHeader columnHeader1;
		private TextBox textBoxHistoryFileContent;
		public FormReadHistory()
		{
			InitializeComponent();
		}
		private void FormReadHistory_Load(object sender, EventArgs e)
		{
			// Extensions are compared without their dot and in lowercase, so "A.HIS" matches
			// "his".
			var allowed = new List<string>() {"his", "prv", "old"};
			var files = Directory.EnumerateFiles(GlobalVariables.HistoryFolderPath, "*.*", SearchOption.TopDirectoryOnly)
			  .Where(s => allowed.Contains(Path.GetExtension(s).TrimStart('.').ToLowerInvariant()));
			listViewHistoryFiles.Items.Clear();
			foreach (var file in files)
			{
				listViewHistoryFiles.Items.Add(Path.GetFileName(file));
			}
		}
		private void list_Click(object sender, EventArgs e)
		{
			if (listViewHistoryFiles.SelectedItems.Count <= 0)
				return;
			textBoxHistoryFileContent.Clear();
			// Refresh repaints the now empty box before the file read starts.
			textBoxHistoryFileContent.Refresh();
			textBoxHistoryFileContent.Text =
			 History.ReadHistoryText(GlobalVariables.HistoryFolderPath + "\\" +
			  listViewHistoryFiles.SelectedItems[0].Text);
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
			this.listViewHistoryFiles = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.textBoxHistoryFileContent = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// listViewHistoryFiles
			// 
			this.listViewHistoryFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewHistoryFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.listViewHistoryFiles.HideSelection = false;
			this.listViewHistoryFiles.Location = new System.Drawing.Point(938, 2);
			this.listViewHistoryFiles.Name = "listViewHistoryFiles";
			this.listViewHistoryFiles.Size = new System.Drawing.Size(191, 504);
			this.listViewHistoryFiles.TabIndex = 0;
			this.listViewHistoryFiles.UseCompatibleStateImageBehavior = false;
			this.listViewHistoryFiles.View = System.Windows.Forms.View.Details;
			this.listViewHistoryFiles.Click += new System.EventHandler(this.list_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "File Name";
			this.columnHeader1.Width = 140;
			// 
			// textBoxHistoryFileContent
			// 
			this.textBoxHistoryFileContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxHistoryFileContent.Location = new System.Drawing.Point(2, 2);
			this.textBoxHistoryFileContent.Multiline = true;
			this.textBoxHistoryFileContent.Name = "textBoxHistoryFileContent";
			this.textBoxHistoryFileContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxHistoryFileContent.Size = new System.Drawing.Size(934, 504);
			this.textBoxHistoryFileContent.TabIndex = 1;
			// 
			// FormReadHistory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ClientSize = new System.Drawing.Size(1131, 508);
			this.Controls.Add(this.textBoxHistoryFileContent);
			this.Controls.Add(this.listViewHistoryFiles);
			this.Name = "FormReadHistory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Inspect History Files";
			this.Load += new System.EventHandler(this.FormReadHistory_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
