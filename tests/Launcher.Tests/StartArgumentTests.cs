/*
 * Starts the launcher with different argument lists over a reset install and a saved startup entry
 * 1 for "architecture", and tells from the printed FORM, VERSION and PROFILE lines and from the
 * CAD log which way the dispatch went: the profile manager, a direct CAD start or the
 * invalid-arguments prompt.
 */
using System.IO;
using Xunit;

/// <summary>
/// The launcher's start-argument dispatch, run as a user starts it (see LauncherRun), with a saved startup
/// entry 1 for "architecture".
/// </summary>
public class StartArgumentTests
{
    static readonly string AcadLog = Path.Combine(LauncherRun.Dir, "acad.log");

    public StartArgumentTests()
    {
        LauncherRun.Reset();
        // This entry is what "sk:1" resolves to in the facts below.
        LauncherRun.SaveStartupEntry("AutoCAD 2021", "architecture");
    }

    [Fact]
    public void NoArgumentsOpenTheProfileManagerWithTheRegisteredVersion()
    {
        // No steps and no "--", so the launcher runs with no arguments at all.
        string output = LauncherRun.Launcher();

        Assert.Contains("FORM ProfileManagementForm", output);
        Assert.Contains("VERSION AutoCAD 2021", output);
        Assert.Contains("PROFILE architecture", output);
        Assert.Contains("PROFILE <<unnamed profile>>", output);
    }

    [Fact]
    public void AUserRootHoldingAnEqualsSignIsReadWhole()
    {
        string cfg = Path.Combine(LauncherRun.Dir, "Wslc_sys.cfg");
        string root = Path.Combine(LauncherRun.Dir, "User", "u=1");
        Directory.CreateDirectory(root);
        // The new root holds an "=" after the key's own, so the value must be read from the first
        // "=" onward for the launcher to find the folder and open the form.
        File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("USER_ROOT=" + Path.Combine(LauncherRun.Dir, "User"), "USER_ROOT=" + root));

        Assert.Contains("FORM ProfileManagementForm", LauncherRun.Launcher());
    }

    [Fact]
    public void StartupKeyStartsTheCadProgramWithTheSavedProfile()
    {
        // Deleting the log first makes the lines read below come from this start only.
        File.Delete(AcadLog);

        string output = LauncherRun.Launcher("sk:1");

        Assert.Equal(new[] { "/p architecture" }, LauncherRun.CadLog(AcadLog));
        // A successful direct start never shows the profile manager.
        Assert.DoesNotContain("ProfileManagementForm", output);
    }

    [Fact]
    public void StartupKeyWithoutTheCadProgramAsksInsteadOfStayingHidden()
    {
        string exe = Path.Combine(LauncherRun.Dir, "acad.exe");
        // With the CAD program moved away the start cannot proceed, and the prompt must be shown;
        // finally moves the program back for later facts.
        File.Move(exe, exe + ".away");
        try
        {
            string output = LauncherRun.Launcher("sk:1");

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
        string output = LauncherRun.Launcher("key:1");

        Assert.Contains("FORM MessageBoxForm Invalid arguments", output);
        Assert.DoesNotContain("ProfileManagementForm", output);
    }
}
