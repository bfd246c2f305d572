// STAND-IN (stubs/): the RENROVAN install manager (DIM) executable, a host program that can't run
// here. FormDimInstallList starts it from the setting AppSettings.DimExecutablePath (after putting
// the install list's search text on the clipboard). This stand-in only records that it was started:
// one line "DIM <arguments>" appended to DIM.log beside the exe; exits 0.
//   DimExecutablePath = <this folder>/bin/Debug/net48/DIM.exe
using System;
using System.IO;

namespace Dim
{
    class Program
    {
        static int Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            File.AppendAllText(Path.Combine(folder, "DIM.log"), "DIM " + string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
