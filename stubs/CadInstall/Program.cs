// Stand-in for an installed CAD program (AutoCAD R24.0, acad.exe; Bricscad V24.0, bricscad.exe). Started
// normally, it appends the arguments it was started with to <exe name>.log beside it (acad.log,
// bricscad.log), one line a start, and ends. Started with --register, it writes the registry keys its
// installer would write (Mono keeps them in ~/.mono/registry): the version key with its install folder
// and product name, and two profiles, each with its menu file (Support/acad.cui), enterprise menu and
// search path. Started with --register-bricscad, it installs itself as bricscad.exe beside it and writes
// the keys of a Bricscad install: the version key with its current version (CURVER) and install folder,
// and two profiles, each with its menu file (default.cui, found on the search path Support), search
// path (SRCHPATH) and menus.
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace CadInstall
{
    static class Program
    {
        const string VersionKey = @"Software\Autodesk\AutoCAD\R24.0\ACAD-4101:409";
        const string ProductName = "AutoCAD 2021";
        static readonly string[] ProfileNames = { "<<Unnamed Profile>>", "Architecture" };
        const string BricscadKey = @"Software\Bricsys\Bricscad\V24.0";
        const string BricscadVersion = "en_US";
        static readonly string[] BricscadProfileNames = { "Default", "Mechanical" };

        static int Main(string[] args)
        {
            // Started by a Windows-style path (".../folder\acad.exe"), the folder is what precedes the
            // last separator of either kind.
            string exe = typeof(Program).Assembly.Location.Replace('\\', '/');
            string dir = Path.GetDirectoryName(exe);
            if (args.Length == 1 && args[0] == "--register")
            {
                Register(dir);
                return 0;
            }
            if (args.Length == 1 && args[0] == "--register-bricscad")
            {
                RegisterBricscad(dir);
                return 0;
            }
            string line = string.Join(" ", args.Select(a => a.Contains(" ") ? "\"" + a + "\"" : a));
            string log = Path.GetFileNameWithoutExtension(exe) + ".log";
            File.AppendAllText(Path.Combine(dir, log), line + Environment.NewLine);
            return 0;
        }

        static void Register(string dir)
        {
            // A fresh install: the profiles of an earlier registration go.
            Registry.CurrentUser.DeleteSubKeyTree(VersionKey, false);
            using (RegistryKey version = Registry.CurrentUser.CreateSubKey(VersionKey))
            {
                version.SetValue("AcadLocation", dir);
                version.SetValue("ProductName", ProductName);
                string support = dir + "/Support";
                foreach (string profileName in ProfileNames)
                {
                    using (RegistryKey profile = version.CreateSubKey(@"Profiles\" + profileName))
                    using (RegistryKey configuration = profile.CreateSubKey("General Configuration"))
                    using (RegistryKey general = profile.CreateSubKey("General"))
                    {
                        // The menu file is a Windows-style path (a backslash before the file name);
                        // MONO_IOMAP=all resolves it.
                        configuration.SetValue("MenuFile", support + @"\acad.cui");
                        configuration.SetValue("EnterpriseMenuFile", ".");
                        general.SetValue("ACAD", support + ";");
                        general.SetValue("WSCURRENT", "2D Drafting");
                    }
                }
            }
            Console.WriteLine("Registered " + ProductName + " (" + dir + "/acad.exe) under HKEY_CURRENT_USER\\" + VersionKey);
        }

        static void RegisterBricscad(string dir)
        {
            File.Copy(typeof(Program).Assembly.Location, Path.Combine(dir, "bricscad.exe"), true);
            Registry.CurrentUser.DeleteSubKeyTree(BricscadKey, false);
            using (RegistryKey major = Registry.CurrentUser.CreateSubKey(BricscadKey))
            using (RegistryKey version = major.CreateSubKey(BricscadVersion))
            {
                major.SetValue("CURVER", BricscadVersion);
                version.SetValue("InstallDir", dir);
                string support = dir + "/Support";
                foreach (string profileName in BricscadProfileNames)
                {
                    using (RegistryKey profile = version.CreateSubKey(@"Profiles\" + profileName))
                    {
                        profile.CreateSubKey("General Configuration").SetValue("MenuFile", "default.cui");
                        profile.CreateSubKey("General").SetValue("SRCHPATH", support + ";");
                        profile.CreateSubKey("Menus").SetValue("DEFAULT", support + @"\default.cui");
                    }
                }
            }
            Console.WriteLine("Registered Bricscad (" + dir + "/bricscad.exe) under HKEY_CURRENT_USER\\" + BricscadKey + "\\" + BricscadVersion);
        }
    }
}
