/*
 * Lists every file under the given folder and its sub-folders as a path relative to that folder,
 * and shows the count in the title.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Lists the promo pictures that the clean-up copied to the deleted-files folder, one line per
    /// file as "product folder\pd\file name".
    /// </summary>
    public class FormInspectDeletedCleanUpFiles : Form
    {
        private ListBox listBoxDeletedFiles;

        public FormInspectDeletedCleanUpFiles(string pathToDeletedFiles)
        {
            InitializeComponent();

            foreach (string file in Directory.GetFiles(pathToDeletedFiles, "*", SearchOption.AllDirectories))
            {
                // With pathToDeletedFiles C:\del, the file C:\del\x\pd\a.jpg is listed as
                // x\pd\a.jpg.
                listBoxDeletedFiles.Items.Add(file.Substring(pathToDeletedFiles.Length).TrimStart('\\', '/'));
            }

            Text = "Deleted Files - " + pathToDeletedFiles + " (" + listBoxDeletedFiles.Items.Count + ")";
        }

        private void InitializeComponent()
        {
            listBoxDeletedFiles = new ListBox();
            SuspendLayout();
            listBoxDeletedFiles.Dock = DockStyle.Fill;
            listBoxDeletedFiles.Name = "listBoxDeletedFiles";
            BackColor = System.Drawing.SystemColors.ControlDarkDark;
            ClientSize = new System.Drawing.Size(604, 400);
            Controls.Add(listBoxDeletedFiles);
            Name = "FormInspectDeletedCleanUpFiles";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
