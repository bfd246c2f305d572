// STAND-IN (stubs/): the RENROVAN install manager (DIM) executable, a host program that can't run
// here. FormDimInstallList starts it from the setting AppSettings.DimExecutablePath (after putting
// the install list's search text on the clipboard). This stand-in only records that it was started:
// one line "DIM <arguments>" appended to DIM.log beside the exe; exits 0.
//   DimExecutablePath = <this folder>/bin/Debug/net48/DIM.exe
using System;
using System.IO;
using System.Reflection;

namespace Dim
{
    class Program
    {
        static int Main(string[] args)
        {
            // The program names the exe with "\" separators; Mono then takes the folder before the
            // last "/" as the base directory, so the folder is read from the exe path itself.
            string folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location.Replace('\\', '/'));
            File.AppendAllText(Path.Combine(folder, "DIM.log"), "DIM " + string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
