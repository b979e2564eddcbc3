using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class Tests
{
    string dir = Directory.CreateTempSubdirectory().FullName + "/";

    void Write(string file, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(dir + file));
        File.WriteAllText(dir + file, text);
    }

    string Read(string file) => File.ReadAllText(dir + file);

    string Run(string host, string args)
    {
        return Process.Start(new ProcessStartInfo(host, AppContext.BaseDirectory + args) { WorkingDirectory = dir, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
    }

    [Fact]
    public void UpgradeAllUpgradesOnlyOutdatedPackages()
    {
        Write("lib/old", "1");
        Write("source/old", "2");
        Write("lib/new", "3");
        Write("source/new", "3");
        Environment.SetEnvironmentVariable("ChocolateyInstall", dir);
        Environment.SetEnvironmentVariable("PATH", AppContext.BaseDirectory + "../../../../stubs:" + Environment.GetEnvironmentVariable("PATH"));
        Assert.DoesNotContain("not installed", Run("dotnet", "UpgradeAll.dll"));
        Assert.Equal("23", Read("lib/old") + Read("lib/new"));
    }

    [Fact]
    public void RunasStartsOnlyEnabledPrograms()
    {
        Write("programs.json", "{'on':{'path':'touch','args':'on','is_enabled':true},'off':{'path':'x','is_enabled':false},'bare':{'path':'x'}}");
        Assert.Equal("off: unknown or not enabled\nbare: unknown or not enabled\nnone: unknown or not enabled\n", Run("dotnet", "Runas.dll on off bare none"));
        Assert.True(File.Exists(dir + "on"));
    }

    [Fact]
    public void NeutralFolderCopiesTheTaskFiles()
    {
        Write("settings.json", @"{'pathDownload':'download\\','pathTasks':'tasks\\','tasks':{'a':'a.xml','b':'b.BAT'}}");
        Write("download/t/a.xml", "new");
        Write("download/t/b.BAT", "bat");
        Write("tasks/a.xml", "old");
        Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
        Assert.Equal("tasks\\t\\a.xml\ntasks\\t\\b.BAT (batch file)\n", Run("mono", "NeutralFolder.exe t"));
        Assert.Equal("newbat", Read("tasks/a.xml") + Read("tasks/b.BAT"));
    }

    [Fact]
    public void PowershellScriptHiderRunsItsScript()
    {
        Write("D:\\Drive\\טוויקים למחשב\\סקריפטוש\\Powershell\\abbyy shortcuts.ps1", "Set-Content ran (2+3)");
        Run("dotnet", "PowershellScriptHider.dll");
        Assert.Equal("5\n", Read("ran"));
    }
}
