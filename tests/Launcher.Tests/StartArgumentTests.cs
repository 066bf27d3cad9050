using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

/// <summary>
/// The launcher's start-argument dispatch, run as a user starts it: LauncherDriver.exe runs the launcher's
/// entry point from this folder, over the stand-in CAD install registered from here (AutoCAD 2021, profiles
/// "&lt;&lt;unnamed profile&gt;&gt;" and "architecture") and a saved startup entry 1 for "architecture".
/// </summary>
public class StartArgumentTests
{
    static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(StartArgumentTests).Assembly.CodeBase).LocalPath);
    static readonly string AcadLog = Path.Combine(Dir, "acad.log");

    static StartArgumentTests()
    {
        Run("acad.exe --register");

        // The launcher's folders: a fresh user root and the library copied here.
        string userRoot = Path.Combine(Dir, "User");
        if (Directory.Exists(userRoot)) Directory.Delete(userRoot, true);
        Directory.CreateDirectory(Path.Combine(userRoot, Environment.UserName));
        File.WriteAllText(Path.Combine(Dir, "Wslc_sys.cfg"),
            "[WSLC_SYS_INI]\nUSER_ROOT=" + userRoot + "\nLIBRARY_ROOT=" + Path.Combine(Dir, "Library") + "\n");
        File.WriteAllText(Path.Combine(Dir, "WSLC_Startup.pl"), "ADDPATH#" + Path.Combine(Dir, "Library") + "\n");
        File.WriteAllText(Path.Combine(userRoot, Environment.UserName, "StartupInfo.xml"),
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><StartupInfoRoot xmlns=\"http://tempuri.org/XMLSchema.xsd\">" +
            "<StartupInfoEntry StartupKey=\"1\" XCadVersionName=\"AutoCAD 2021\" XCadProfileName=\"architecture\" /></StartupInfoRoot>");
    }

    static string RunLauncher(params string[] args)
    {
        return Run("LauncherDriver.exe " + string.Join(" ", args));
    }

    static string Run(string programAndArgs)
    {
        ProcessStartInfo psi = new ProcessStartInfo("mono", programAndArgs);
        psi.WorkingDirectory = Dir;
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        using (Process process = Process.Start(psi))
        {
            string output = process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(60000), programAndArgs + " did not end: " + output);
            return output;
        }
    }

    [Fact]
    public void NoArgumentsOpenTheProfileManagerWithTheRegisteredVersion()
    {
        string output = RunLauncher();

        Assert.Contains("FORM ProfileManagementForm", output);
        Assert.Contains("VERSION AutoCAD 2021", output);
        Assert.Contains("PROFILE architecture", output);
        Assert.Contains("PROFILE <<unnamed profile>>", output);
    }

    [Fact]
    public void StartupKeyStartsTheCadProgramWithTheSavedProfile()
    {
        File.Delete(AcadLog);

        string output = RunLauncher("sk:1");

        for (int i = 0; i < 100 && !File.Exists(AcadLog); i++) Thread.Sleep(100);
        Assert.Equal(new[] { "/p architecture" }, File.ReadAllLines(AcadLog));
        Assert.DoesNotContain("ProfileManagementForm", output);
    }

    [Fact]
    public void StartupKeyWithoutTheCadProgramAsksInsteadOfStayingHidden()
    {
        string exe = Path.Combine(Dir, "acad.exe");
        File.Move(exe, exe + ".away");
        try
        {
            string output = RunLauncher("sk:1");

            Assert.Contains("FORM MessageBoxForm Invalid arguments", output);
        }
        finally
        {
            File.Move(exe + ".away", exe);
        }
    }

    [Fact]
    public void AnotherArgumentNameAsksAboutInvalidArguments()
    {
        // The driver answers No, which ends the launcher without the profile manager.
        string output = RunLauncher("key:1");

        Assert.Contains("FORM MessageBoxForm Invalid arguments", output);
        Assert.DoesNotContain("ProfileManagementForm", output);
    }
}
