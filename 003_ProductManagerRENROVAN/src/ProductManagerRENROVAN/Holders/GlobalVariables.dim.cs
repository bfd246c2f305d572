using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    public static partial class GlobalVariables
    {
        // Product ids (folder names) checked in the main list to copy; set by FormMain (Form1.cs), read by FormCopySelectedProductFolders.
        public static List<string> OpenProductFoldersPathList;
    }
}
