/*
 * Asks Chocolatey for its locally installed packages, then upgrades each one in turn by starting a
 * separate choco process and waiting for it to exit before starting the next.
 */
using System;
using System.Diagnostics;

namespace Upgrade_All {
    class Program {
        public static string[] ChocoAppList(){
            using Process p = new Process();
            p.StartInfo = new ProcessStartInfo("choco.exe");
            p.StartInfo.Arguments = "list -l";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.Start();
            return p.StandardOutput.ReadToEnd().Split("\r\n");
        }

        static void Main(string[] args) {
            foreach (string line in ChocoAppList()) {
                // Skips blank lines, the version header and the closing count line; every other
                // line is assumed to start with the package name, taken as the text before the
                // first space.
                if (line != "" && !line.StartsWith("Chocolatey v") && !line.EndsWith(" packages installed.")) {
                    using Process u = Process.Start("choco.exe", "upgrade " + line.Split(" ")[0] + " -y");
                    u.WaitForExit();
                }
            }
        }
    }
}
