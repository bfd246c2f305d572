/*
 * Cleans a folder of encrypted history files in the order Program1 calls it: load hidden product
 * symbols, rename all but the last-sorted .his file to .old, delete .his/.prv/.old files that fail
 * to load or hold incomplete non-hidden products, then delete files whose decrypted text matches
 * another file's. Each file is decrypted with AppSettings.PasswordAes and a salt built from the
 * first 14 characters of its name. State passes through AppSettings statics: HideProductsList must
 * be filled before CheckFields runs, and LoadSavedHistory's rows go into DataFields for
 * CheckFields to read. Progress goes both to the console and, through AppendToLog, to a log file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CleanHistoryFiles
{
    class HistoryData
    {
        /// <summary>
        /// Collect the hidden data fields
        /// </summary>
        public static void GetHiddenFilesData()
        {
            // The list is recreated on every call, so it is empty rather than null when no file
            // exists and CheckFields can still loop over it.
            AppSettings.HideProductsList = new List<string>();
            if (File.Exists(AppSettings.HiddenProductsFile))
            {
                string[] allHiddenLines = File.ReadAllLines(AppSettings.HiddenProductsFile);
                if (allHiddenLines.Length != 0)
                {
                    foreach (string l in allHiddenLines)
                    {
                        // Each line is split on the "," separator between quoted values; only the
                        // first value is kept, with its first character (the opening quote) cut
                        // off, so "ABC","Name" gives ABC.
                        string[] lineData = l.Split(new string[] { "\",\"" }, StringSplitOptions.None);
                        string symbol = lineData[0].Substring(1, lineData[0].Length - 1);
                        AppSettings.HideProductsList.Add(symbol);
                    }

                    Console.WriteLine("\r\nHidden products: " + AppSettings.HideProductsList.Count);
                    AppendToLog("\r\nHidden products: " + AppSettings.HideProductsList.Count);
                    // Returning here skips the prompt below whenever at least one line was read.
                    return;
                }
            }

            Console.WriteLine("\r\nNo data for Hidden Products detected, have you checked for these? Y/N ?");
            // Reached when the file is missing or has no lines; ConsoleKey.Y gives "Y", lowered to
            // "y", and any other key ends the process after one more key press.
            if (Console.ReadKey().Key.ToString().ToLower() != "y")
            {
                Console.WriteLine("\r\n\r\nCanceling - please read the 'Hide Irrelevant items' section in the tutorial.\r\n\r\nPress Enter to Exit.");
                Console.ReadKey();
                Environment.Exit(0);
            }
            else
            {
                Console.WriteLine("\r\n\r\nContinuing...");
            }
        }

        /// <summary>
        /// if more than 1 .his file seen for a day
        /// always use the latest one by renaming other files to .old
        /// </summary>
        public static string GetNewestHistoryFile()
        {
            Console.WriteLine("\r\nRenaming any older duplicate .his files to .old...");
            AppendToLog("\r\nRenaming any older duplicate .his files to .old...");
            // Only the top folder is searched, and all its .his files form one group regardless of
            // name.
            string[] listAllHistoryFiles = Directory.GetFiles(AppSettings.HistoryFolder, "*.his", SearchOption.TopDirectoryOnly);
            if (listAllHistoryFiles.Length > 1)
            {
                // get each both the file full path and file name without extension
                string[][] sortFiles = new string[listAllHistoryFiles.Length][];

                // Each entry pairs the full path, used for the rename, with the extension-less
                // name, used as the sort key.
                for (int s = 0; s < listAllHistoryFiles.Length; s++)
                {
                    sortFiles[s] = new string[2];
                    string historyFileLocation = Path.GetFullPath(listAllHistoryFiles[s]);
                    string historyFileName = Path.GetFileNameWithoutExtension(historyFileLocation);
                    sortFiles[s][0] = historyFileLocation;
                    sortFiles[s][1] = historyFileName;
                }

                // sort the array by the 2nd item i.e. the file name without extension
                Array.Sort(sortFiles, delegate (string[] x, string[] y) { return x[1].CompareTo(y[1]); });

                // rename the oldest files in the list to .old until only the newest one left
                for (int f = 0; f < sortFiles.Length - 1; f++)
                {
                    // The loop stops one short of the end, so with names A, B and C sorted
                    // ascending, A and B become .old and C stays .his; names compare as text, so
                    // "10" sorts before "9".
                    string fileNameWithExtension = Path.GetFileName(sortFiles[f][0]);
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(sortFiles[f][0]);
                    Console.WriteLine("Renaming " + fileNameWithExtension + " to " + fileNameWithoutExtension + ".old");
                    AppendToLog("Renaming " + fileNameWithExtension + " to " + fileNameWithoutExtension + ".old");
                    try
                    {
                        // A failed rename, for example when the .old name already exists, is
                        // logged and the loop goes on to the next file.
                        File.Move(sortFiles[f][0], Path.ChangeExtension(sortFiles[f][0], ".old"));
                    }
                    catch (Exception er)
                    {
                        Console.WriteLine(sortFiles[f][0] + ": " + er.Message);
                        AppendToLog(sortFiles[f][0] + ": " + er.Message);
                    }
                }
            }
            else
            {
                // With zero or one .his file nothing is renamed.
                Console.WriteLine("No duplicate history files found...");
                AppendToLog("No duplicate history files found...");
            }

            return "";
        }

        /// <summary>
        /// Delete files without complete data to make cleaner to view
        /// </summary>
        public static void RemoveFilesWithIncompleteData()
        {
            Console.WriteLine("\r\n\r\nDeleting files with incomplete data...\r\n");
            AppendToLog("\r\n\r\nDeleting files with incomplete data...\r\n");
            // define files type extensions that we can inspect
            List<string> listHistoryExt = new List<string> {
                "his", "prv", "old"
            };
            // Extensions are compared without the dot and lower-cased, so .HIS matches too, and
            // the .old files made by GetNewestHistoryFile are inspected as well.
            var listHISFiles = Directory.EnumerateFiles(AppSettings.HistoryFolder, "*.*", SearchOption.TopDirectoryOnly)
                .Where(s => listHistoryExt.Contains(Path.GetExtension(s).TrimStart('.').ToLowerInvariant()));
            foreach (string currFile in listHISFiles)
            {
                string fileName = Path.GetFileName(currFile);
                Console.WriteLine("\r\nInspecting file: " + fileName);
                AppendToLog("\r\nInspecting file: " + fileName);
                int totalItems;
                try
                {
                    // Any failure while reading, decrypting or parsing, including a name under 14
                    // characters or a product line with more values than the field count, lands in
                    // the catch and the file is deleted as corrupt.
                    AppSettings.DataFields = LoadSavedHistory(currFile, out totalItems);
                }
                catch (Exception)
                {
                    if (File.Exists(currFile))
                    {
                        File.Delete(currFile);
                        Console.WriteLine("File corrupt - file deleted");
                        AppendToLog("File corrupt - file deleted");
                    }
                    continue;
                }

                Console.WriteLine("Number of products: " + totalItems);
                AppendToLog("Number of products: " + totalItems);

                // CheckFields reads the DataFields stored just above together with
                // HideProductsList, and returns true when at least one non-hidden product has an
                // empty field.
                if (CheckFields())
                {
                    if (File.Exists(currFile))
                    {
                        Console.WriteLine("Product data incomplete - file deleted");
                        AppendToLog("Product data incomplete - file deleted");
                        try
                        {
                            if (File.Exists(currFile)) File.Delete(currFile);
                        }
                        catch (Exception er)
                        {
                            Console.WriteLine(er);
                            // A failed delete is printed and rethrown, which ends the whole run
                            // because nothing above catches it.
                            throw;
                        }
                    }
                }
                else
                {
                    Console.WriteLine("File OK");
                    AppendToLog("File OK");
                }
            }
        }

        /// <summary>
        /// Remove files that are the same but have given different
        /// history file dates between runs
        /// </summary>
        public static void RemoveDuplicates()
        {
            Console.WriteLine("\r\nScanning for duplicate files...\r\n");
            // define files type extensions that we can remove as duplicates
            List<string> listHistoryExt = new List<string> {
                "his", "prv", "old"
            };
            // Same extension filter as RemoveFilesWithIncompleteData, applied to the files that
            // step left behind.
            var listHISFiles = Directory.EnumerateFiles(AppSettings.HistoryFolder, "*.*", SearchOption.TopDirectoryOnly)
                .Where(s => listHistoryExt.Contains(Path.GetExtension(s).TrimStart('.').ToLowerInvariant()));

            // listHashes holds "path,hash" entries in visit order; listDuplicates collects the
            // paths to delete.
            List<string> listHashes = new List<string>();
            List<string> listDuplicates = new List<string>();
            // The decrypted text is hashed rather than the file bytes because each file's salt
            // comes from its name, so equal contents under different names encrypt differently; a
            // load failure here is not caught.
            foreach (string currFile in listHISFiles)
            {
                // get the file hash
                string fileHashMd5 = EncodeDecode.CalculateMD5OfString(LoadSavedHistoryPage(currFile));
                if (listHashes.Count > 0)
                {
                    // The current file is appended first so the scan below compares it with every
                    // earlier entry and stops when it reaches itself.
                    listHashes.Add(currFile + "," + fileHashMd5);
                    foreach (string h in listHashes)
                    {
                        // fhd[0] is the path and fhd[1] the hash; a hexadecimal hash contains no
                        // comma.
                        string[] fhd = h.Split(',');
                        // stop once the current file itself is reached
                        if (fhd[0] == currFile) break;
                        // if hash for this Md5 hash file already exists in list hashes
                        // then we have a duplicate.
                        // store the copied file for deleting
                        if (fhd[1] == fileHashMd5)
                        {
                            // we have a dupe, so choose latest date
                            // for calc date compare, convert to long and compare
                            long thisDate = Convert.ToInt64(Path.GetFileNameWithoutExtension(currFile));
                            // Names without extension must parse as whole numbers or
                            // Convert.ToInt64 throws; an earlier match named 11 and a current file
                            // named 12 queue 11 for deletion, while an equal or smaller current
                            // number queues the current file.
                            long oldFileDate = Convert.ToInt64(Path.GetFileNameWithoutExtension(fhd[0]));
                            // Queued files stay in listHashes, so a third matching file is
                            // compared against both earlier ones and may queue the same path
                            // again, which the Distinct call removes.
                            if (thisDate > oldFileDate) listDuplicates.Add(fhd[0]);
                            else listDuplicates.Add(currFile);
                        }
                    }
                }
                else listHashes.Add(currFile + "," + fileHashMd5);

                // remove anything that is the same from the list
                listDuplicates = listDuplicates.Distinct().ToList();
            }

            // get the list and delete the duplicate older files
            foreach (string d in listDuplicates)
            {
                // Paths already gone are skipped; a delete failure is logged and the remaining
                // files are still processed.
                if (File.Exists(d))
                {
                    string fileName = "";
                    try
                    {
                        fileName = Path.GetFileName(d);
                        Console.WriteLine("Deleting duplicate file: " + fileName);
                        AppendToLog("Deleting duplicate file: " + fileName);
                        File.Delete(d);
                    }
                    catch (Exception er)
                    {
                        Console.WriteLine("Error: " + fileName + " " + er.Message);
                        AppendToLog("Error: " + fileName + " " + er.Message);
                    }
                }
            }

            Console.WriteLine("\r\nFinished!\r\n\r\nPress Enter to close.");
            Console.ReadKey();
        }

        /// <summary>
        /// Notify via cmd prompt of incomplete data
        /// </summary>
        /// <returns></returns>
        public static bool CheckFields()
        {
            // Rebuilt on every call so the count never carries over from the previous file.
            AppSettings.ListProductDataFields = new List<string>();
            for (int i = 0; i < AppSettings.DataFields.Length; i++)
            {
                // Only indexes 2 to 6 are checked, and only an empty string counts; a slot left
                // null because its line had fewer values than the field count is not flagged.
                if (AppSettings.DataFields[i][2] == "" || AppSettings.DataFields[i][3] == "" || AppSettings.DataFields[i][4] == "" || AppSettings.DataFields[i][5] == "" || AppSettings.DataFields[i][6] == "")
                {
                    bool found = false;
                    foreach (string h in AppSettings.HideProductsList)
                    {
                        // Hidden symbols must match field 0 exactly, including case; a matching
                        // row is ignored even when incomplete.
                        if (AppSettings.DataFields[i][0] == h)
                        {
                            found = true;
                            break;
                        }
                    }
                    // else add it
                    if (!found)
                    {
                        // The row is stored re-quoted in the same "a","b",... form the file lines
                        // use, with all seven fields.
                        AppSettings.ListProductDataFields.Add("\"" + AppSettings.DataFields[i][0] + "\",\"" + AppSettings.DataFields[i][1] + "\",\"" + AppSettings.DataFields[i][2] + "\",\"" + AppSettings.DataFields[i][3] + "\",\"" + AppSettings.DataFields[i][4] + "\",\"" + AppSettings.DataFields[i][5] + "\",\"" + AppSettings.DataFields[i][6] + "\"");
                    }
                }
            }

            // Both branches print the count; the return value alone tells the caller whether any
            // incomplete row was found.
            if (AppSettings.ListProductDataFields.Count > 0)
            {
                Console.WriteLine("Products with incomplete data: " + AppSettings.ListProductDataFields.Count);
                AppendToLog("Products with incomplete data: " + AppSettings.ListProductDataFields.Count);
                return true;
            }
            else
            {
                Console.WriteLine("Products with incomplete data: " + AppSettings.ListProductDataFields.Count);
                AppendToLog("Products with incomplete data: " + AppSettings.ListProductDataFields.Count);
                return false;
            }
        }

        public static void AppendToLog(string text)
        {
            // The log path is AppPath\logs\clean_history.log; File.AppendText creates the file
            // when needed but not the logs folder, so a missing folder throws, and each call opens
            // and closes the file.
            using (StreamWriter sw = File.AppendText(AppSettings.AppPath + "\\logs\\clean_history.log"))
            {
                sw.WriteLine(text);
            }
        }

        /// <summary>
        /// Loads the saved history.
        /// </summary>
        /// <param name="historyFile">The history file.</param>
        /// <param name="itemCount">The number of products in the file.</param>
        /// <returns></returns>
        public static string[][] LoadSavedHistory(string historyFile, out int itemCount)
        {
            int totalItems, numberOfFields;
            string fileHold = "";
            // The whole file is treated as one Base64 ciphertext.
            string readFile = File.ReadAllText(historyFile);
            string fileName = Path.GetFileName(historyFile);
            // The salt is SaltPrefix plus the first 14 characters of the file name (extension
            // included) plus SaltSuffix, so a name shorter than 14 characters throws here.
            string encryptSalt = AppSettings.SaltPrefix + fileName.Substring(0, 14) + AppSettings.SaltSuffix;

            StringReader r = new StringReader(EncryptAesString.AesDecryptString(readFile, AppSettings.PasswordAes, encryptSalt));

            fileHold = r.ReadLine();
            // The first line's text after its first 11 characters must be an integer, the product
            // count; a count of 0 gives an empty array.
            totalItems = Convert.ToInt32(fileHold.Substring(11, fileHold.Length - 11));
            fileHold = r.ReadLine();
            // The second line's text after its first 15 characters is the number of slots per row.
            numberOfFields = Convert.ToInt32(fileHold.Substring(15, fileHold.Length - 15));

            itemCount = totalItems;

            // Exactly totalItems lines are read; if the text runs out first, ReadLine returns null
            // and the next call on it throws.
            string[][] tArray = new string[totalItems][];
            for (int i = 0; i < totalItems; i++)
            {
                int itemPosition = 0;
                fileHold = r.ReadLine();
                // Strips the outer quotes: "A","B","C" becomes A","B","C, which the split turns
                // into A, B and C.
                fileHold = fileHold.Substring(1, fileHold.Length - 2);
                string[] data = fileHold.Split(new string[] { "\",\"" }, StringSplitOptions.None);
                // Each row gets numberOfFields slots; fewer values leave trailing nulls and more
                // throw IndexOutOfRangeException.
                tArray[i] = new string[numberOfFields];
                foreach (string d in data)
                {
                    tArray[i][itemPosition] = d;
                    itemPosition += 1;
                }
            }
            r.Close();

            return tArray;
        }

        public static string LoadSavedHistoryPage(string historyFile)
        {
            string readFile = File.ReadAllText(historyFile);
            // cater for separate encrypt salts
            string encryptSalt;
            string fileName = Path.GetFileName(historyFile);
            // Same salt rule as LoadSavedHistory; the decrypted text is returned unparsed, for
            // hashing.
            encryptSalt = AppSettings.SaltPrefix + fileName.Substring(0, 14) + AppSettings.SaltSuffix;
            return EncryptAesString.AesDecryptString(readFile, AppSettings.PasswordAes, encryptSalt);
        }
    }
}
