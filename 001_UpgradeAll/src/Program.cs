using System;
using System.Diagnostics;

namespace Upgrade_All {
    class Program {
        public static string[] ChocoAppList(){
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo = new ProcessStartInfo("choco.exe");
            p.StartInfo.Arguments = "list -l";
            p.StartInfo.UseShellExecute = false;
            // Output is redirected so it can be read back as a string; this requires
            // UseShellExecute to be false, as set above.
            p.StartInfo.RedirectStandardOutput = true;
            p.Start();
            // Splitting on "\n" alone leaves a trailing "\r" on each line when output uses Windows
            // line endings.
            return p.StandardOutput.ReadToEnd().Split("\n");
        }

        static void Main(string[] args) {
            ChocoAppList();
        }
    }
}
