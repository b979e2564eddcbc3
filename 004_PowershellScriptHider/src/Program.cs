using System.Management.Automation;
using System.Text;

namespace PowershellScriptHider
{
    class Program
    {
        static void Main(string[] args)
        {
            PowerShell ps = PowerShell.Create();
            string scriptText = System.IO.File.ReadAllText("D:\\Drive\\טוויקים למחשב\\סקריפטוש\\Powershell\\abbyy shortcuts.ps1", Encoding.UTF8);
            ps.AddScript(scriptText);
            ps.Invoke();
        }
    }
}
