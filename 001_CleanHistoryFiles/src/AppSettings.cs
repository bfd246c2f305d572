/*
 * Static fields shared by every cleaning step: the decryption password and salt affixes, folder
 * and file paths, hidden product symbols, and the product rows of the most recently loaded file.
 */
using System.Collections.Generic;

namespace CleanHistoryFiles
{
    class AppSettings
    {
        // for history files that are protected
        public static string PasswordAes = "YOUR_HISTORY_FILE_PASSWORD";
        public static string SaltPrefix = "%";
        public static string SaltSuffix = "/";

        public static string AppPath;
        public static string HistoryFolder;
        public static string HiddenProductsFile;

        public static List<string> ListProductDataFields;
        public static string[][] DataFields;
        public static List<string> HideProductsList;
    }
}
