using System;
using System.IO;
using System.Reflection;

namespace CleanHistoryFiles
{
    class Program1
    {
        private static void Main(string[] args)
        {
            // Every path is built from the folder of the executable, not the working directory, so
            // the tool works on the "his" folder beside it.
            AppSettings.AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            AppSettings.HistoryFolder = AppSettings.AppPath + "\\his";
            AppSettings.HiddenProductsFile = AppSettings.AppPath + "\\settings\\hidden.txt";

            Console.WriteLine();
            Console.WriteLine("\r\nThis will clean your history files, do you want to continue? Y/N ?");
            // Any key other than Y exits at once, before the log is touched.
            if (Console.ReadKey().Key.ToString().ToLower() != "y")
            {
                Environment.Exit(0);
            }
            Console.WriteLine("\r\n\r\nCleaning History Files\r\n----------------------\r\n");
            // Order matters. Hidden products must be loaded before the incomplete-data check uses
            // them. Corrupt files are deleted before duplicate scanning, which decrypts every file
            // without catching errors.
            HistoryData.AppendToLog("\r\n\r\nCleaning History Files\r\n----------------------\r\n");
            // get the hidden files data
            HistoryData.GetHiddenFilesData();
            // get the newest history file
            HistoryData.GetNewestHistoryFile();
            // remove all files with incomplete data or corrupt
            HistoryData.RemoveFilesWithIncompleteData();
            // remove all duplicate history files generated through idle on update
            HistoryData.RemoveDuplicates();
        }
    }
}
