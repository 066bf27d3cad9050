/*
 * Adapts the shared profile behaviour to Bricscad profiles kept under the registry key in rk. It
 * derives a per-profile folder from that key's path and puts the folder first in the SRCHPATH
 * value. Binding copies the current menu file into that folder, points the main-menu value at the
 * copy and merges the Wslc partial menus into it. Key names come from the LandcadSettings
 * singleton. InitDiProfileLc must set diProfileLc before binding, search-path refresh or renaming,
 * since each of these uses its path.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using SYBETO.ProfileManagement.PersistentUnits;
using SYBETO.ProfileManagement.Cuix;
using System.IO;

namespace SYBETO.ProfileManagement.Bricscad.PersistentUnits
{
    class ProfileBricscad : XCadProfile
    {
        // Bricscad has no enterprise menu: enterpriseWorkspaces stays null, so there is nothing
        // to locate and nothing to weld with.
        public override string EnterpriseCuiLocation { get; set; }

        public override void WeldWithLandcadWorkspace(XCadWorkspace ws, string dstName)
        {
        }

        /// <summary>
        /// Splits SRCHPATH on ';' with no filtering, so a value ending in ';' yields a trailing
        /// empty entry.
        /// </summary>
        protected override string[] SupportSearchPathsFromRk()
        {
            var rkGeneral = this.rk.OpenSubKey(LandcadSettings.GetInstance().GeneralKey);
            var searchPath = (string)rkGeneral.GetValue("SRCHPATH");
            return searchPath.Split(@";".ToCharArray());
        }
        /// <summary>
        /// Builds UserRoot\&lt;user&gt;\Support plus the key segments after BRICSCAD, with PROFILES
        /// and the second segment after BRICSCAD left out. For ...\Bricscad\V1\X\Profiles\P, V1 is
        /// appended and moves the counter to 1, X is skipped, Profiles is skipped and P is
        /// appended, giving UserRoot\&lt;user&gt;\Support\V1\P.
        /// </summary>
        protected override void InitDiProfileLc()
        {
            LandcadSettings xCadSettings = LandcadSettings.GetInstance();
            // Without the user root, diProfileLc keeps whatever value it had before.
            if (!System.IO.Directory.Exists(xCadSettings.UserRoot))
            {
                return;
            }
            String sDirConstruct = "\\" + Environment.UserName + "\\Support";

            var splitUrls = rk.Name.Split(@"\".ToCharArray());
            Boolean bEnough = false;
            Int32 iWasLastProfilesFolder = 0;
            foreach (var ds in splitUrls)
            {
                if (ds.ToUpper() == "BRICSCAD") { bEnough = true; continue; }
                if (!bEnough) continue;
                // Counter 1 means exactly one segment has been appended, so this drops the segment
                // right after it.
                if (iWasLastProfilesFolder == 1) { iWasLastProfilesFolder++; continue; }
                if (ds.ToUpper() == "PROFILES") { iWasLastProfilesFolder++; continue; }

                iWasLastProfilesFolder++;
                sDirConstruct += @"\";
                var sTransitValue = ds;
                // Strips characters that Windows forbids in file names, so each segment can serve
                // as a folder name.
                foreach (var dc in new[] { "<", ">", @"\", @"/", ":", "*", "?", "\"" }) { sTransitValue = sTransitValue.Replace(dc, ""); }
                sDirConstruct += sTransitValue;
            }

            diProfileLc = new DirectoryInfo(xCadSettings.UserRoot + sDirConstruct);
        }
        /// <summary>
        /// The order matters: the search path gets the profile folder first, and cuiLocation is
        /// reread before it is copied. The main-menu value then points at the copy, and the Wslc
        /// file's partial menus are moved into the copy. The Wslc file is added as a partial menu
        /// itself and then saved without its partial menus.
        /// </summary>
        protected override void SetBindingWithLCInRk()
        {
            var keys = LandcadSettings.GetInstance();
            RefreshSearchPathList();
            var rkGenCfg = rk.OpenSubKey(keys.GenCfgKey, true);
            var values = this.RkXCadVersion.Name.Split(@"\".ToCharArray());
            string key = values[(values.Length - 1)];
            this.CuiLocationFromRk();
            var origCuiPath = cuiLocation;
            var destCuiPath = diProfileLc.FullName + @"\default.cui";
            // Overwriting lets a repeated binding replace an earlier copy.
            File.Copy(origCuiPath, destCuiPath, true);
            rkGenCfg.SetValue(keys.MainMenuKey, destCuiPath);
            var cuixMenu = CustSectionContainerFactory.CreateContainer(destCuiPath);
            cuixMenu.Load(destCuiPath);
            var cuixWslc = CustSectionContainerFactory.CreateContainer(diProfileLc.FullName + @"\" + keys.WslcCuixFileName);
            cuixWslc.Load(diProfileLc.FullName + @"\" + keys.WslcCuixFileName);
            cuixMenu.AddPartialMenuFile(keys.WslcCuixFileName);
            cuixMenu.AddPartialMenuFiles(cuixWslc.GetPartialMenuFiles());
            cuixWslc.ClearPartialMenuFiles();
            cuixMenu.Save(destCuiPath);
            cuixWslc.Save(diProfileLc.FullName + @"\" + keys.WslcCuixFileName);
            // If the Menus subkey is absent, OpenSubKey returns null and the resulting exception
            // is swallowed, so binding still completes.
            try
            {
                var rkMenu = rk.OpenSubKey("Menus", true);
                var valueNames = rkMenu.GetValueNames();
                foreach (var valueName in valueNames)
                {
                    rkMenu.DeleteValue(valueName);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Only resets the main-menu value to the bare file name; the copied menu and the search
        /// path stay as they are.
        /// </summary>
        protected override void DestroyBindingWithLCInRk()
        {
            var keys = LandcadSettings.GetInstance();
            var rkGenCfg = rk.OpenSubKey(keys.GenCfgKey, true);
            var destCuiPath = "default.cui";
            rkGenCfg.SetValue(keys.MainMenuKey, destCuiPath);
        }
        /// <summary>
        /// validationInfo receives a code for the first check that fails, the missing config key or
        /// the missing main-menu value.
        /// </summary>
        protected override bool IsRkValid()
        {
            var keys = LandcadSettings.GetInstance();
            if (this.rk.OpenSubKey(keys.GenCfgKey) == null)
            {
                this.validationInfo = "NotFound.GENCFG_KEY";
                return false;
            }
            if (this.rk.OpenSubKey(keys.GenCfgKey).GetValue(keys.MainMenuKey) == null)
            {
                this.validationInfo = "NotFound.MMENU_KEY";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false if the profile does not exist or the key rename fails. For Landcad
        /// profiles it then updates the key, the name, the folder, the startup entry, the search
        /// path and the shortcuts.
        /// </summary>
        public override bool RenameProfile(String newProfileName)
        {
            var keys = LandcadSettings.GetInstance();
            if (!exists) return false;
            var tools = new Common.RKTools();
            if (!tools.RenameSubKey(this.RkXCadVersion.OpenSubKey(keys.ProfileKey, true), name, newProfileName)) return false;
            if (this.IsLandcadProfile)
            {
                rk = this.RkXCadVersion.OpenSubKey(keys.ProfileKey).OpenSubKey(newProfileName, true);
                var oldName = name;
                name = newProfileName;
                var fiCui = new FileInfo(cuiLocation);
                var rkGenConfig = rk.OpenSubKey(keys.GenCfgKey, true);
                // Captured before MoveTo, which changes diProfileLc.FullName to the new location.
                var sOrigProfileLCFullname = diProfileLc.FullName;
                // The folder is named after the key, as InitDiProfileLc reads it (Mono lower-cases key names;
                // ":" is removed there).
                var sNewDirectoryName = this.ReplaceSpecialSymbols(rk.Name.Substring(rk.Name.LastIndexOf('\\') + 1).Replace(":", ""));
                var sNewProfileLCFullname = diProfileLc.Parent.FullName.TrimEnd(@"\".ToCharArray()) + @"\" + sNewDirectoryName;
                // The main-menu value is repointed only when the menu file lies directly in the
                // profile folder; menus elsewhere keep their path.
                if (diProfileLc.FullName.TrimEnd(@"\".ToCharArray()) == fiCui.DirectoryName.TrimEnd(@"\".ToCharArray()))
                { rkGenConfig.SetValue(keys.MainMenuKey, sNewProfileLCFullname + @"\" + fiCui.Name); }
                diProfileLc.MoveTo(sNewProfileLCFullname);
                var settings = StartupInfoSettings.GetInstance();

                // The startup entry is still stored under the old name, so it is looked up with
                // oldName before being renamed.
                var sKeyName = settings.GetStartupKey(xCadVersion.Name, oldName);
                var oldProfile = settings.GetEntry(sKeyName);
                oldProfile.XCadProfileName = name;
                settings.Save();
                // Rereads the location after the main-menu value may have changed above.
                CuiLocationFromRk();

                ReplaceInSearchPathList(@sOrigProfileLCFullname, sNewProfileLCFullname);

                RenameShortcut(Environment.SpecialFolder.DesktopDirectory, String.Empty, sKeyName, name + " (" + GetVersionNameForShortcut() + ")");
                RenameShortcut(Environment.SpecialFolder.Programs, keys.ProgGroupName, sKeyName, name + " (" + GetVersionNameForShortcut() + ")");
            }
            return true;
        }
        /// <summary>
        /// Keeps the existing entries and appends each keys.Paths entry not already present,
        /// ignoring case. The profile folder goes first and empty entries are dropped. For SRCHPATH
        /// "A;b;" and Paths {B, C}, B matches b, so the result is "&lt;folder&gt;;A;b;C;". A
        /// missing value counts as empty.
        /// </summary>
        protected override void RefreshSearchPathList()
        {
            var keys = LandcadSettings.GetInstance();
            var searchPathList = (string)rk.OpenSubKey(keys.GeneralKey).GetValue("SRCHPATH") ?? string.Empty;
            var pathFrag = searchPathList.Split(";".ToCharArray());
            var trustFragList = new List<String>();
            trustFragList.AddRange(pathFrag);
            foreach (var path in keys.Paths)
            {
                var alreadyExists = false;
                foreach (var s in pathFrag)
                {
                    if (path.ToUpper() != s.ToUpper()) continue;
                    alreadyExists = true;
                    break;
                }
                if (!alreadyExists)
                {
                    trustFragList.Add(path);
                }
            }
            searchPathList = diProfileLc.FullName + ";";
            foreach (var s in trustFragList)
            {
                if (s == String.Empty) continue;
                searchPathList = searchPathList + s + ";";
            }
            rk.OpenSubKey(keys.GeneralKey, true).SetValue("SRCHPATH", searchPathList);
            return;
        }
        /// <summary>
        /// Only the first entry equal to oldValue, ignoring case and trailing backslashes, is
        /// replaced. If none matches, the registry is left untouched. The fragments are joined back
        /// with a ';' after each one, empty fragments included.
        /// </summary>
        protected override void ReplaceInSearchPathList(String oldValue, String newValue)
        {
            var xCadSettings = LandcadSettings.GetInstance();
            var searchPathList = (string)rk.OpenSubKey(xCadSettings.GeneralKey).GetValue("SRCHPATH") ?? string.Empty;

            var pathFrag = searchPathList.Split(";".ToCharArray());

            var i = 0;
            var bExists = false;
            for (i = 0; i < pathFrag.Length; i++)
            {
                if (oldValue.TrimEnd(@"\".ToCharArray()).ToUpper() == pathFrag[i].TrimEnd(@"\".ToCharArray()).ToUpper())
                {
                    bExists = true;
                    break;
                }
            }
            if (!bExists) return;
            pathFrag[i] = newValue;

            searchPathList = String.Empty;
            foreach (var s in pathFrag)
            {
                searchPathList = searchPathList + s + ";";
            }
            rk.OpenSubKey(xCadSettings.GeneralKey, true).SetValue("SRCHPATH", searchPathList);
        }
        /// <summary>
        /// With base name N and first search key 20, this gives "N V20". Any failure, such as an
        /// empty SearchKeys, falls back to N alone.
        /// </summary>
        protected override String GetVersionNameForShortcut()
        {
            try
            {
                return base.GetVersionNameForShortcut() + " V" + LandcadSettings.GetInstance().SearchKeys[0];
            }
            catch { return base.GetVersionNameForShortcut(); }
        }
    }
}
