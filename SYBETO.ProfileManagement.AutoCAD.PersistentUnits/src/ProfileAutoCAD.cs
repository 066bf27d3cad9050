/*
 * Manages one AutoCAD profile held under the registry key rk, together with its menu files and
 * profile folder. It finds the enterprise menu file from the registry and loads workspaces from
 * both the main menu and the enterprise menu. SetBindingWithLCInRk adds the Landcad paths to the
 * ACAD search path and points the menu values at files in the profile folder.
 * DestroyBindingWithLCInRk points those values back. For Civil versions, binding also moves the
 * enterprise menu's partial menus into the main menu. RenameProfile keeps the registry key,
 * folder, search path, startup entry and shortcuts in step with each other.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SYBETO.ProfileManagement.Common;
using SYBETO.ProfileManagement.Cuix;
using SYBETO.ProfileManagement.PersistentUnits;
using Microsoft.Win32;

namespace SYBETO.ProfileManagement.AutoCAD.PersistentUnits
{
    public class ProfileAutoCAD : XCadProfile
    {
        /// <summary>
        /// Holds one of three things: a full .cui or .cuix path, string.Empty after
        /// CheckEnterpriseCuiLocation fails on a path, or "." when no search directory held the
        /// named file.
        /// </summary>
        private string enterpriseCuiLocation;
        /// <summary>
        /// Only enterpriseWorkspaces is created here, because FillEnterpriseWorkspaces clears and
        /// refills it and WeldWithLandcadWorkspace looks workspaces up in it.
        /// </summary>
        public ProfileAutoCAD()
        {
            enterpriseWorkspaces = new BindingList<XCadWorkspace>();
        }

        public override string EnterpriseCuiLocation
        {
            get
            {
                return enterpriseCuiLocation;
            }
            set
            {
                enterpriseCuiLocation = value;
            }
        }

        /// <summary>
        /// A registry value that contains a backslash is taken as a path and checked as is. A bare
        /// name is tried against each ACAD search directory, and the first directory where
        /// CheckEnterpriseCuiLocation succeeds wins.
        /// </summary>
        private void EnterpriseCuiLocationFromRk()
        {
            string cuiLocation_fromRk = EnterpriseMenuNameFromRk();
            if (cuiLocation_fromRk.Contains("\\"))
            {
                enterpriseCuiLocation = cuiLocation_fromRk;
                CheckEnterpriseCuiLocation();
                // CheckEnterpriseCuiLocation empties the field on failure, so an empty field here
                // means the file named in the registry is missing.
                if (string.IsNullOrEmpty(enterpriseCuiLocation))
                {
                    validationInfo = "NotExists.EnterpriseMenuFile|" + cuiLocation_fromRk;
                }
            }
            else if (!cuiLocation_fromRk.Contains("\\"))
            {
                string[] dirStrArray = EnterpriseSearchPathsFromRk();
                foreach (var dirStr in dirStrArray)
                {
                    // Trailing backslashes are trimmed so the join adds exactly one; "C:\X\" and
                    // "ent" give "C:\X\ent", which is then tried as "C:\X\ent.CUIX" and then
                    // "C:\X\ent.CUI".
                    string location = dirStr.TrimEnd("\\".ToCharArray());
                    enterpriseCuiLocation = location + "\\" + cuiLocation_fromRk;
                    if (CheckEnterpriseCuiLocation())
                    {
                        return;
                    }
                }
                // Reached only when no directory matched; "." is the same placeholder that
                // IsRkValid and DestroyBindingWithLCInRk write to the registry.
                enterpriseCuiLocation = ".";
            }
        }

        private string EnterpriseMenuNameFromRk()
        {
            LandcadSettings lcSettings = LandcadSettings.GetInstance();
            return (string)rk.OpenSubKey(lcSettings.GenCfgKey).GetValue(lcSettings.EnterpriseMenuKey);
        }

        private string[] EnterpriseSearchPathsFromRk()
        {
            return ((string)rk.OpenSubKey(LandcadSettings.GetInstance().GeneralKey).GetValue("ACAD")).Split(";".ToCharArray());
        }

        /// <summary>
        /// Works on the field directly, so a success may replace it with the full path found and a
        /// failure sets it to string.Empty. The extension test ignores case. A file with no
        /// extension is tried with .CUIX first, then .CUI, and any other extension fails.
        /// </summary>
        protected bool CheckEnterpriseCuiLocation()
        {
            FileInfo fi = new FileInfo(enterpriseCuiLocation);
            if (fi.Extension.ToUpper() == ".CUIX" || fi.Extension.ToUpper() == ".CUI")
            {
                if (fi.Exists)
                {
                    return true;
                }
                enterpriseCuiLocation = string.Empty;
                return false;
            }
            if (fi.Extension == string.Empty)
            {
                fi = new FileInfo(enterpriseCuiLocation + ".CUIX");
                if (fi.Exists)
                {
                    enterpriseCuiLocation = fi.FullName;
                    return true;
                }
                fi = new FileInfo(enterpriseCuiLocation + ".CUI");
                if (fi.Exists)
                {
                    enterpriseCuiLocation = fi.FullName;
                    return true;
                }
                enterpriseCuiLocation = string.Empty;
                return false;
            }
            enterpriseCuiLocation = string.Empty;
            return false;
        }

        protected override void CuiLocationFromRk()
        {
            base.CuiLocationFromRk();
            EnterpriseCuiLocationFromRk();
        }

        /// <summary>
        /// Reads the same semicolon-separated ACAD value as EnterpriseSearchPathsFromRk.
        /// </summary>
        protected override string[] SupportSearchPathsFromRk()
        {
            return ((string)rk.OpenSubKey(LandcadSettings.GetInstance().GeneralKey).GetValue("ACAD")).Split(";".ToCharArray());
        }

        /// <summary>
        /// The search path is refreshed first, so the profile folder joins the ACAD list before the
        /// menus are redirected. For Civil versions, the copy goes into the profile folder with
        /// FileInfo.CopyTo without overwrite, which throws if a file of that name is already there.
        /// </summary>
        protected override void SetBindingWithLCInRk()
        {
            LandcadSettings lcSettings = LandcadSettings.GetInstance();

            RefreshSearchPathList();

            RegistryKey subKeyGenCfgWritable = rk.OpenSubKey(lcSettings.GenCfgKey, true);
            string entMenuLoc = cuiLocation;
            string mainMenuLoc = diProfileLc.FullName + "\\" + lcSettings.WslcCuixFileName;

            bool isAEC = (xCadVersion as VersionAutoCAD).IsCivil();

            IList<string> partialMenuFiles;
            if (isAEC)
            {
                FileInfo cuiExtFileInfo = new FileInfo(cuiLocation);
                FileInfo cuiExtFileInfoCopy = cuiExtFileInfo.CopyTo(diProfileLc.FullName + "\\" + cuiExtFileInfo.Name);

                CustSectionContainerBase cuiExt = CustSectionContainerFactory.CreateContainer(cuiExtFileInfoCopy.FullName);
                cuiExt.Load(cuiExtFileInfoCopy.FullName);
                partialMenuFiles = cuiExt.GetPartialMenuFiles();

                CustSectionContainerBase cuiAcad = CustSectionContainerFactory.CreateContainer(mainMenuLoc);
                cuiAcad.Load(mainMenuLoc);

                // The partial menus are added to the main menu before they are cleared from the
                // copy, and both files are saved, so the references move rather than being lost.
                cuiAcad.AddPartialMenuFiles(partialMenuFiles);
                cuiExt.ClearPartialMenuFiles();

                cuiExt.Save(cuiExtFileInfoCopy.FullName);
                cuiAcad.Save(mainMenuLoc);

                entMenuLoc = cuiExtFileInfoCopy.FullName;
            }

            subKeyGenCfgWritable.SetValue(lcSettings.EnterpriseMenuKey, entMenuLoc);
            subKeyGenCfgWritable.SetValue(lcSettings.MainMenuKey, mainMenuLoc);

            // The icon folder is per user, UserRoot\<user name>\ICONS, and it is created when
            // missing before its path goes into IconFilePath.
            DirectoryInfo iconDir = new DirectoryInfo(lcSettings.UserRoot + "\\" + System.Environment.UserName + "\\ICONS");
            if (!iconDir.Exists)
                iconDir.Create();
            subKeyGenCfgWritable.SetValue("IconFilePath", iconDir.FullName);
        }

        /// <summary>
        /// An out-of-range index is ignored without error; with three workspaces, setting 3 or -1
        /// leaves both the index and the registry unchanged. A valid index is written straight
        /// through to WSCURRENT.
        /// </summary>
        public override int WsCurrentIndex
        {
            get
            {
                return wsCurrentIndex;
            }

            set
            {
                if (workspaces.Count <= value || value < 0)
                {
                    return;
                }

                wsCurrentIndex = value;
                WsCurrentToRk();
            }
        }

        /// <summary>
        /// Maps the stored workspace name back to an index through FindWorkspaceIndex__ByName.
        /// </summary>
        private void WsCurrentIndexFromRk()
        {
            string wsCurrentName = (string)rk.OpenSubKey("General").GetValue("WSCURRENT");
            wsCurrentIndex = FindWorkspaceIndex__ByName(wsCurrentName);
        }

        private void WsCurrentToRk()
        {
            rk.OpenSubKey("General", true).SetValue("WSCURRENT", workspaces[wsCurrentIndex].Name);
        }

        /// <summary>
        /// The main menu value is set to whatever the enterprise menu value held, and the
        /// enterprise menu value is reset to ".". For Civil versions, only the file name is kept
        /// and looked up in the roamable Support folder. If that file is absent, the method returns
        /// before writing anything, so IconFilePath is kept too.
        /// </summary>
        protected override void DestroyBindingWithLCInRk()
        {
            LandcadSettings lcSettings = LandcadSettings.GetInstance();

            RegistryKey subKeyGenCfgWritable = rk.OpenSubKey(lcSettings.GenCfgKey, true);
            string entMenuLoc = ".";
            string mainMenuLoc = (string)subKeyGenCfgWritable.GetValue(lcSettings.EnterpriseMenuKey);

            bool isAEC = (xCadVersion as VersionAutoCAD).IsCivil();

            if (isAEC)
            {
                string roamableRoot = (string)RkXCadVersion.GetValue("RoamableRootFolder");
                FileInfo cuiExtFileInfo = new FileInfo(mainMenuLoc);
                mainMenuLoc = roamableRoot.TrimEnd("\\".ToCharArray()) + "\\Support\\" + cuiExtFileInfo.Name;
                cuiExtFileInfo = new FileInfo(mainMenuLoc);
                if (!cuiExtFileInfo.Exists)
                    return;
            }

            subKeyGenCfgWritable.SetValue(lcSettings.EnterpriseMenuKey, entMenuLoc);
            subKeyGenCfgWritable.SetValue(lcSettings.MainMenuKey, mainMenuLoc);

            subKeyGenCfgWritable.DeleteValue("IconFilePath");
        }

        /// <summary>
        /// A missing enterprise menu value does not fail validation; it is created as "." and the
        /// key still counts as valid. A missing GenCfg key or main menu value sets validationInfo
        /// and returns false.
        /// </summary>
        protected override bool IsRkValid()
        {
            LandcadSettings lcSettings = LandcadSettings.GetInstance();
            if (rk.OpenSubKey(lcSettings.GenCfgKey) == null)
            {
                validationInfo = "NotFound.GENCFG_KEY";
                return false;
            }
            if (rk.OpenSubKey(lcSettings.GenCfgKey).GetValue(lcSettings.MainMenuKey) == null)
            {
                validationInfo = "NotFound.MMENU_KEY";
                return false;
            }
            if (rk.OpenSubKey(lcSettings.GenCfgKey).GetValue(lcSettings.EnterpriseMenuKey) == null)
            {
                rk.OpenSubKey(lcSettings.GenCfgKey, true).SetValue(lcSettings.EnterpriseMenuKey, ".");
            }

            return true;
        }

        protected override void FillWorkspaces()
        {
            base.FillWorkspaces();
            FillEnterpriseWorkspaces();
        }

        /// <summary>
        /// The list is cleared first so repeated fills do not duplicate entries. It stays empty
        /// when the factory returns no container or the menu has no workspace list.
        /// </summary>
        private void FillEnterpriseWorkspaces()
        {
            enterpriseWorkspaces.Clear();
            CustSectionContainerBase contBase = CustSectionContainerFactory.CreateContainer(enterpriseCuiLocation);
            if (contBase == null)
                return;
            contBase.Load(enterpriseCuiLocation);
            List<WorkspaceType> wsList = contBase.GetWorkspaceList();
            if (wsList == null)
                return;
            foreach (var item in wsList)
            {
                XCadWorkspace xcadWs = new XCadWorkspace();
                xcadWs.SetBinding(item, this);
                enterpriseWorkspaces.Add(xcadWs);
            }
        }

        public override void WeldWithLandcadWorkspace(XCadWorkspace ws, string dstName)
        {
            LandcadSettings lcSettings = LandcadSettings.GetInstance();

            string srcName = lcSettings.ProfileName;
            // Only workspaces loaded from the enterprise menu can be welded; any other workspace
            // is ignored.
            if (!enterpriseWorkspaces.Contains(ws))
            {
                return;
            }
            CustSectionContainerBase srcEnt = CustSectionContainerFactory.CreateContainer(enterpriseCuiLocation);
            if (srcEnt == null)
                return;
            srcEnt.Load(enterpriseCuiLocation);

            CustSectionContainerBase dstEnt = CustSectionContainerFactory.CreateContainer(cuiLocation);
            if (dstEnt == null)
                return;
            dstEnt.Load(cuiLocation);

            // Example: a workspace named "Drafting" with no description gets "Drafting" followed
            // by WorkspaceDescAdd.
            string wsDesc = (string.IsNullOrEmpty(ws.Description) ? ws.Name : ws.Description) + lcSettings.WorkspaceDescAdd;

            // The main menu is saved only when the weld succeeds. The new workspace is then
            // inserted at index 0 of workspaces, which shifts the positions of every existing
            // entry by one.
            if (dstEnt.WeldWorkspaces(srcEnt, dstEnt, ws.Name, srcName, dstName, wsDesc))
            {
                dstEnt.Save(cuiLocation);
                XCadWorkspace landcadWs = new XCadWorkspace();
                landcadWs.SetBinding(dstEnt.GetWorkspace__ByName(dstName), this);
                landcadWs.FromModelToView();
                workspaces.Insert(0, landcadWs);
            }
        }

        /// <summary>
        /// Renames an existing <i>Profile</i>. Common properies will be setted.
        /// For AutoCAD Profile there will be additional actions
        /// with <i>Profile</i> Shortcuts and other Registry Keys.
        /// </summary>
        /// <param name="newProfileName">New name of the <i>Profile</i></param>
        /// <returns>Results of the renaming <c>true</c> if successful.</returns>
        public override bool RenameProfile(string newProfileName)
        {
            LandcadSettings lcSettings = LandcadSettings.GetInstance();
            if (!exists)
            {
                return false;
            }

            RKTools tools = new RKTools();
            bool renamed = tools.RenameSubKey(RkXCadVersion.OpenSubKey(lcSettings.ProfileKey, true), name, newProfileName);
            // Folder, menu and shortcut changes follow only for a renamed Landcad profile; other
            // profiles just get the registry key renamed.
            if (renamed && IsLandcadProfile)
            {
                // rk is reopened under the new name, because the old key no longer exists after
                // the rename.
                rk = RkXCadVersion.OpenSubKey(lcSettings.ProfileKey).OpenSubKey(newProfileName, true);
                string oldProfileName = name;
                string oldProfileLocDir = diProfileLc.FullName; 
                name = newProfileName;

                FileInfo fiEntCuiLoc = string.IsNullOrEmpty(enterpriseCuiLocation) ? null : new FileInfo(enterpriseCuiLocation);
                FileInfo fiMainCuiLoc = new FileInfo(cuiLocation);

                RegistryKey rkLcSettings = rk.OpenSubKey(lcSettings.GenCfgKey, true);
                // The folder is named after the key, as InitDiProfileLc reads it (Mono lower-cases key names).
                string newDir = ReplaceSpecialSymbols(rk.Name.Substring(rk.Name.LastIndexOf('\\') + 1));
                string profileDir;
                profileDir = diProfileLc.Parent.FullName.TrimEnd("\\".ToCharArray()) + "\\" + newDir;

                // A menu value is rewritten only when its file sits directly in the profile
                // folder, and this is done before the folder moves. Files kept elsewhere keep
                // their paths.
                if (fiEntCuiLoc != null && diProfileLc.FullName.TrimEnd("\\".ToCharArray()) == fiEntCuiLoc.DirectoryName.TrimEnd("\\".ToCharArray()))
                {
                    rkLcSettings.SetValue(lcSettings.EnterpriseMenuKey, profileDir + "\\" + fiEntCuiLoc.Name);
                }

                if (diProfileLc.FullName.TrimEnd("\\".ToCharArray()) == fiMainCuiLoc.DirectoryName.TrimEnd("\\".ToCharArray()))
                {
                    rkLcSettings.SetValue(lcSettings.MainMenuKey, profileDir + "\\" + fiMainCuiLoc.Name);
                }

                diProfileLc.MoveTo(profileDir);

                StartupInfoSettings sis = StartupInfoSettings.GetInstance();
                // The startup key is built from the old profile name, because the stored entry is
                // still filed under that key when it is looked up.
                string startupKey = sis.GetStartupKey(xCadVersion.Name, oldProfileName);
                StartupInfoEntryType startupInfoEntry = sis.GetEntry(startupKey);

                startupInfoEntry.XCadProfileName = name;
                sis.Save();

                // Rereads the menu locations after the registry values above were pointed into the
                // moved folder.
                CuiLocationFromRk();
                ReplaceInSearchPathList(oldProfileLocDir, profileDir);

                // Each shortcut is found by the old-name startup key and relabelled as "<name>
                // (<version name>)".
                RenameShortcut(
                    System.Environment.SpecialFolder.DesktopDirectory, string.Empty,
                    startupKey,
                    name + " (" + xCadVersion.Name + ")");

                RenameShortcut(
                    System.Environment.SpecialFolder.Programs, lcSettings.ProgGroupName,
                    startupKey,
                    name + " (" + xCadVersion.Name + ")");
            }

            // Returns whether the registry key was renamed.
            return renamed;
        }

        /// <summary>
        /// Adds each entry of lcSettings.Paths that is not already in ACAD, comparing without
        /// regard to case but with trailing backslashes significant. The profile folder is then
        /// appended last. Every entry, including the last one, is followed by ";".
        /// </summary>
        protected override void RefreshSearchPathList()
        {
            LandcadSettings lcSettings = LandcadSettings.GetInstance();

            RegistryKey isearchPathSubKey = rk.OpenSubKey(lcSettings.GeneralKey);
            string searchPath = (string)isearchPathSubKey.GetValue("ACAD") ?? string.Empty;

            string[] pathsArray = searchPath.Split(";".ToCharArray());
            List<string> list = new List<string>();
            list.AddRange(pathsArray);
            
            foreach (var path in lcSettings.Paths)
            {
                bool exists = false;
                foreach (string value in pathsArray)
                {
                    if (path.ToUpper() == value.ToUpper())
                    {
                        exists = true;
                        break;
                    }
                }
                if(!exists)
                    list.Add(path);
            }

            searchPath = string.Empty;

            foreach (string value in list)
            {
                searchPath += value + ";";
            }
            searchPath += diProfileLc.FullName + ";";

            rk.OpenSubKey(
                lcSettings.GeneralKey,
                true)
                .SetValue("ACAD", searchPath);
        }

        /// <summary>
        /// Only the first entry equal to oldValue is replaced, comparing without regard to case or
        /// trailing backslashes. If no entry matches, the registry is not written.
        /// </summary>
        protected override void ReplaceInSearchPathList(string oldValue, string newValue)
        {
            LandcadSettings lcSettings = LandcadSettings.GetInstance();

            RegistryKey isearchPathSubKey = rk.OpenSubKey(lcSettings.GeneralKey);
            string searchPath = (string)isearchPathSubKey.GetValue("ACAD") ?? string.Empty;

            string[] pathsArray = searchPath.Split(";".ToCharArray());
            int changedIndex = 0;

            bool exists = false;
            for (changedIndex = 0; changedIndex < pathsArray.Length; changedIndex++)
            {
                if (oldValue.TrimEnd("\\".ToCharArray()).ToUpper() == pathsArray[changedIndex].TrimEnd("\\".ToCharArray()).ToUpper())
                {
                    exists = true;
                    break;
                }
            }
            if (!exists)
                return;
            
            pathsArray[changedIndex] = newValue;

            searchPath = string.Empty;

            foreach (string value in pathsArray)
            {
                searchPath += value + ";";
            }

            rk.OpenSubKey(
                lcSettings.GeneralKey,
                true)
                .SetValue("ACAD", searchPath);
        }
    }
}
