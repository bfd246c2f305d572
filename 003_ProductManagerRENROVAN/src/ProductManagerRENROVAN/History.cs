/*
 * Keeps encrypted, timestamped snapshots of the shared item table in a folder and reads them back.
 * CreateHistorySnapshot writes the rows of EncryptDecryptGlobalKeys.pvArray as quoted
 * comma-separated text under two header lines. It encrypts that text with a salt built from the
 * timestamp that also names the file. It writes a new file only when the content differs from the
 * latest snapshot, then moves older files along the extensions .his, .prv and .old. The readers
 * rebuild the salt from the file name, decrypt, and return either the raw text or the parsed rows.
 */
using System;
using System.IO;

namespace ProductManagerRENROVAN
{
    class History
    {
        public static void OpenHistory(string historyFile)
        {

        }
        /// <summary>
        /// Returns a status string rather than throwing; any exception is returned as "Error: " and its text, so
        /// callers must compare against the two status values.
        /// </summary>
        public static string CreateHistorySnapshot(string destFolder,int totalItems)
        {
            try
            {
                // Stays empty when no .his file exists; it is only read inside the later block
                // guarded by a non-zero file count.
                string historyFilePath="";
                if (!Directory.Exists(destFolder))
                {
                    Directory.CreateDirectory(destFolder);
                }
                // This search includes subfolders, while the later scan for .his and .prv files
                // looks only at the top level of destFolder.
                string[] filesInDir = Directory.GetFiles(destFolder, "*.his", SearchOption.AllDirectories);
                if (filesInDir.Length>1)
                {
                    string[][] snapshots = new string[filesInDir.Length][];
                    for (int i = 0; i < filesInDir.Length; i++)
                    {
                        snapshots[i] = new string[2];
                        var fullFilePath = Path.GetFullPath(filesInDir[i]);
                        var onlyfileName = Path.GetFileNameWithoutExtension(fullFilePath);
                        snapshots[i][0] = fullFilePath;
                        snapshots[i][1] = onlyfileName;
                    }
                    // Snapshot names are 14-digit timestamps of equal length, so sorting them as
                    // strings orders them by time and leaves the newest last.
                    Array.Sort(snapshots, (x, y) => x[1].CompareTo(y[1]));
                    // Every snapshot except the newest is renamed to .old, so only one .his file
                    // is left to compare against and to rotate.
                    for (int j = 0; j < snapshots.Length - 1; j++)
                    {
                        File.Move(snapshots[j][0], snapshots[j][0].Replace(".his", ".old"));
                    }
                    historyFilePath = snapshots[snapshots.Length - 1][0];
                }
                if (filesInDir.Length==1)
                {
                    historyFilePath = filesInDir[0];
                }

                if (filesInDir.Length > 0)
                {
                    var EncryptedHisfileContent = File.ReadAllText(historyFilePath);
                    var hisfileName = Path.GetFileName(historyFilePath);
                    // The salt reuses the first 14 characters of the file name, which is the
                    // timestamp the file was written under. A shorter name throws here and comes
                    // back as an error string.
                    var salt = EncryptDecryptGlobalKeys.SaltPrefix + hisfileName.Substring(0, 14) + EncryptDecryptGlobalKeys.SaltSuffix;
                    var cleartextHisFileContent = CleanHistoryFiles.EncryptAesString.AesDecryptString(EncryptedHisfileContent, EncryptDecryptGlobalKeys.EncryptionPassPhrase, salt);

                    // Rebuilds exactly the text format the write path produces, so the two MD5
                    // hashes match only if the item count, the field count and every field are
                    // unchanged.
                    var compareWriter = new StringWriter();
                    compareWriter.WriteLine("TotalItems=" + totalItems.ToString());
                    compareWriter.WriteLine("NumberOfFields=" + EncryptDecryptGlobalKeys.NumberOfKeys.ToString());
                    for (int i = 0; i < totalItems; i++)
                    {
                        compareWriter.WriteLine("\"" + EncryptDecryptGlobalKeys.pvArray[i][0] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][1] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][2] + "\",\"" +
                            EncryptDecryptGlobalKeys.pvArray[i][3] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][4] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][5] + "\",\"" +
                            EncryptDecryptGlobalKeys.pvArray[i][6] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][7] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][8] + "\",\"" +
                            EncryptDecryptGlobalKeys.pvArray[i][9] + "\"");
                    }
                    var hashNewItems = CleanHistoryFiles.EncodeDecode.CalculateMD5OfString(compareWriter.ToString());
                    var hashFileRead = CleanHistoryFiles.EncodeDecode.CalculateMD5OfString(cleartextHisFileContent);
                    if (hashNewItems == hashFileRead)
                    {
                        // An unchanged table writes no file and renames nothing.
                        return HistoryDataFileMessages.SnapshotEquals;
                    }

                }
                
                // Both stay empty if no match is found; File.Exists on an empty path is false,
                // which skips the rotation below. If several files match, the last one enumerated
                // wins.
                string previousFile = "",hisFile="";
                var fileEntries = Directory.GetFiles(destFolder);
                foreach (string fileName in fileEntries)
                {
                    if (fileName.EndsWith(".his"))
                        hisFile = fileName;
                    if (fileName.EndsWith(".prv"))
                        previousFile = fileName;
                }
                // A 14-character stamp, the length the readers cut from the file name to rebuild
                // the salt.
                string sDateTime = DateTime.Now.ToString("yyyyMMddHHmmss");

                var newSalt = EncryptDecryptGlobalKeys.SaltPrefix + sDateTime + EncryptDecryptGlobalKeys.SaltSuffix;

                StringWriter sw = new StringWriter();
                sw.WriteLine("TotalItems=" + totalItems.ToString());
                sw.WriteLine("NumberOfFields=" + EncryptDecryptGlobalKeys.NumberOfKeys.ToString());
                // Each row always writes ten fields, whatever NumberOfFields says. pvArray must
                // hold at least totalItems rows.
                for (int i = 0; i < totalItems; i++)
                {
                    sw.WriteLine("\"" + EncryptDecryptGlobalKeys.pvArray[i][0] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][1] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][2] + "\",\"" +
                        EncryptDecryptGlobalKeys.pvArray[i][3] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][4] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][5] + "\",\"" +
                        EncryptDecryptGlobalKeys.pvArray[i][6] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][7] + "\",\"" + EncryptDecryptGlobalKeys.pvArray[i][8] + "\",\"" +
                        EncryptDecryptGlobalKeys.pvArray[i][9] + "\"");
                }
                File.WriteAllText(@destFolder + "\\" + sDateTime + ".his", CleanHistoryFiles.EncryptAesString.AesEncryptString(sw.ToString(), EncryptDecryptGlobalKeys.EncryptionPassPhrase, newSalt));
                // Rotation happens only once the new file exists and an earlier .his was found.
                // The old .his becomes .prv and the old .prv becomes .old, leaving one current and
                // one previous snapshot.
                if (File.Exists(@destFolder + "\\" + sDateTime + ".his")&& File.Exists(hisFile))
                {
                    if (File.Exists(hisFile))
                    {
                        File.Move(hisFile, hisFile.Replace(".his", ".prv"));
                    }
                    if (File.Exists(previousFile))
                    {
                        File.Move(previousFile, previousFile.Replace(".prv", ".old"));
                    }
                }
                return "history_snapshot_created";
            }
            catch (Exception ex)
            {
                // Includes the exception type, message and stack trace.
                return "Error: " + ex.ToString();
            }


        }
        /// <summary>
        /// Decrypts a snapshot and splits it into one string array per item row, each sized by the
        /// file's NumberOfFields header.
        /// </summary>
        public static string[][] ReadHistoryItems(string historyFile)
        {
            int rowCount, fieldCount;
            string line = "";
            var EncryptedHisfileContent = File.ReadAllText(historyFile);
            var hisfileName = Path.GetFileName(historyFile);
            var salt = EncryptDecryptGlobalKeys.SaltPrefix + hisfileName.Substring(0, 14) + EncryptDecryptGlobalKeys.SaltSuffix;
            var cleartextHisFileContent = CleanHistoryFiles.EncryptAesString.AesDecryptString(EncryptedHisfileContent, EncryptDecryptGlobalKeys.EncryptionPassPhrase, salt);

            StringReader sr1 = new StringReader(cleartextHisFileContent);
            line = sr1.ReadLine();
            // "TotalItems=" is 11 characters long, so "TotalItems=25" yields a row count of 25.
            rowCount = Convert.ToInt32(line.Substring(11, line.Length - 11));
            line = sr1.ReadLine();
            // "NumberOfFields=" is 15 characters long; the rest of the line is the field count.
            fieldCount = Convert.ToInt32(line.Substring(15, line.Length - 15));
            string[][] outputArray = new string[rowCount][];
            for (int i = 0; i < rowCount; i++)
            {
                int index = 0;
                line = sr1.ReadLine();
                // Strips the outer quotes so splitting on quote-comma-quote separates the fields.
                // For example, "a","b" becomes a","b and then splits into a and b.
                line = line.Substring(1, line.Length - 2);
                string[] strArray = line.Split(new string[] { "\",\""}, StringSplitOptions.None);
                // Sized by the header count; a row with fewer fields leaves its trailing entries
                // null.
                outputArray[i] = new string[fieldCount];
                foreach(string str in strArray)
                {
                    outputArray[i][index] = str;
                    index++;
                }
            }
            sr1.Close();
            return outputArray;
        }
        /// <summary>
        /// Returns the decrypted snapshot text unparsed, using the same name-derived salt as
        /// ReadHistoryItems.
        /// </summary>
        public static string ReadHistoryText(string historyFile)
        {
            var EncryptedHisfileContent = File.ReadAllText(historyFile);
            var hisfileName = Path.GetFileName(historyFile);
            var salt = EncryptDecryptGlobalKeys.SaltPrefix + hisfileName.Substring(0, 14) + EncryptDecryptGlobalKeys.SaltSuffix;
            var cleartextHisFileContent = CleanHistoryFiles.EncryptAesString.AesDecryptString(EncryptedHisfileContent, EncryptDecryptGlobalKeys.EncryptionPassPhrase, salt);
            return cleartextHisFileContent;
        }
    }
}
