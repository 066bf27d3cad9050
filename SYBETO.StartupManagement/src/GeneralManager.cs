/*
 * Drives the startup launcher. A splash form runs the message loop, and when it asks for the
 * command line to be handled, the first argument either launches a CAD executable with a profile
 * named by a startup key or opens the profile-management form. That form reports user actions as
 * XMessageEA messages, which are dispatched here to create, rename, delete or launch profiles and
 * to edit workspaces; each action ends in a message box whose texts come from PhiloMsg. The
 * update-check frequency and last check date are loaded from and stored to Settings1, and an
 * external updater runs when a check is due. Configuration and settings exceptions logged through
 * LogManager come back to a handler here that repairs the per-user config or reports the problem.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Configuration;
using System.Text.RegularExpressions;
using SYBETO.ProfileManagement.PersistentUnits;
using SYBETO.ProfileManagement.Common;
using SYBETO.StartupManagement.Controls;
using System.Runtime.InteropServices;



namespace SYBETO.StartupManagement
{
    /// <summary>
    /// Keeps the manager form, the current selection and the update fields in instance fields, so
    /// the splash handler, the form messages and the settings calls must all go through the same
    /// instance.
    /// </summary>
    public class GeneralManager : IGeneralManager, ISettingsManager
    {
        //##ModelId=4B26BC780186
        LandcadSettings lcSettings;

        //##ModelId=4B26BE5D01DE
        PhiloMsg philoMsg;

        //##ModelId=4B26BE9201B9
        string[] startupArgs;

        //##ModelId=4B26BE97021D
        XCadVersionContainer versionContainer;

        //##ModelId=4B26BF1E0186
        EventFrequencies checkingUpdates;

        //##ModelId=4B26BF3F00B0
        DateTime lastCheckingUpdate;

        /// <summary>
        /// Current workspace, profile and version, copied from the manager form by UpdateCurrentWPV
        /// before each form message is dispatched; the handlers mostly act on these copies.
        /// </summary>
        XCadWorkspace currentWorkspace;
        XCadProfile currentProfile;
        XCadVersion currentVersion;
        SYBETO.StartupManagement.Controls.IStartupControl startupCtrl;
        /// <summary>
        /// Created on the first StartProfileManager call and reused afterwards; ResetSettings and
        /// several handlers dereference it, so they need the form to exist.
        /// </summary>
        ProfileManagementForm profileMngFrm;
        /// <summary>
        /// Splash display time in milliseconds, set by the RunApplication action: 1 when the first
        /// argument starts with "sk:", otherwise 1000.
        /// </summary>
        int showtimeMs;


        /// <summary>
        /// Win32 call that brings the window with the given handle to the foreground.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern Boolean SetForegroundWindow(IntPtr hWnd);

        //##ModelId=4B26BE0A0290
        public GeneralManager()
        {
            // Settings singleton whose ProfileName, WorkspaceNameAdd and help fields feed the name
            // proposals and the help display.
            this.lcSettings = LandcadSettings.GetInstance();
            // The pool is cleared first, so any exception handlers registered before are dropped
            // and ProcException becomes the handler for both keys below.
            LogManager.DelegatesPool.Clear();
            ProcExceptionDelegate procExceptionDelegate = new ProcExceptionDelegate(this.ProcException);
            LogManager.DelegatesPool.Add("ConfigurationErrorsException", procExceptionDelegate);
            LogManager.DelegatesPool.Add("LandcadSettingsException", procExceptionDelegate);
            this.philoMsg = PhiloMsg.GetInstance();
            // Loads the update frequency and last check date from Settings1; a parse failure
            // leaves both fields at their defaults.
            this.ApplySettings();

        }

        //#region Properties

        //##ModelId=4B26BE7A0376
        public EventFrequencies CheckingUpdates
        {
            //##ModelId=4B26BE8D01AE
            set
            {
                checkingUpdates = value;
            }
            //##ModelId=4B26BE880290
            get
            {
                return checkingUpdates;
            }
        }

        //##ModelId=4B26BF40007D
        public DateTime LastCheckingUpdate
        {
            //##ModelId=4B26BF6202B9
            set
            {
                lastCheckingUpdate = value;
            }
            //##ModelId=4B26BF6202A8
            get
            {
                return lastCheckingUpdate;
            }
        }

        //##ModelId=4B2A87E801F4
        public XCadVersionContainer VersionContainer
        {
            //##ModelId=4B2A8A0C00EB
            set
            {
                versionContainer = value;
            }
            //##ModelId=4B2A8A0B029F
            get
            {
                return versionContainer;
            }
        }

        //#endregion Properties

        //#region Private & Protected

        //##ModelId=4B26BEBE02A8
        private void StartupCtrl__AddEventHandlers()
        {
            // Nothing to wire while no splash exists.
            if (startupCtrl == null) return;

            // The splash raises analyzeStartupArgs when it is ready for the command line; the
            // handler shows it for showtimeMs and then routes the arguments.
            startupCtrl.analyzeStartupArgs +=
                new SYBETO.StartupManagement.Controls.StartupControlDelegate(startupCtrl_analyzeStartupArgs);
        }

        //##ModelId=4B26C0A0039C
        void startupCtrl_analyzeStartupArgs(object sender, EventArgs e)
        {
            (startupCtrl as ISplashForm).ShowWithTimer(showtimeMs);

            // No arguments opens the profile manager directly; otherwise only the first argument
            // is examined.
            if (startupArgs.Length == 0)
            {
                this.StartProfileManager();
                return;
            }

            this.AnalyzeStartupArg();
        }

        //##ModelId=4B26C0F403D0
        void profileMngFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the manager form ends the whole application, including the splash message
            // loop started by Application.Run.
            Application.Exit();
        }

        //##ModelId=4B26BEE503B9
        private void AnalyzeStartupArg()
        {
            // Arguments after the first are ignored. An argument with a colon is read as
            // name:value, e.g. "sk:abc"; any other argument just opens the manager.
            string arg = startupArgs[0];

            if (arg.Contains(":"))
                this.AnalyzeArgWithValue(arg);
            else
                this.AnalyzeArgWithoutValue(arg);
        }

        //##ModelId=4B26BEFB028F
        private void AnalyzeArgWithValue(string arg)
        {
            string argName = string.Empty;
            string argValue = string.Empty;

            SplitArg(arg, out argName, out argValue);

            // Only the name "sk" is known; for "sk:abc" the key "abc" is looked up. Any other name
            // leads to the invalid-argument question.
            switch (argName)
            {
                case "sk":
                    this.PerformXCadStartAction(argValue);
                    break;
                default:
                    this.OnXMessage(this, new XMessageEA(XMessageKeys.InvalidArgs));
                    break;
            }
        }

        //##ModelId=4B26BF0E0399
        private void AnalyzeArgWithoutValue(string arg)
        {
            // The argument itself is not inspected, so any colon-free argument behaves like no
            // argument at all.
            this.StartProfileManager();
        }

        //##ModelId=4B26C10F00E4
        private void PerformXCadStartAction(string startupKey)
        {
            // The key is resolved through StartupInfoSettings to a version name and a profile
            // name; the version is then matched by exact name among the loaded versions.
            StartupInfoEntryType entry = StartupInfoSettings.GetInstance().GetEntry(startupKey);
            // If the key resolves but no version matches, or the executable is missing, the user is
            // asked as for invalid arguments.
            if (entry != null)
            {
                //##ModelId=4B87DB1800B1
                foreach (XCadVersion version in this.versionContainer.Versions)
                {
                    if (version.Name == entry.XCadVersionName)
                    {
                        // break leaves the loop, so an empty or missing executable for the first
                        // version with that name ends in the invalid-argument message below.
                        if (version.ExecutablePath == string.Empty || !File.Exists(version.ExecutablePath)) break;

                        // Exit closes the open forms and returns, so the lines below still run and
                        // the CAD program starts while the launcher shuts down.
                        Application.Exit();
                        // Names with a space are quoted so they reach the CAD program as one
                        // argument: profile My Profile gives ' /p "My Profile"'. Here only the /p
                        // switch is passed, without the version's ProcessStartArguments.
                        string startupProfileName = entry.XCadProfileName.Contains(" ") ?
                            "\"" + entry.XCadProfileName + "\"" : entry.XCadProfileName;
                        Process.Start(version.ExecutablePath, " /p " + startupProfileName);
                        ;
                        return;
                    }
                }
            }
            // No entry, no version of that name, or no CAD program.
            this.OnXMessage(this, new XMessageEA(XMessageKeys.InvalidArgs));
        }

        //##ModelId=4B27225C0271
        private void SplitArg(string arg, out string argName, out string argValue)
        {
            // Both outputs start empty so they are defined even when the argument has no colon.
            argName = string.Empty;
            argValue = string.Empty;

            // Splits on every colon but keeps only the first two parts: "sk:a:b" gives name "sk"
            // and value "a", and "sk:" gives name "sk" with an empty value.
            string[] tmp = arg.Split(":".ToCharArray());
            //##ModelId=4B8E4CF800E8
            if (tmp.Length < 2) return;

            argName = tmp[0];
            argValue = tmp[1];
        }

        //##ModelId=4B27445E0232
        private void RunMainForm()
        {
            startupCtrl = new SplashForm();
            this.StartupCtrl__AddEventHandlers();
            Application.Run(startupCtrl as Form);
        }

        //##ModelId=4B2745AD035C
        private void StartProfileManager_old()
        {
            // Builds a new manager form on every call, with the same wiring as
            // StartProfileManager, and logs any failure through LogManager.
            profileMngFrm = new ProfileManagementForm();
            try
            {
                profileMngFrm.FormClosed += new FormClosedEventHandler(this.profileMngFrm_FormClosed);
                profileMngFrm.vccMessage += this.profileMngFrm_vccMessage;
                profileMngFrm.VersionContainer = versionContainer;
                profileMngFrm.Gm = this;
                profileMngFrm.Show();
            }
            catch (Exception ex)
            {
                LogManager.ProcException(ex);
            }
        }

        //##ModelId=4B27461A0091
        private void StartProfileManager()
        {
            try
            {
                // The form is created and wired once; later calls, such as after a Yes to the
                // invalid-argument question, only show it again.
                if (profileMngFrm == null)
                {
                    profileMngFrm = new ProfileManagementForm();
                    profileMngFrm.FormClosed += new FormClosedEventHandler(this.profileMngFrm_FormClosed);
                    profileMngFrm.vccMessage += this.profileMngFrm_vccMessage;
                    profileMngFrm.VersionContainer = versionContainer;
                    profileMngFrm.Gm = this;
                }

                // Show is modeless and returns at once; the form runs in the message loop already
                // started for the splash.
                profileMngFrm.Show();
            }
            catch (Exception ex)
            {
                // Failures while creating or showing the form go to LogManager instead of reaching
                // the splash event.
                LogManager.ProcException(ex);
            }
        }

        //##ModelId=4B3808B70399
        private void UpdateCurrentWPV()
        {
            // This reads the form's current selection before each message is handled; with no
            // current profile (no CAD version found) there is no current version either.
            currentWorkspace = profileMngFrm.CurrentWorkspace;
            currentProfile = profileMngFrm.CurrentProfile;
            currentVersion = currentProfile == null ? null : currentProfile.XCadVersion;
        }

        //##ModelId=4B2BFC1C01F4
        void profileMngFrm_vccMessage(object sender, EventArgs e)
        {
            try
            {
                // Exit is requested first, but processing continues; the exit key has no case in
                // the switch below, so nothing more happens for it.
                XMessageEA msg = e as XMessageEA;
                if (msg.MsgKey == XMessageKeys.XCadProfileManagementExit)
                {
                    Application.Exit();
                };

                // Refreshing the selection before the switch lets every handler act on what the
                // form shows at the moment of the message.
                this.UpdateCurrentWPV();

                if (e is XMessageEA)
                {
                    switch ((e as XMessageEA).MsgKey)
                    {
                        // Apply copies values from the view into the version model; Cancel reloads
                        // the view from the model, discarding the edits.
                        case XMessageKeys.XCadSettingsControlApply:
                            versionContainer.FromViewToModel();
                            break;
                        case XMessageKeys.XCadSettingsControlCancel:
                            versionContainer.FromModelToView();
                            break;
                        case XMessageKeys.XCadProfileCreateNew:
                            OnCreateNewProfile(sender, e);
                            break;
                        case XMessageKeys.XCadProfileDeleteCurrent:
                            OnDeleteCurrentProfile(sender, e);
                            break;
                        case XMessageKeys.XCadProfileStartWithCurrentProfile:
                            OnStartWithCurrentProfile(sender, e);
                            break;
                        case XMessageKeys.XCadProfileRename:
                            OnRenameProfile(sender, e);
                            break;
                        case XMessageKeys.XCadWorkspaceDeleteCurrent:
                            OnDeleteCurrentWorkspace(sender, e);
                            break;
                        case XMessageKeys.XCadWorkspaceSetAsCurrent:
                            OnSetWorkspaceAsCurrent(sender, e);
                            break;
                        case XMessageKeys.XCadWorkspaceWeldWithLandcadCurrent:
                            OnWeldWithLandcadWorkspace(sender, e);
                            break;

                        case XMessageKeys.HelpInfoCalling:
                            OnDisplayHelpInfo(sender, e);
                            break;
                        case XMessageKeys.AboutInfoCalling:
                            (new StartupManager__AboutBox()).ShowDialog();
                            break;

                        case XMessageKeys.CheckingUpdateCalling:
                            OnCheckingUpdate(sender, e);
                            break;

                        case XMessageKeys.XCadProfileUpdateStartupInfo:
                            OnUpdateStartupInfo(sender, e);
                            break;

                        case XMessageKeys.XCadProfileCheckValidation:
                            OnDisplayValidationOfProfile(sender, e);
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from a handler is logged here, so the form's event never sees it.
                LogManager.ProcException(ex);
            }
        }


        //##ModelId=4B38081A0109
        private string GenerateProposalNameForXCadProfile(XCadVersion version)
        {
            // Proposes a profile name from the configured ProfileName: the bare name if unused,
            // the name with _1 if only the bare name exists, otherwise a search that starts at the
            // suffix equal to the number of suffixed names.
            string proposalName = string.Empty;
            XCadProfile profileSample = version.GetProfile__ByName(lcSettings.ProfileName, false);
            // The name is inserted into the pattern as is; the suffix accepts only the digits 1 to
            // 9, so a name such as P_10 is not counted, while P_ with no digits is.
            IList<XCadProfile> profiles = version.GetProfiles__ByPatternOfName("^" + lcSettings.ProfileName + "_[1-9]*$", false);
            if (profileSample == null)
                //##ModelId=4B8E4CF80290
            { proposalName = lcSettings.ProfileName; }
            else
                //##ModelId=4B8E4CF900A5
                if (profileSample != null && profiles.Count == 0)
                //##ModelId=4B8E4CF9017C
                { proposalName = lcSettings.ProfileName + "_1"; }
                else
                    //##ModelId=4B8E4CF901A9
                    if (profileSample != null && profiles.Count > 0)
                //##ModelId=4B8E4CF9023A
                {
                    // Example with ProfileName P and profiles P, P_1 and P_2: the count is 2, so
                    // P_2 is tried; it exists, so the loop tries P_1, P_2 and P_3 and returns P_3,
                    // the first free one.
                    proposalName = lcSettings.ProfileName + "_" + profiles.Count.ToString();

                    bool exists = true;
                    //##ModelId=4B8E4CFA0099
                    int index = 0;
                    // The loop ends at the first unused name; as the example shows, it can revisit
                    // suffixes below the starting count.
                    while (exists)
                    {
                        // As the lookups above, letter case is ignored (Mono lower-cases the key names).
                        XCadProfile profile = version.GetProfile__ByName(proposalName, false);
                        if (profile == null)
                        //##ModelId=4B8E4CFA01C7
                        { exists = false; }
                        else
                            //##ModelId=4B8E4CFB007E
                            proposalName = lcSettings.ProfileName + "_" + (++index).ToString();
                    }
                }

            return proposalName;
        }

        //##ModelId=4B3808640271
        private string GenerateProposalNameForXCadWorkspace(XCadProfile profile, string prefix)
        {
            string proposalName = string.Empty;
            // Same scheme as the profile proposal, but the base is the prefix joined with
            // WorkspaceNameAdd and the lookups go through the profile's workspace search.
            XCadWorkspace workspaceSample = profile.FindWorkspace__ByName(prefix + lcSettings.WorkspaceNameAdd);
            IList<XCadWorkspace> workspaces = profile.FindWorkspaces__ByPatternOfName("^" + prefix + lcSettings.WorkspaceNameAdd + "_[1-9]*$");
            if (workspaceSample == null)
                //##ModelId=4B8E4CFB0241
            { proposalName = prefix + lcSettings.WorkspaceNameAdd; }
            else
                //##ModelId=4B8E4CFB02B1
                if (workspaceSample != null && workspaces.Count == 0)
                //##ModelId=4B8E4CFB033C
                { proposalName = prefix + lcSettings.WorkspaceNameAdd + "_1"; }
                else
                    //##ModelId=4B8E4CFC0054
                    if (workspaceSample != null && workspaces.Count > 0)
                //##ModelId=4B8E4CFC00F9
                {
                    // Example with prefix W and WorkspaceNameAdd A: if WA and WA_1 exist, the
                    // count is 1 and WA_1 is tried first, then WA_1 again, then WA_2, which is
                    // returned if free.
                    proposalName = prefix + lcSettings.WorkspaceNameAdd + "_" + workspaces.Count.ToString();

                    bool exists = true;
                    int index = 0;
                    while (exists)
                    {
                        XCadWorkspace workspace = profile.FindWorkspace__ByName(proposalName);
                        if (workspace == null)
                        //##ModelId=4B8E4CFC01B0
                        { exists = false; }
                        else
                            //##ModelId=4B8E4CFC02E7
                            proposalName = prefix + lcSettings.WorkspaceNameAdd + "_" + (++index).ToString();
                    }
                }

            return proposalName;
        }

        //#endregion Private & Protected


        //#region Public methods

        //##ModelId=4B27253A0028
        public void PerformAction(object sender, EventArgs e)
        {
            // Arguments other than GmActionEA are ignored.
            if (e is GmActionEA)
            {
                switch ((e as GmActionEA).ActionKey)
                {
                    case GmActionEA.GmActionKeys.PerformPreparatoryActions:
                        // Empty Landcad settings throw here, before the update check; the updater
                        // run may then end the process with exit code 1.
                        ThrowLandcadSettingsExceptionIfNeeded();
                        PerformCheckingUpdateIfNeeded();
                        break;
                    case GmActionEA.GmActionKeys.RunApplication:
                        // RunApplication needs Args set; an empty array leads to the profile
                        // manager once the splash asks.
                        startupArgs = (e as GmActionEA).Args;
                        startupCtrl = new SplashForm();
                        this.StartupCtrl__AddEventHandlers();
                        // A startup-key launch keeps the splash for 1 ms so the CAD program starts
                        // almost at once; otherwise the splash stays for one second.
                        if (startupArgs.Length > 0 && startupArgs[0].StartsWith("sk:"))
                        {
                            showtimeMs = 1;
                        }
                        else
                        {
                            showtimeMs = 1000;
                        }
                        // Blocks until Application.Exit ends the loop, e.g. when the manager form
                        // closes or a CAD program is launched.
                        Application.Run(startupCtrl as Form);
                        break;
                }
            }
        }

        //##ModelId=4B2C12900271
        public void OnXMessage(object sender, EventArgs e)
        {
            // Messages from the launcher itself; XCadProfileManagementEnter is accepted with no
            // action, and keys without a case are ignored.
            if (e is XMessageEA)
            {
                switch ((e as XMessageEA).MsgKey)
                {
                    case XMessageKeys.XCadProfileManagementEnter:
                        break;
                    case XMessageKeys.InvalidArgs:
                        OnInvalidArgs(sender, e);
                        break;
                    case XMessageKeys.XCadProfileManagementExit:
                        Application.Exit();
                        break;
                }
            }
        }

        //#endregion Public methods


        public void InitMessageBoxParameters(out string msgText, out string msgCaption, string section, string key, object arg0, object arg1, object arg2)
        {
            // The caption key is the given key plus ".Caption" in the section; an empty result
            // falls back to DefaultCaption.
            msgCaption = philoMsg.GetString(section, key + ".Caption");
            msgCaption = msgCaption == string.Empty ? philoMsg.GetString(section, "DefaultCaption") : msgCaption;

            msgText = philoMsg.GetString(section, key + ".Text");
            // The stored text may hold the two characters backslash and n, which become line
            // breaks before formatting with up to three arguments: "Profile {0}\ncreated" with
            // arg0 "P_1" yields two lines.
            msgText = String.Format(msgText.Replace("\\n", "\n"), arg0, arg1, arg2);

            // A null caption is only turned into an empty string here, not into DefaultCaption.
            if (msgCaption == null) msgCaption = string.Empty;
            if (msgText == null) msgText = string.Empty;
        }

        //#region Execute Functions (XCadControlEA Messages)

        //##ModelId=4B2C4E0A0167
        private void OnCreateNewProfile(object sender, EventArgs e)
        {
            string msgCaption, msgText;

            // Without a current profile, i.e. when no CAD version was found, there is nothing to
            // clone.
            if (currentProfile == null)
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnProfileNotFound", null, null, null);
                MessageBox.Show(msgText, msgCaption);
                return;
            }

            // The dialog is prefilled with a proposed free name for the current version.
            CreateNewProfileDilaog dlg = new CreateNewProfileDilaog(CreateNewProfileDilaog.DialogMissions.CreateNewProfile);
            dlg.DestinationName = this.GenerateProposalNameForXCadProfile(currentVersion);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The name is checked again because the user may have replaced the proposal.
                if (currentVersion.GetProfile__ByName(dlg.DestinationName, false) != null)
                {
                    this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnProfileExists.MessageBox",
                        dlg.DestinationName, null, null);
                    MessageBox.Show(msgText, msgCaption);
                    return;
                }

                // An empty dialog name falls back to the current name with _1 appended; a null
                // clone ends the action silently.
                XCadProfile profileClone =
                    currentProfile.CloneProfile(dlg.DestinationName != string.Empty ? dlg.DestinationName : currentProfile.Name + "_1");
                if (profileClone == null) return;

                // The clone is appended, so its index is Profiles.Count - 1, which is selected
                // below; toolbar UIDs and the Landcad flag are set before FromModelToView pushes
                // them to the view.
                currentVersion.Profiles.Add(profileClone);
                profileClone.ToolbarUIDs = philoMsg.GetStrings("ToolbarUIDs", "UID");
                profileClone.IsLandcadProfile = true;
                profileClone.FromModelToView();

                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnNewProfileCreated.MessageBox", profileClone.Name,
                    null, null);
                MessageBox.Show(msgText, msgCaption);

                profileMngFrm.SetCurrentProfileIndex(currentVersion.Profiles.Count - 1);
            }
        }

        //##ModelId=4B2C4E130008
        private void OnDeleteCurrentProfile(object sender, EventArgs e)
        {
            string msgCaption, msgText;
            if (currentProfile == null)
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnProfileNotFound", null, null, null);
                MessageBox.Show(msgText, msgCaption);
                return;
            }

            // Name and count are saved first: success is judged by the list shrinking, and the
            // name is still needed for the messages after removal.
            string currentProfileName = currentProfile.Name;
            int profileCountBeforeRemove = currentVersion.Profiles.Count;
            this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnDeleteCurrentProfile.MessageBox",
                currentProfileName, null, null);
            // The profile leaves the list only when the user confirms and RemoveProfile reports
            // success, so Cancel also ends in the unsuccessful message.
            if (MessageBox.Show(msgText, msgCaption, MessageBoxButtons.OKCancel) == DialogResult.OK)
                if (currentProfile.RemoveProfile())
                    currentVersion.Profiles.Remove(currentProfile);
            if (profileCountBeforeRemove > currentVersion.Profiles.Count)
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes",
                    "OnDeleteCurrentProfile_ResultSuccess.MessageBox", currentProfileName, null, null);
                MessageBox.Show(msgText, msgCaption);
            }
            else
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes",
                    "OnDeleteCurrentProfile_ResultUnsuccess.MessageBox", currentProfileName, null, null);
                MessageBox.Show(msgText, msgCaption);
            }
        }

        //##ModelId=4B2C4E1600C0
        private void OnStartWithCurrentProfile(object sender, EventArgs e)
        {
            string msgCaption = string.Empty;
            string msgText = string.Empty;
            // OK is the default; only the branch for a found executable and profile asks Yes/No,
            // so only there can Yes launch the CAD program.
            MessageBoxButtons msgBtns = MessageBoxButtons.OK;

            if (profileMngFrm.CurrentProfile.XCadVersion.ExecutablePath == string.Empty)
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "XCadExecutableFileNotFound.MessageBox",
                    null, null, null);
            }
            else if (profileMngFrm.CurrentProfile == null)
            //##ModelId=4B32CA870167
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnProfileNotFound", null, null, null);
            }
            else
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes",
                "OnSatrtWithCurrentProfile.MessageBox", currentProfile.Name, null, null);
                msgBtns = MessageBoxButtons.YesNo;
            }

            // OK and No just close the message; Yes exits the launcher and starts the CAD program.
            switch (MessageBox.Show(msgText, msgCaption, msgBtns))
            {
                case DialogResult.Yes:
                    Application.Exit();
                    // Exit closes the manager form, so the profile is the one read before the message.
                    string startupProfileName = currentProfile.Name.Contains(" ") ?
                        "\"" + currentProfile.Name + "\"" : currentProfile.Name;
                    // The version's ProcessStartArguments come first, followed by the /p switch
                    // and the name, quoted when it holds a space.
                    Process.Start(currentProfile.XCadVersion.ExecutablePath,
                        currentProfile.XCadVersion.ProcessStartArguments + " /p " + startupProfileName);
                    break;
                case DialogResult.OK:
                    break;
                case DialogResult.No:
                    break;
            }
        }

        //##ModelId=4B2C4E1901D1
        private void OnRenameProfile(object sender, EventArgs e)
        {
            string msgCaption, msgText;
            CreateNewProfileDilaog dlg = new CreateNewProfileDilaog(CreateNewProfileDilaog.DialogMissions.RenameProfile);
            // The dialog starts with the current name; this handler reads the form's
            // CurrentProfile directly, not the currentProfile copy.
            dlg.DestinationName = profileMngFrm.CurrentProfile.Name;
            string currentProfileName = profileMngFrm.CurrentProfile.Name;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Names are compared in upper case, so a change of letter case only counts as no
                // change and the method returns silently.
                if (dlg.DestinationName.ToUpper() == currentProfileName.ToUpper()) return;

                if (currentVersion.GetProfile__ByName(dlg.DestinationName, false) != null)
                {
                    this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnProfileExists.MessageBox", dlg.DestinationName, null, null);
                    MessageBox.Show(msgText, msgCaption);
                    return;
                }

                // The view is refreshed only when RenameProfile reports success.
                if (profileMngFrm.CurrentProfile.RenameProfile(dlg.DestinationName))
                    profileMngFrm.CurrentProfile.FromModelToView();

                // Success is shown only when the name now equals the entered one exactly; a failed
                // rename shows no message.
                if (profileMngFrm.CurrentProfile.Name == dlg.DestinationName)
                {
                    this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnRenameCurrentProfile_ResultSuccess.MessageBox",
                        currentProfileName, dlg.DestinationName, null);
                    MessageBox.Show(msgText, msgCaption);
                }
            }
        }

        //##ModelId=4B2C4E1F00E5
        private void OnDeleteCurrentWorkspace(object sender, EventArgs e)
        {
            string msgCaption, msgText;
            if (currentWorkspace == null)
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "WorkspaceNotFound",
                    null, null, null);
                MessageBox.Show(msgText, msgCaption);
                return;
            }

            // As with profiles, name and count are saved first and success is judged by the count,
            // so Cancel shows the unsuccessful message.
            string currentWorkspaceName = currentWorkspace.Name;
            int workspaceCountBeforeRemove = currentProfile.Workspaces.Count;
            this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnDeleteCurrentWorkspace.MessageBox",
                currentWorkspaceName, null, null);
            if (MessageBox.Show(msgText, msgCaption, MessageBoxButtons.OKCancel) == DialogResult.OK)
                currentProfile.RemoveWorkspace(currentWorkspace.Name);
            if (workspaceCountBeforeRemove > currentProfile.Workspaces.Count)
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnDeleteCurrentWorkspace_ResultSuccess.MessageBox",
                    currentWorkspaceName, null, null);
            }
            else
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnDeleteCurrentWorkspace_ResultUnsuccess.MessageBox",
                    currentWorkspaceName, null, null);
            }
            // One message box serves both outcomes.
            MessageBox.Show(msgText, msgCaption);

        }

        //##ModelId=4B2C4E210118
        private void OnSetWorkspaceAsCurrent(object sender, EventArgs e)
        {
            string msgCaption, msgText;
            if (currentWorkspace == null)
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "WorkspaceNotFound", null, null, null);
            }
            else
            {
                // The workspace's position in the profile, found by name, becomes the profile's
                // current workspace index.
                int currentCaptionIndex = currentProfile.FindWorkspaceIndex__ByName(currentWorkspace.Name);
                currentProfile.WsCurrentIndex = currentCaptionIndex;
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnSetWorkspaceAsCurrent.MessageBox", currentWorkspace.Name, null, null);
            }
            // Shows either the not-found text or the confirmation for the chosen workspace.
            MessageBox.Show(msgText, msgCaption);
        }

        //##ModelId=4B2C4E230109
        private void OnWeldWithLandcadWorkspace(object sender, EventArgs e)
        {
            string msgCaption, msgText;
            if (currentWorkspace == null)
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "WorkspaceNotFound", null, null, null);
            }
            else
            {
                // The new name is the current workspace name plus WorkspaceNameAdd, made unique by
                // GenerateProposalNameForXCadWorkspace.
                string proponsalName = GenerateProposalNameForXCadWorkspace(currentProfile, currentWorkspace.Name);
                currentProfile.WeldWithLandcadWorkspace(currentWorkspace, proponsalName);
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnNewWorkspaceCreated.MessageBox", proponsalName,
                    null, null);
                // Row 0 of the EnterpriseWorkspaces grid is selected after the weld.
                profileMngFrm.SetCurrentWorkspaceIndex(0, GridNames.EnterpriseWorkspaces);
            }
            MessageBox.Show(msgText, msgCaption);
        }

        //##ModelId=4B2C4D8C003E
        private void OnInvalidArgs(object sender, EventArgs e)
        {
            string msgCaption, msgText;
            this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnInvalidArg.MessageBox", null, null, null);
            // Yes and any other result open the profile manager; only No ends the application.
            switch (MessageBox.Show(msgText, msgCaption, MessageBoxButtons.YesNo))
            {
                case DialogResult.Yes:
                    StartProfileManager();
                    break;
                case DialogResult.No:
                    Application.Exit();
                    break;
                default:
                    StartProfileManager();
                    break;
            }
        }

        //##ModelId=4B2C8B6F01DB
        private void OnDisplayHelpInfo(object sender, EventArgs e)
        {
            string helpFile = this.lcSettings.HelpFile;
            // TrimStart removes any leading colons and slashes, not only the exact prefix:
            // "::/intro.htm" becomes "intro.htm".
            string helpKey =  this.lcSettings.HelpKeyMain.TrimStart("::/".ToCharArray());
            
            // No configured help file means no action; the manager form is passed as the parent of
            // the help window.
            if (string.IsNullOrEmpty(helpFile)) return;
            //##ModelId=4B8E4CFC0348
            Help.ShowHelp(profileMngFrm, helpFile, helpKey);
        }

        //##ModelId=4B2C9CE6031C
        private void OnCheckingUpdate(object sender, EventArgs e)
        {
            PerformCheckingUpdate();
        }

        //##ModelId=4B30C744035C
        private void OnUpdateStartupInfo(object sender, EventArgs e)
        {
            // Delegates to the version selected when the message arrived.
            currentVersion.UpdateStartupInfo();
        }

        //##ModelId=4B340A450109
        private void OnDisplayValidationOfProfile(object sender, EventArgs e)
        {
            string msgCaption, msgText;

            // ValidationInfo is read as key|details. This pattern takes a run of letters, digits,
            // spaces, colons, dots, backslashes and underscores plus one non-pipe character: for
            // "PathNotFound|C:\x" the run backtracks, so the match is "PathNotFound".
            string invalidPattern = @"[a-zA-Z0-9\s\:\.\\_]{1,}[^|]";
            Regex invalidRegex = new Regex(invalidPattern);

            string invalid = invalidRegex.Match(currentProfile.ValidationInfo).Value;

            // This pattern takes the pipe and the details after it, where ~ and / are also
            // allowed; trimming the pipe gives "C:\x" in the example.
            string detailsPattern = @"[|]{1,1}[a-zA-Z0-9\s\:\.\\_~/]{1,}";
            Regex detailsRegex = new Regex(detailsPattern);

            string details = detailsRegex.Match(currentProfile.ValidationInfo).Value.TrimStart("|".ToCharArray());

            // When the first pattern finds nothing, e.g. for a one-character ValidationInfo, the
            // whole string becomes the key suffix.
            invalid = (!string.IsNullOrEmpty(invalid)) ? invalid : currentProfile.ValidationInfo;

            // The message key is "OnCheckValidationOfProfile." plus the extracted key, and the
            // details fill {0}.
            this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "OnCheckValidationOfProfile." + invalid,
                details, null, null);
            MessageBox.Show(msgText, msgCaption);
        }


        //#endregion Execute Functions (XCadControlEA Messages)

        // Checks if the current date is the update checking date
        //##ModelId=4B9BAF870157
        private bool IsUpdateCheckingDate()
        {
            //##ModelId=4B9BAF890290
            TimeSpan ts = TimeSpan.MinValue;
            // Now always asks for a check; NotDefined, Hourly and Daily never do here; Weekly and
            // Monthly compare whole elapsed days.
            switch (checkingUpdates)
            {
                case EventFrequencies.NotDefined:
                    return false;
                case EventFrequencies.Now:
                    return true;
                case EventFrequencies.Hourly:
                    return false;
                case EventFrequencies.Daily:
                    return false;
                case EventFrequencies.Weekly:
                    ts = DateTime.Now - lastCheckingUpdate;
                    // Days counts whole days, so 6 days 23 hours gives 6 and no check. When a
                    // check is due, the stamp moves to now in memory only; UpdateSettings copies
                    // it to Settings1.
                    if (ts.Days >= 7)
                    {
                        lastCheckingUpdate = DateTime.Now;
                        return true;
                    }
                    return false;
                case EventFrequencies.Monthly:
                    ts = DateTime.Now - lastCheckingUpdate;
                    // Same as Weekly with a 30-day threshold.
                    if (ts.Days >= 30)
                    {
                        lastCheckingUpdate = DateTime.Now;
                        return true;
                    }
                    return false;
            }
            return false;
        }

        //##ModelId=4B9BAF900129
        public void PerformCheckingUpdateIfNeeded()
        {
            // IsUpdateCheckingDate may move lastCheckingUpdate to now as a side effect of this
            // test.
            if (!this.IsUpdateCheckingDate()) return;

            this.PerformCheckingUpdate();
        }

        // #URL3083
        //##ModelId=4B9BAF92009C
        public void PerformCheckingUpdate()
        {
            // The updater must sit in the launcher's startup folder; without it the check is
            // skipped.
            if (!File.Exists(Application.StartupPath + "\\WS_Updater.exe")) return;

            Process proc = Process.Start(Application.StartupPath + "\\WS_Updater.exe");
            // Waits for the updater while pumping messages so that open forms still repaint and
            // respond.
            while (!proc.HasExited)
            {
                Application.DoEvents();
            }
            int exitCode = proc.ExitCode;
            // Exit code 0 continues normally, 1 ends the launcher, and any other code is ignored.
            switch (exitCode)
            {
                case 0:
                    break;
                case 1:
                    Application.Exit();
                    // At start no message loop runs yet, and Exit alone would not end the launcher.
                    if (!Application.MessageLoop) Environment.Exit(exitCode);
                    break;
            }
        }

        //##ModelId=4B9BAFB80110
        #region ISettingsManager Members

        //##ModelId=4B9BAFCD031C
        public void ResetSettings()
        {
            // #URL3040
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            // Deleting the per-user config file and resetting returns the settings to their
            // defaults (Mono keeps the user settings in another file than the one named here).
            FileInfo fi = new FileInfo(cfg.FilePath);
            // The path is the per-user roaming-and-local config of this executable.
            if (fi.Exists) fi.Delete();
            SYBETO.StartupManagement.Settings1.Default.Reset();

            // Reloads the fields from the reset settings, then has the manager form do the same,
            // so the form must already exist.
            this.ApplySettings();
            // #URL3041
            profileMngFrm.ApplySettings();
        }

        //##ModelId=4B9BAFCD0390
        public void ApplySettings()
        {
            // #URL3028
            // #URL3168
            // #URL3198
            try
            {
                // Enum.Parse expects a member name of EventFrequencies with matching case. A bad
                // value throws, and the empty catch keeps the previous values, including the date,
                // because the date is read after the parse.
                this.CheckingUpdates =
                    (EventFrequencies)Enum.Parse(typeof(EventFrequencies), Settings1.Default.CheckingUpdates);
                this.LastCheckingUpdate = Settings1.Default.LastUpdateChecking;
            }
            catch
            {
            }
        }

        //##ModelId=4B9BAFCE0203
        public void UpdateSettings()
        {
            // Only copies the fields into Settings1.Default; no Save is called here.
            Settings1.Default.CheckingUpdates = checkingUpdates.ToString();
            Settings1.Default.LastUpdateChecking = lastCheckingUpdate;
        }

        #endregion

        
        //##ModelId=4B9BAFD000AC
        public void ThrowLandcadSettingsExceptionIfNeeded()
        {
            // Throws through the settings object when IsEmpty is true; under PerformAction this
            // also skips the update check that follows.
            if (lcSettings.IsEmpty) lcSettings.ThrowLandcadSettingsException();
        }

        //##ModelId=4B9BAFD000E5
        private void ProcException(Exception ex)
        {
            // #URL3040

            string msgCaption, msgText;

            // ConfigurationErrorsException derives from ConfigurationException, so that registered
            // error lands here: the per-user config is deleted and Settings1 reloaded before the
            // user is told the problem is resolved.
            if (ex is ConfigurationException)
            {
                Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                FileInfo fi = new FileInfo(cfg.FilePath);
                if (fi.Exists) fi.Delete();
                SYBETO.StartupManagement.Settings1.Default.Reload();

                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "ConfigurationErrorResolved", null, null, null);
                MessageBox.Show(msgText, msgCaption);
                return;
            }

            // Settings errors only show a message with the exception text as {0}; other exception
            // types get no handling here.
            if (ex is LandcadSettingsException)
            {
                this.InitMessageBoxParameters(out msgText, out msgCaption, "MessageBoxes", "LandcadSettingsException", ex.Message, null, null);
                MessageBox.Show(msgText, msgCaption);
            }

        }
    }

}
