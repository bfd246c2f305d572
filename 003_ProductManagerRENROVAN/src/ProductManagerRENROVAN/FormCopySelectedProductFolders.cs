/*
 * Copies chosen numbered product folders from a source base folder into a destination base folder
 * when Copy is clicked. The click handler scans the source's direct subfolders and keeps those
 * whose names are all digits and equal an entry in GlobalVariables.OpenProductFolderIds. It passes
 * each match to DirectoryCopy, which rebuilds the whole tree. Folders already present at the
 * destination are skipped.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;



namespace ProductManagerRENROVAN
{
    public partial class FormCopySelectedProductFolders : Form
    {

        public FormCopySelectedProductFolders()
        {
            InitializeComponent();
        }




        private void buttonCopy_Click(object sender, EventArgs e)
        {

            string sourceBasePath = textBoxSourceFolder.Text.Trim();
            string destinationBasePath = textBoxDestinationFolder.Text.Trim();
            foreach (string folderFullpath in System.IO.Directory.GetDirectories(sourceBasePath, "*", SearchOption.TopDirectoryOnly))
            {
                string currentFolderName = System.IO.Path.GetFileName(folderFullpath.TrimEnd(System.IO.Path.DirectorySeparatorChar));

                // A name such as "1234" passes, while "1234a" is skipped before the id list is
                // searched.
                if (System.Text.RegularExpressions.Regex.Match(currentFolderName, @"^[0-9]+$").Success)
                {


                    foreach (string idvalue in GlobalVariables.OpenProductFolderIds)
                    {
                        if(idvalue == currentFolderName)
                        {
                            // An existing destination folder ends the search for this name without
                            // copying, so nothing is merged into it.
                            if (Directory.Exists(destinationBasePath + @"\" + currentFolderName))
                                break;
                            System.IO.DirectoryInfo sourceSubDir = new System.IO.DirectoryInfo(folderFullpath);
                            System.IO.DirectoryInfo destinationSubDir = new System.IO.DirectoryInfo(destinationBasePath + @"\" + currentFolderName);
                            destinationSubDir.Create();
                            DirectoryCopy(sourceSubDir, destinationSubDir);

                            break;
                        }
                    }

                }



            }
        }

        public static void DirectoryCopy(DirectoryInfo source, DirectoryInfo target)
        {
            // Each subfolder is created under the target before it is filled. CopyTo does not
            // overwrite, so a file name already in the target throws.
            foreach (DirectoryInfo dir in source.GetDirectories())
                DirectoryCopy(dir, target.CreateSubdirectory(dir.Name));
            foreach (FileInfo file in source.GetFiles())
                file.CopyTo(Path.Combine(target.FullName, file.Name));
        }
    }
}
