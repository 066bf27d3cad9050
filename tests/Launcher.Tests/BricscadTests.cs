using System.IO;
using Xunit;

/// <summary>
/// The launcher over a Bricscad install: the stand-in registered as Bricscad (V24.0, profiles "default" and
/// "mechanical") and the launcher's install and profile keys and location value set to Bricscad's in Wslc.cfg.
/// </summary>
public class BricscadTests
{
    static string ForBricscad(string autocadCfg)
    {
        return autocadCfg.Replace(@"Software\Autodesk\AutoCAD", @"Software\Bricsys\Bricscad")
            .Replace("LOCATION_KEY=AcadLocation", "LOCATION_KEY=InstallDir");
    }

    [Fact]
    public void TheLauncherListsTheBricscadProfilesAndStartsBricscadWithTheSavedOne()
    {
        LauncherRun.Reset();
        LauncherRun.CadInstall("--register-bricscad");
        LauncherRun.SaveStartupEntry("Bricscad", "mechanical");
        string cfg = Path.Combine(LauncherRun.Dir, "Wslc.cfg");
        string autocad = File.ReadAllText(cfg);
        string log = Path.Combine(LauncherRun.Dir, "bricscad.log");
        File.Delete(log);
        try
        {
            File.WriteAllText(cfg, ForBricscad(autocad));

            string output = LauncherRun.Launcher();
            LauncherRun.Launcher("sk:1");

            Assert.Contains("VERSION Bricscad\n", output);
            Assert.Contains("PROFILE mechanical\n", output);
            Assert.Contains("PROFILE default\n", output);
            Assert.Equal(new[] { "/p mechanical" }, LauncherRun.CadLog(log));
        }
        finally
        {
            File.WriteAllText(cfg, autocad);
        }
    }

    [Fact]
    public void AMajorVersionKeyWithoutCurrentVersionLeavesTheInstalledVersionListed()
    {
        LauncherRun.Reset();
        LauncherRun.CadInstall("--register-bricscad");
        // An older major version, looked for first, left with a build key but no CURVER value.
        Directory.CreateDirectory(Path.Combine(LauncherRun.Home, ".mono", "registry", "CurrentUser", "software", "bricsys", "bricscad",
            "v23.0", "en_us"));
        string cfg = Path.Combine(LauncherRun.Dir, "Wslc.cfg");
        string autocad = File.ReadAllText(cfg);
        try
        {
            File.WriteAllText(cfg, ForBricscad(autocad).Replace("SEARCHKEY_1=24.0", "SEARCHKEY_1=23.0\nSEARCHKEY_2=24.0"));

            string output = LauncherRun.Launcher();

            Assert.Contains("VERSION Bricscad\n", output);
            Assert.Contains("PROFILE mechanical\n", output);
            Assert.Contains("PROFILE default\n", output);
        }
        finally
        {
            File.WriteAllText(cfg, autocad);
        }
    }
}
