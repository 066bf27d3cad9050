/*
 * Drives the profile manager form through LauncherRun for each profile job (create, rename,
 * delete, start, validate and refresh startup info) and checks what each job leaves behind: the
 * key folders Mono keeps under ProfilesKey, the desktop shortcuts, the StartupInfo.xml in the user
 * folder and the DIALOG, MSG and PROFILE lines the driver prints. Every Launcher call is a
 * separate session, so all that one call hands to the next lives in those files. Facts that need a
 * created profile make it from "architecture" in one session and select it in the next under the
 * lower-case name Mono stores.
 */
using System.IO;
using IWshRuntimeLibrary;
using Xunit;

/// <summary>
/// The profile jobs of the profile manager, each run from the form over a fresh stand-in install.
/// Mono lower-cases registry key names, so a profile read back from the registry has a lower-case name.
/// </summary>
public class ProfileJobTests
{
    public ProfileJobTests()
    {
        // xUnit builds a new instance for each fact, so every fact starts from a reset install
        // with no created profile and an empty desktop.
        LauncherRun.Reset();
    }

    /// <summary>
    /// Opens the named .lnk on the desktop so that its saved target, arguments and icon can be
    /// compared.
    /// </summary>
    static IWshShortcut Shortcut(string name)
    {
        return (IWshShortcut)new WshShellClass().CreateShortcut(Path.Combine(LauncherRun.Desktop, name));
    }

    [Fact]
    public void CreateClonesTheProfileUnderTheProposedNamesAndLinksIt()
    {
        // Within one session the second create from "architecture" must get the suffix _1, because
        // the first proposed name is taken by then; "--" ends the driver steps and gives the
        // launcher no arguments of its own.
        string output = LauncherRun.Launcher("cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile",
            "cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile", "--");
        // A profile started a second session is proposed after the ones the registry gives back.
        string next = LauncherRun.Launcher("cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile", "--");

        // The newline pins the whole proposed name, so a proposal with a suffix cannot satisfy
        // this assertion.
        Assert.Contains("DIALOG Create new profile: SYBETO\n", output);
        Assert.Contains("MSG Profile Manager: The profile \"SYBETO\" has been created.", output);
        Assert.Contains("DIALOG Create new profile: SYBETO_1\n", output);
        Assert.Contains("DIALOG Create new profile: SYBETO_2\n", next);
        // The registry is read under the lower-case key; MenuFile must point into the new
        // profile's own folder, while EnterpriseMenuFile keeps the menu under Support.
        Assert.EndsWith(@"sybeto\WSLC.cui", LauncherRun.RegistryValue("sybeto", "general configuration", "MenuFile"));
        Assert.EndsWith(@"Support\acad.cui", LauncherRun.RegistryValue("sybeto", "general configuration", "EnterpriseMenuFile"));
        IWshShortcut shortcut = Shortcut("SYBETO (AutoCAD 2021).lnk");
        // The shortcut starts the driver with "sk:1", the key of the startup entry written below,
        // which ties the shortcut to that saved version and profile.
        Assert.Equal(Path.Combine(LauncherRun.Dir, "LauncherDriver.exe"), shortcut.TargetPath);
        Assert.Equal("sk:1", shortcut.Arguments);
        Assert.EndsWith("WSLC.ico", shortcut.IconLocation);
        Assert.Contains("StartupKey=\"1\" XCadVersionName=\"AutoCAD 2021\" XCadProfileName=\"SYBETO\"",
            System.IO.File.ReadAllText(Path.Combine(LauncherRun.UserDir, "StartupInfo.xml")));
    }

    [Fact]
    public void CreateWithAnEmptyNameNamesTheFallbackProfileInItsMessage()
    {
        // "name:" with nothing after it submits an empty name, and the created profile is then
        // named after the selected one with the suffix _1.
        string output = LauncherRun.Launcher("cell:dgv_Profiles:architecture", "name:", "click:btn_CreateNewProfile", "--");

        Assert.Contains("MSG Profile Manager: The profile \"architecture_1\" has been created.", output);
    }

