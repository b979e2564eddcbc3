using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class Tests
{
    // Starts a built program in the folder dir, as a user would, and returns what it printed.
    static string Run(string dir, string file, string args)
    {
        var p = Process.Start(new ProcessStartInfo(file, args) { WorkingDirectory = dir, RedirectStandardOutput = true });
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    [Fact]
    public void PowershellScriptHiderRunsItsScript()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(dir, "D:\\Drive\\טוויקים למחשב\\סקריפטוש\\Powershell\\abbyy shortcuts.ps1"), "Set-Content ran (2+3)");
        Run(dir, "dotnet", AppContext.BaseDirectory + "PowershellScriptHider.dll");
        Assert.Equal("5", File.ReadAllText(Path.Combine(dir, "ran")).Trim());
    }

    [Fact]
    public void UpgradeAllUpgradesOnlyOutdatedPackages()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(dir + "/lib");
        Directory.CreateDirectory(dir + "/source");
        File.WriteAllText(dir + "/lib/old", "1.0");
        File.WriteAllText(dir + "/source/old", "2.0");
        File.WriteAllText(dir + "/lib/new", "3.0");
        File.WriteAllText(dir + "/source/new", "3.0");
        Environment.SetEnvironmentVariable("ChocolateyInstall", dir);
        Environment.SetEnvironmentVariable("PATH", AppContext.BaseDirectory + "../../../../stubs:" + Environment.GetEnvironmentVariable("PATH"));
        string output = Run(dir, "dotnet", AppContext.BaseDirectory + "UpgradeAll.dll");
        Assert.Equal("2.0", File.ReadAllText(dir + "/lib/old"));
        Assert.Equal("3.0", File.ReadAllText(dir + "/lib/new"));
        Assert.DoesNotContain("not installed", output);
    }

    [Fact]
    public void RunasStartsOnlyEnabledPrograms()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(dir + "/programs.json", "{'on':{'path':'touch','args':'on','is_enabled':true},'off':{'path':'touch','args':'off','is_enabled':false},'bare':{'path':'touch','args':'bare'}}");
        string output = Run(dir, "dotnet", AppContext.BaseDirectory + "Runas.dll on off bare none");
        Assert.Equal(new[] { "on", "programs.json" }, Directory.GetFiles(dir).Select(Path.GetFileName).Order());
        Assert.Equal("off: unknown or not enabled\nbare: unknown or not enabled\nnone: unknown or not enabled\n", output);
    }
}
