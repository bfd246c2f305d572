using System;
using System.IO;
using System.Linq;
using CleanHistoryFiles;
using Xunit;

namespace Tests
{
    // Clean history files: the cleaning steps in the order Program1.Main runs them once Y is answered.
    public class CleanHistoryFilesTests
    {
        private static void WriteHistory(string folder, string stamp, params string[] rows)
        {
            // The header states the row count and seven fields per row, with rows ending in CRLF;
            // two rows give "TotalItems=2".
            string text = "TotalItems=" + rows.Length + "\r\nNumberOfFields=7\r\n" + string.Join("\r\n", rows) + "\r\n";
            // The salt puts the file's own time stamp between the fixed prefix and suffix, so each
            // file is encrypted with a different salt.
            string salt = AppSettings.SaltPrefix + stamp + AppSettings.SaltSuffix;
            File.WriteAllText(Path.Combine(folder, stamp + ".his"), EncryptAesString.AesEncryptString(text, AppSettings.PasswordAes, salt));
        }

        [Fact]
        public void CleaningKeepsNewestAndHiddenAndDropsCorruptIncompleteAndOlderDuplicates()
        {
            string app = Path.Combine(Path.GetTempPath(), "c1-" + Guid.NewGuid().ToString("N"));
            string his = Path.Combine(app, "his");
            Directory.CreateDirectory(his);
            Directory.CreateDirectory(Path.Combine(app, "logs"));
            Directory.CreateDirectory(Path.Combine(app, "settings"));
            string ok1 = "\"1001\",\"Castle\",\"2024-01-01\",\"O-1\",\"yes\",\"Personal\",\"no\"";
            string ok2 = "\"1002\",\"Forest\",\"2024-01-02\",\"O-2\",\"yes\",\"Personal\",\"no\"";
            WriteHistory(his, "20240101100000", ok1, ok2);
            WriteHistory(his, "20240102100000", ok1, ok2);
            // Plain text that cannot be decrypted; the cleaning deletes it, as it is missing from
            // the expected files.
            File.WriteAllText(Path.Combine(his, "20240103100000.his"), "not encrypted");
            // An empty third field makes this file incomplete, and it is deleted.
            WriteHistory(his, "20240104100000", ok1, "\"1003\",\"Boat\",\"\",\"O-3\",\"yes\",\"Personal\",\"no\"");
            // The empty fourth field belongs to product 1004, which the hidden list names, so this
            // file is kept and only renamed.
            WriteHistory(his, "20240105100000", ok1, "\"1004\",\"Lamp\",\"2024-01-04\",\"\",\"yes\",\"Personal\",\"no\"");
            // The newest time stamp, so it stays .his even though it holds a single row.
            WriteHistory(his, "20240106100000", ok1);
            File.WriteAllText(Path.Combine(app, "settings", "hidden.txt"), "\"1004\",\"Lamp\"\r\n");

            AppSettings.AppPath = app;
            AppSettings.HistoryFolder = app + "\\his";
            AppSettings.HiddenProductsFile = app + "\\settings\\hidden.txt";
            // Same order as Main: the hidden list is read before incomplete rows are judged, and
            // the newest file is marked before any renaming or deleting.
            HistoryData.GetHiddenFilesData();
            HistoryData.GetNewestHistoryFile();
            HistoryData.RemoveFilesWithIncompleteData();
            HistoryData.RemoveDuplicates();

            string[] left = Directory.GetFiles(his).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            // Older survivors end as .old. The 0101 and 0102 files hold the same rows, so the
            // older one goes as a duplicate.
            Assert.Equal(new[] { "20240102100000.old", "20240105100000.old", "20240106100000.his" }, left);
            Assert.Contains("Deleting duplicate file: 20240101100000.old", File.ReadAllText(Path.Combine(app, "logs", "clean_history.log")));
            Directory.Delete(app, true);
        }
    }
}
