using System.Text;

namespace PowershellScriptHider
{
    class Program
    {
        static void Main(string[] args)
        {
            System.Management.Automation.PowerShell ps;
            ps = System.Management.Automation.PowerShell.Create();
            string scriptText = System.IO.File.ReadAllText("D:\\Drive\\טוויקים למחשב\\סקריפטוש\\Powershell\\abbyy shortcuts.ps1", Encoding.UTF8);
            ps.AddScript(scriptText);
            ps.Invoke();
        }
    }
}
