using System.IO;
using Xunit;

/// <summary>
/// The launcher over a Bricscad install: the stand-in registered as Bricscad (V24.0, profiles "default" and
/// "mechanical") and the launcher's install and profile keys and location value set to Bricscad's in Wslc.cfg.
/// </summary>
public class BricscadTests
{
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
            File.WriteAllText(cfg, autocad.Replace(@"Software\Autodesk\AutoCAD", @"Software\Bricsys\Bricscad")
                .Replace("LOCATION_KEY=AcadLocation", "LOCATION_KEY=InstallDir"));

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
}
