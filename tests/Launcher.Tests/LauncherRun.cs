using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

// The launcher tests share the test folder (its settings files, user root and stand-in install).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the launcher as a user does, through LauncherDriver.exe in the test folder, over a fresh stand-in
/// CAD install (AutoCAD 2021, profiles "&lt;&lt;unnamed profile&gt;&gt;" and "architecture") registered in
/// the Mono registry of a home folder of its own (Home: registry, desktop and user settings).
/// </summary>
static class LauncherRun
{
    public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(LauncherRun).Assembly.CodeBase).LocalPath);
    public static readonly string Home = Path.Combine(Dir, "home");
    public static readonly string Desktop = Path.Combine(Home, "Desktop");
    public static readonly string UserDir = Path.Combine(Dir, "User", Environment.UserName);
    public static readonly string ProfilesKey = Path.Combine(Home, ".mono", "registry", "CurrentUser", "software", "autodesk",
        "autocad", "r24.0", "acad-4101:409", "profiles");

    /// <summary>
    /// A fresh install: no SYBETO profile, shortcut, startup entry or user setting.
    /// </summary>
    public static void Reset()
    {
        foreach (string dir in new[] { Home, Path.Combine(Dir, "User") })
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
        Directory.CreateDirectory(Desktop);
        Directory.CreateDirectory(UserDir);
        File.WriteAllText(Path.Combine(Dir, "Wslc_sys.cfg"),
            "[WSLC_SYS_INI]\nUSER_ROOT=" + Path.Combine(Dir, "User") + "\nLIBRARY_ROOT=" + Path.Combine(Dir, "Library") + "\n");
        File.WriteAllText(Path.Combine(Dir, "WSLC_Startup.pl"), "ADDPATH#" + Path.Combine(Dir, "Library") + "\n");
        CadInstall("--register");
    }

    /// <summary>
    /// Runs the stand-in CAD install here with these arguments (--register-bricscad: a Bricscad install too).
    /// </summary>
    public static void CadInstall(string args)
    {
        Run(null, "acad.exe " + args);
    }

    /// <summary>
    /// The steps of LauncherDriver (see Driver/Program.cs), then the launcher's own arguments after "--".
    /// </summary>
    public static string Launcher(params string[] steps)
    {
        return Launcher(null, steps);
    }

    public static string Launcher(IDictionary<string, string> environment, params string[] steps)
    {
        return Run(environment, "LauncherDriver.exe " + string.Join(" ", steps.Select(s => "\"" + s + "\"")));
    }

    static string Run(IDictionary<string, string> environment, string programAndArgs)
    {
        ProcessStartInfo psi = new ProcessStartInfo("mono", programAndArgs);
        psi.WorkingDirectory = Dir;
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        psi.EnvironmentVariables["HOME"] = Home;
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        if (environment != null)
        {
            foreach (KeyValuePair<string, string> variable in environment) psi.EnvironmentVariables[variable.Key] = variable.Value;
        }
        using (Process process = Process.Start(psi))
        {
            string output = process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(60000), programAndArgs + " did not end: " + output);
            Assert.DoesNotContain("EXCEPTION", output);
            return output;
        }
    }

    /// <summary>
    /// A saved startup entry 1 (as a shortcut's "sk:1" names it) for this version and profile.
    /// </summary>
    public static void SaveStartupEntry(string versionName, string profileName)
    {
        File.WriteAllText(Path.Combine(UserDir, "StartupInfo.xml"),
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><StartupInfoRoot xmlns=\"http://tempuri.org/XMLSchema.xsd\">" +
            "<StartupInfoEntry StartupKey=\"1\" XCadVersionName=\"" + versionName + "\" XCadProfileName=\"" + profileName + "\" /></StartupInfoRoot>");
    }

    /// <summary>
    /// The lines of the log the stand-in CAD program writes when started; the launcher does not wait for
    /// it, so this waits up to 10 s for the log to appear.
    /// </summary>
    public static string[] CadLog(string log)
    {
        for (int i = 0; i < 100 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
        return File.ReadAllLines(log);
    }

    /// <summary>
    /// A value of a profile's registry key (Mono keeps each key as a folder with values.xml); null if absent.
    /// </summary>
    public static string RegistryValue(string profileKey, string subKey, string name)
    {
        string file = Path.Combine(ProfilesKey, profileKey, subKey, "values.xml");
        if (!File.Exists(file)) return null;
        System.Xml.Linq.XElement value = System.Xml.Linq.XDocument.Load(file).Root.Elements("value")
            .FirstOrDefault(v => (string)v.Attribute("name") == name);
        return value == null ? null : value.Value;
    }
}
