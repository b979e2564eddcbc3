/*
 * Loads a JSON table of named programs, then for each command-line name starts that entry's
 * executable if it is enabled, waiting for it to exit before the next; unknown or disabled names
 * are reported on the console.
 */
using System;
using System.Diagnostics;
using Newtonsoft.Json.Linq;

namespace Runas
{
    class Program
    {
        /// <summary>
        /// Filled by Main before any DoRun call; DoRun and RunProcess both look entries up here by
        /// name.
        /// </summary>
        public static dynamic jprograms;

        static void Main(string[] args)
        {
            jprograms = JObject.Parse(System.IO.File.ReadAllText("programs.json"));
            foreach (String program in args)
            {
                if (!DoRun(program))
                {
                    Console.WriteLine(program + ": unknown or not enabled");
                }
            }
        }

        public static bool DoRun(String program)
        {
            dynamic prog = jprograms[program];
            if (prog == null)
            {
                return false;
            }

            // An entry lacking is_enabled is treated as disabled.
            if (!prog.ContainsKey("is_enabled") || prog.is_enabled == false)
            {
                return false;
            }

            RunProcess(program);

            return true;
        }


        public static void RunProcess(String programName)
        {
            dynamic prog = jprograms[programName];

            var info = new ProcessStartInfo();
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            info.FileName = prog.path;

            if (prog.ContainsKey("args"))
            {
                info.Arguments = prog.args;
            }

            using var p = Process.Start(info);
            // Waiting here makes the programs run one after another in argument order.
            p.WaitForExit();
        }
    }

}
