/*
 * Runs the launcher end to end through LauncherRun and checks three things: its printed output,
 * the menu file it writes for the new profile, and registry values. The constructor resets the
 * shared test folder, so each test starts from a freshly registered install. Steps puts the fixed
 * CreateAndWeld sequence in front of a test's own steps and closes the list with "--". Tests that
 * change a file of the shared folder write its text back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The workspace jobs, the update check, help and apply/cancel of the profile manager, each run
/// from the form over a fresh stand-in install. A new SYBETO profile holds the SYBETO template workspace
/// and lists the stand-in's own workspaces (2D Drafting, Classic) as enterprise workspaces; welding one
/// gives the profile a second workspace.
/// </summary>
public class WorkspaceAndSettingsJobTests
{
    /// <summary>
    /// Each step works on the form state left by the one before. The profile created by the click
    /// is selected in the next step, and an enterprise workspace is picked before the weld click. A
    /// step's text after the second colon is the cell text to select.
    /// </summary>
    static readonly string[] CreateAndWeld = { "cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile",
        "cell:dgv_Profiles:sybeto", "cell:dgv_EnterpriseWorkspaces:2D Drafting", "click:btn_WeldWithLandcadWorkspace" };

    /// <summary>
    /// xUnit makes a new instance for every test, so Reset runs before each one. Parallel runs are
    /// off for the assembly, so no other test touches the folder in the meantime.
    /// </summary>
    public WorkspaceAndSettingsJobTests()
    {
        LauncherRun.Reset();
    }

    /// <summary>
    /// The folder uses an underscore where the registry key name has a colon. Reading throws if the
    /// profile was never created.
    /// </summary>
    static string MenuFile()
    {
        return File.ReadAllText(Path.Combine(LauncherRun.UserDir, "Support", "r24.0", "acad-4101_409", "sybeto", "WSLC.cui"));
    }

    /// <summary>
    /// Copies CreateAndWeld so the shared array is never changed, then appends the test's steps.
    /// With no arguments the result is the weld sequence followed by "--".
    /// </summary>
    static string[] Steps(params string[] steps)
    {
        List<string> all = new List<string>(CreateAndWeld);
        all.AddRange(steps);
        all.Add("--");
        return all.ToArray();
    }

    [Fact]
    public void WeldCopiesTheEnterpriseWorkspaceIntoTheMenuFile()
    {
        string output = LauncherRun.Launcher(Steps());

        Assert.Contains("MSG Profile Manager: The workspace \"2D Drafting_SYBETO\" has been created.", output);
        // The workspaces of the profile are printed one per line, the welded one before the
        // template one.
        Assert.Contains("WORKSPACE 2D Drafting_SYBETO\nWORKSPACE SYBETO\n", output);
        string menu = MenuFile();
        Assert.Contains(">2D Drafting_SYBETO</Name>", menu);
        Assert.Contains(">Drawing and annotation in 2D(SYBETO)</Description>", menu);
        Assert.Contains(">SYBETO template workspace</Description>", menu);
    }

    [Fact]
    public void WeldKeepsTheQuickAccessToolbarAndRibbonOfTheEnterpriseWorkspace()
    {
        // The template workspace it is welded with has neither root.
        string enterprise = Path.Combine(LauncherRun.Dir, "Support", "acad.cui");
        // The installed menu file is kept so the finally block can restore it; later tests read
        // the same file.
        string installed = File.ReadAllText(enterprise);
        try
        {
            // its toolbars: the quick access toolbar after another
            string toolbars = new Regex("<WSToolbarRoot />").Replace(installed, "", 1);
            File.WriteAllText(enterprise, toolbars.Replace("<Workspace UID=\"WSU_0001\">", "<Workspace UID=\"WSU_0001\">" +
                "<WSQuickAccessToolbarRoot><WSQuickAccessToolbarReference MenuGroup=\"ACAD\" ToolbarId=\"QAT_0001\" /></WSQuickAccessToolbarRoot>" +
                "<WSRibbonRoot><WSRibbonTabSourceReference MenuGroup=\"ACAD\" TabId=\"RBN_0001\" Show=\"true\" IsActive=\"true\" /></WSRibbonRoot>" +
                "<WSToolbarRoot><WSToolbar MenuGroup=\"ACAD\" pUID=\"TB_0001\" /><WSToolbar MenuGroup=\"ACAD\" pUID=\"ID_QATWSU_0001\" /></WSToolbarRoot>"));

            LauncherRun.Launcher(Steps());

            string menu = MenuFile();
            Assert.Contains("<WSQuickAccessToolbarReference MenuGroup=\"ACAD\" ToolbarId=\"QAT_0001\"", menu);
            Assert.Contains("<WSRibbonTabSourceReference MenuGroup=\"ACAD\" TabId=\"RBN_0001\"", menu);
            // the quick access toolbar is moved to the front, once
            Assert.Single(Regex.Matches(menu, "pUID=\"ID_QATWSU_0001\""));
            // Text order is the order of the toolbar list, so the quick access entry has to come
            // before TB_0001.
            Assert.True(menu.IndexOf("pUID=\"ID_QATWSU_0001\"") < menu.IndexOf("pUID=\"TB_0001\""));
        }
        finally
        {
            File.WriteAllText(enterprise, installed);
        }
    }

    [Fact]
    public void EachWeldedWorkspaceHasUidsOfItsOwn()
    {
        // A second weld, with Classic, follows the first, so the menu file holds two welded copies
        // besides the template.
        LauncherRun.Launcher(Steps("cell:dgv_EnterpriseWorkspaces:Classic", "click:btn_WeldWithLandcadWorkspace"));

        // The space before UID keeps pUID attributes from matching. Equality with the distinct
        // sequence means no value repeats.
        string[] uids = Regex.Matches(MenuFile(), " UID=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(uids.Distinct(), uids);
    }

    [Fact]
    public void SetAsCurrentWritesWsCurrent()
    {
        string output = LauncherRun.Launcher(Steps("cell:dgv_Workspaces:2D Drafting_SYBETO", "click:btn_SetWorkspaceAsCurrent"));

        Assert.Contains("The workspace \"2D Drafting_SYBETO\" is now the current workspace of the profile.", output);
        // RegistryValue reads WSCURRENT from values.xml in the folder of the profile's general
        // key.
        Assert.Equal("2D Drafting_SYBETO", LauncherRun.RegistryValue("sybeto", "general", "WSCURRENT"));
    }

    [Fact]
    public void DeleteTakesTheWorkspaceOutOfTheMenuFile()
    {
        string output = LauncherRun.Launcher(Steps("cell:dgv_Workspaces:2D Drafting_SYBETO", "click:btn_DeleteWorkspace"));

        Assert.Contains("MSG Profile Manager: The workspace \"2D Drafting_SYBETO\" has been deleted.", output);
        // The welded name must be gone entirely while the template workspace stays.
        Assert.DoesNotContain("2D Drafting_SYBETO", MenuFile());
        Assert.Contains(">SYBETO</Name>", MenuFile());
    }

    [Fact]
    public void AVersionWithoutProfilesLeavesTheWorkspaceActionsOff()
    {
        // A second product of the release, installed beside the first, whose profiles key is still empty.
        string version = Path.GetDirectoryName(LauncherRun.ProfilesKey);
        // A sibling product key is built next to the tested one. It copies the version key's
        // values with only the product name changed and gets an empty profiles folder.
        string other = Path.Combine(Path.GetDirectoryName(version), "acad-4102:409");
        Directory.CreateDirectory(Path.Combine(other, "profiles"));
        File.WriteAllText(Path.Combine(other, "values.xml"),
            File.ReadAllText(Path.Combine(version, "values.xml")).Replace("AutoCAD 2021", "AutoCAD Map 3D 2021"));

        // Selecting that version leaves no profile to act on, so the driver must report the delete
        // button as disabled.
        string output = LauncherRun.Launcher(Steps("cell:dgv_Versions:AutoCAD Map 3D 2021", "cell:dgv_Workspaces:2D Drafting_SYBETO",
            "click:btn_DeleteWorkspace"));

        Assert.Contains("DISABLED btn_DeleteWorkspace", output);
    }

    [Fact]
    public void UpdateCheckRunsAtStartOnlyWhenItsTimeHasCome()
    {
        string log = Path.Combine(LauncherRun.Dir, "WS_Updater.log");
        File.Delete(log);
        // Times are written in the sortable "s" format. weekAgo is seven days and one minute back,
        // so a weekly check is due; yesterday is within the week.
        string weekAgo = DateTime.Now.AddDays(-7).AddMinutes(-1).ToString("s");
        string yesterday = DateTime.Now.AddDays(-1).ToString("s");

        // Three runs share one log. Weekly after a day and monthly after a week are not due, so no
        // log appears. Weekly after a week and a minute is due, and the updater writes one line.
        LauncherRun.Launcher("setting:CheckingUpdates=Weekly", "setting:LastUpdateChecking=" + yesterday, "--");
        Assert.False(File.Exists(log));
        LauncherRun.Launcher("setting:CheckingUpdates=Monthly", "setting:LastUpdateChecking=" + weekAgo, "--");
        Assert.False(File.Exists(log));
        LauncherRun.Launcher("setting:CheckingUpdates=Weekly", "setting:LastUpdateChecking=" + weekAgo, "--");
        Assert.Single(File.ReadAllLines(log));
    }

    [Fact]
    public void UpdaterExitCodeOneAtStartEndsTheLauncher()
    {
        // The variable sets the updater's exit code to 1. With CheckingUpdates at Now the updater
        // runs at start and the form never shows up in the output.
        string output = LauncherRun.Launcher(new Dictionary<string, string> { { "WS_UPDATER_EXITCODE", "1" } },
            "setting:CheckingUpdates=Now", "--");

        Assert.DoesNotContain("ProfileManagementForm", output);
    }

    [Fact]
    public void ResetSettingsBringsBackTheDefaultsSoTheNextStartChecksForUpdates()
    {
        string log = Path.Combine(LauncherRun.Dir, "WS_Updater.log");
        File.Delete(log);

        // A check just now with a monthly interval is not due, so the first run writes no log.
        // Resetting settings during that run makes the next plain start check, which gives one log
        // line.
        LauncherRun.Launcher("setting:CheckingUpdates=Monthly", "setting:LastUpdateChecking=" + DateTime.Now.ToString("s"),
            "click:mnuItem_ResetSettings", "--");
        Assert.False(File.Exists(log));
        LauncherRun.Launcher("--");
        Assert.Single(File.ReadAllLines(log));
    }

    [Fact]
    public void CheckForUpdatesNowRunsTheUpdaterAndExitEndsTheLauncher()
    {
        string log = Path.Combine(LauncherRun.Dir, "WS_Updater.log");
        File.Delete(log);

        // Checking from the menu runs the updater whatever the last check time. The Exit click
        // then ends the run with no WORKSPACE line printed.
        string output = LauncherRun.Launcher("setting:CheckingUpdates=Monthly", "setting:LastUpdateChecking=" + DateTime.Now.ToString("s"),
            "click:mnuItem_CheckUpdateNow", "click:btn_Exit", "--");

        Assert.Single(File.ReadAllLines(log));
        Assert.DoesNotContain("WORKSPACE", output);
    }

    [Fact]
    public void CancelRestoresTheViewAndApplyUnlinksTheProfile()
    {
        // First run: create the profile, clear its view flag, then cancel. The printed profile
        // line shows the view unchanged.
        string output = LauncherRun.Launcher("cell:dgv_Profiles:architecture", "click:btn_CreateNewProfile",
            "cell:dgv_Profiles:sybeto", "view:ViewIsLandcadProfile=False", "click:btn_Cancel", "--");
        Assert.Contains("PROFILE SYBETO [SYBETO] [view SYBETO]", output);

        // Second run, on the saved profile: Apply with the flag cleared. It prints the plain
        // profile, points MenuFile back at the enterprise menu file, and leaves the desktop
        // without a shortcut.
        output = LauncherRun.Launcher("cell:dgv_Profiles:sybeto", "view:ViewIsLandcadProfile=False", "click:btn_Apply", "--");

        Assert.Contains("PROFILE sybeto\n", output);
        Assert.EndsWith(@"Support\acad.cui", LauncherRun.RegistryValue("sybeto", "general configuration", "MenuFile"));
        Assert.Empty(Directory.GetFiles(LauncherRun.Desktop));
    }

    [Fact]
    public void HelpShowsTheConfiguredFileAndKeywordAlsoWithoutACadVersion()
    {
        // No CAD version: no profile is current, which once made every message of the form fail.
        Directory.Delete(LauncherRun.ProfilesKey, true);
        // Deleting the profiles key and then its version key leaves no CAD version registered.
        Directory.Delete(Path.GetDirectoryName(LauncherRun.ProfilesKey), true);

        // Help is sent to echo, so the file and keyword it receives are printed where the
        // assertion finds them.
        string output = LauncherRun.Launcher(new Dictionary<string, string> { { "MONO_HELP_VIEWER", "/bin/echo" } },
            "click:mnuItem_Help", "click:mnuItem_About", "--");

        Assert.DoesNotContain("VERSION", output);
        Assert.Contains("WSLC.chm::/index.htm\n", output);
        Assert.Contains("FORM StartupManager__AboutBox", output);
    }
}