    [Fact]
    public void RenameMovesKeyShortcutAndStartupEntryAndTheProfileStaysLinked()
    {
        // This session only creates the profile; the next one finds it as "sybeto", the lower-case
        // name Mono stores.
        LauncherRun.Launcher("cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile", "--");

        string output = LauncherRun.Launcher("cell:dgv_Profiles:sybeto", "name:Renamed", "click:btn_RenameProfile", "--");
        // A session with only "--" lists the profiles, which shows whether the renamed key still
        // counts as linked.
        string next = LauncherRun.Launcher("--");

        Assert.Contains("MSG Profile Manager: The profile \"sybeto\" has been renamed to \"Renamed\".", output);
        // The old key folder must be gone, not left beside a copy, and the new key's MenuFile path
        // follows the new lower-case name.
        Assert.False(Directory.Exists(Path.Combine(LauncherRun.ProfilesKey, "sybeto")));
        Assert.Contains(@"\renamed\WSLC.cui", LauncherRun.RegistryValue("renamed", "general configuration", "MenuFile"));
        Assert.Equal("sk:1", Shortcut("Renamed (AutoCAD 2021).lnk").Arguments);
        Assert.Contains("XCadProfileName=\"Renamed\"", System.IO.File.ReadAllText(Path.Combine(LauncherRun.UserDir, "StartupInfo.xml")));
        Assert.Contains("PROFILE renamed [SYBETO]", next);
    }

    [Fact]
    public void DeleteRemovesKeyShortcutStartupEntryAndFolder()
    {
        LauncherRun.Launcher("cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile", "--");

        string output = LauncherRun.Launcher("cell:dgv_Profiles:sybeto", "click:btn_DeleteProfile", "--");

        Assert.Contains("MSG Profile Manager: The profile \"sybeto\" has been deleted.", output);
        Assert.False(Directory.Exists(Path.Combine(LauncherRun.ProfilesKey, "sybeto")));
        // After Reset the desktop holds only the shortcut the create made, so an empty desktop
        // shows it was deleted.
        Assert.Empty(Directory.GetFiles(LauncherRun.Desktop));
        Assert.DoesNotContain("StartupKey", System.IO.File.ReadAllText(Path.Combine(LauncherRun.UserDir, "StartupInfo.xml")));
        // The create adds a profile folder under the user root's support tree; after Reset there
        // is no other, so no folder may remain.
        Assert.Empty(Directory.GetDirectories(Path.Combine(LauncherRun.UserDir, "Support", "r24.0", "acad-4101_409")));
    }

    [Fact]
    public void DeleteBeforeTheLastRowEndsWithItsMessage()
    {
        // The grid then moves its current row onto the last row, whose profile is already gone.
        string output = LauncherRun.Launcher("cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile",
            "cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile", "cell:dgv_Profiles:sybeto", "click:btn_DeleteProfile", "--");

        // Two profiles exist before the delete, and the message must still name the deleted
        // profile even though the grid then lands on a row whose profile is gone.
        Assert.Contains("MSG Profile Manager: The profile \"SYBETO\" has been deleted.", output);
    }

    [Fact]
    public void StartWithCurrentProfileStartsTheCadProgramWithIt()
    {
        // The test CAD program writes its arguments to acad.log; deleting the file first keeps a
        // log from an earlier fact from satisfying CadLog.
        string log = Path.Combine(LauncherRun.Dir, "acad.log");
        System.IO.File.Delete(log);

        string output = LauncherRun.Launcher("cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile",
            "cell:dgv_Profiles:sybeto", "click:btn_StartWithCurrentProfile", "--");

        Assert.Contains("MSG Profile Manager: Start the CAD program with the profile \"SYBETO\"?", output);
        // The CAD program gets "/p" with the name as it was created, not the lower-case key name
        // the grid selects.
        Assert.Equal(new[] { "/p SYBETO" }, LauncherRun.CadLog(log));
    }

    [Fact]
    public void ValidationNamesTheMissingMenuFile()
    {
        // With the menu file moved away the validation must fail and name the missing path;
        // finally moves it back, because Reset does not recreate Support.
        string menu = Path.Combine(LauncherRun.Dir, "Support", "acad.cui");
        System.IO.File.Move(menu, menu + ".away");
        try
        {
            string output = LauncherRun.Launcher("cell:dgv_Profiles:architecture", "click:cntxMnuItem_ValidationOfProfile", "--");

            Assert.Contains("MSG Profile Manager: The menu file of the profile does not exist. " +
                Path.Combine(LauncherRun.Dir, "Support") + @"\acad.cui", output);
        }
        finally
        {
            System.IO.File.Move(menu + ".away", menu);
        }
    }

    [Fact]
    public void UpdateStartupInfoRecreatesTheShortcut()
    {
        LauncherRun.Launcher("cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile", "--");
        // Deleting the shortcut shows that the update job makes a new one rather than leaving an
        // old one in place.
        System.IO.File.Delete(Path.Combine(LauncherRun.Desktop, "SYBETO (AutoCAD 2021).lnk"));

        LauncherRun.Launcher("cell:dgv_Profiles:sybeto", "click:btn_UpdateStartupInfo", "--");

        // The new shortcut takes the lower-case name the profile was selected under.
        Assert.Equal("sk:1", Shortcut("sybeto (AutoCAD 2021).lnk").Arguments);
    }
}
