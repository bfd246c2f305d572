// STAND-IN (stubs/): RENROVAN Studio's script runner bin\rundsa.exe, a host program that can't run
// here. LocateProductForm starts it as "rundsa.exe ds" (or "ps") after writing bin\ds.dsa (ps.dsa).
// This stand-in only records what it was asked to do, in rundsa.log beside the exe: one line
// "rundsa <arguments>", then for each argument that names a script (a file path, or <name>.dsa
// beside the exe) a line "script <path>" and its first five lines, each as "| <line>"; exits 0.
// Put the built rundsa.exe in the program's bin\ folder:
//   cp stubs/rundsa/bin/Debug/net48/rundsa.exe <program folder>/bin/
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;

namespace RunDsa
{
    class Program
    {
        static int Main(string[] args)
        {
            // The program names the exe with "\" separators; Mono then takes the folder before the
            // last "/" as the base directory, so the folder is read from the exe path itself.
            string folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location.Replace('\\', '/'));
            List<string> record = new List<string> { "rundsa " + string.Join(" ", args) };
            foreach (string arg in args)
            {
                string script = File.Exists(arg) ? arg : Path.Combine(folder, arg + ".dsa");
                if (!File.Exists(script))
                {
                    record.Add("no script " + script);
                    continue;
                }
                record.Add("script " + script);
                record.AddRange(File.ReadLines(script).Take(5).Select(line => "| " + line));
            }
            File.AppendAllLines(Path.Combine(folder, "rundsa.log"), record);
            return 0;
        }
    }
}
