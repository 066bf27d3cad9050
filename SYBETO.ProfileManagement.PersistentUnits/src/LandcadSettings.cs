/*
 * Loads shared product settings once per process from three files in the application's startup
 * folder. Wslc_sys.cfg supplies the user and library root folders, WSLC_Startup.pl supplies the
 * ADDPATH search paths, and Wslc.cfg supplies product names, registry key names and search keys.
 * GetInstance creates the single instance, runs the three readers against it and records in
 * IsEmpty whether any reader failed. Every later caller gets the same object, including values
 * changed through the public setters. XCadVersionContainer, XCadVersion and StartupInfoSettings
 * take their registry key names and user root from it.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using SYBETO.ProfileManagement.PersistentUnits;
using System.IO;
using SYBETO.ProfileManagement.Common;

namespace SYBETO.ProfileManagement.PersistentUnits
{
    /// <summary>
    /// Common landcad componnet settings
    /// </summary>
    public class LandcadSettings
    {
        /// <summary>
        /// Cached instance, assigned on the first GetInstance call and never reset, so a failed
        /// read is not retried while the process runs.
        /// </summary>
        private static LandcadSettings instance;

        #region PRIVATE PROPERTIES
        /// <summary>
        /// True when at least one of the three readers returned false; fields read before the
        /// failure keep whatever values they got.
        /// </summary>
        private bool isEmpty;

        /// <summary>
        /// Both roots come from the WSLC_SYS_INI section of Wslc_sys.cfg; when IsEmpty is false
        /// each named an existing directory at load time. StartupInfoSettings builds
        /// UserRoot\&lt;user name&gt;\StartupInfo.xml from UserRoot.
        /// </summary>
        private string userRoot;
        private string libraryRoot;

        private string productKey;
        private string versionName;

        /// <summary>
        /// Filled from the ADDPATH lines of WSLC_Startup.pl; holds at least one entry when that
        /// read succeeded.
        /// </summary>
        private IList<string> paths;
        /// <summary>
        /// Values of the SEARCHKEY_ entries in Wslc.cfg; ReadWslcCfg fails when the list is null or
        /// empty.
        /// </summary>
        private IList<string> searchKeys;

        private string profileName;
        private string workspaceNameAdd;
        private string workspaceDescAdd;
        private string wslcIconFileName;
        private string wslcCuixFileName;

        /// <summary>
        /// Full registry paths; XCadVersionContainer.GetRegistryKey opens them only when they begin
        /// with HKEY_LOCAL_MACHINE\ or HKEY_CURRENT_USER\ and returns null otherwise.
        /// </summary>
        private string cadInstallBaseKey;
        private string cadProfileBaseKey;

        private string iconPathKey;
        private string customIconPath;

        private string generalKey;
        private string wsCurrentVar;
        /// <summary>
        /// Name of the registry value that XCadVersion.InitAppLocation reads from each version's
        /// installation key.
        /// </summary>
        private string locationKey;
        private string productNameKey;
        /// <summary>
        /// Subkey name under each version key; XCadVersion.FillProfiles makes one profile from
        /// every subkey name found beneath it.
        /// </summary>
        private string profileKey;
        private string menusKey;
        private string menuGroupKey;
        private string menuPopupKey;
        private string genCfgKey;
        private string enterpriseMenuKey;
        private string mainMenuKey;
        private string progGroupName;
        private string helpFile;
        private string helpKeyMain;
        #endregion

        #region CONSTRUCTORS AND SINGLETON
        /// <summary>
        /// Constructor
        /// </summary>
        private LandcadSettings()
        {
        }

        /// <summary>
        /// Get instance
        /// </summary>
        /// <returns></returns>
        public static LandcadSettings GetInstance()
        {
            if (instance == null)
            {
                // The field is assigned before the readers run because they read and write through
                // the static instance, not only through this. If that order were reversed,
                // ReadWslcSysCfg would throw on a null reference.
                instance = new LandcadSettings();
                // All three results are captured first, so each reader runs even after an earlier
                // one fails, and the log entry can report every outcome.
                bool result1 = instance.ReadWslcSysCfg();
                    bool result2 = instance.ReadWslcStartupPl();
                    bool result3 = instance.ReadWslcCfg();
                    if ((!result1) || (!result2) || (!result3))
                    {
                        instance.isEmpty = true;
                        // The results are logged as sys, cfg, startup, not in the order the
                        // readers ran; for example, a missing Wslc.cfg logs True, False, True.
                        LogManager.NewLogEntry("LandcadSettings is empty " + 
                            "\nWslcSys.cfg - result of read: " + result1.ToString() +
                            "\nWslc.cfg - result of read: " + result3.ToString() +
                            "\nWSLC_Startup.pl - result of read: " + result2.ToString());
                    }
                    else
                    {
                        instance.isEmpty = false;
                    }
            }
            // The instance is returned even when IsEmpty is true, so callers have to check IsEmpty
            // themselves before relying on the values.
            return instance;
        }
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Content indicator
        /// </summary>
        public bool IsEmpty
        {
            get { return isEmpty; }
        }

        /// <summary>
        /// Changes propagated local landcad settings root
        /// </summary>
        public string UserRoot
        {
            get { return userRoot; }
        }

        /// <summary>
        /// Global landcad installation root
        /// </summary>
        public string LibraryRoot
        {
            get { return libraryRoot; }
        }

        /// <summary>
        /// Product key
        /// </summary>
        public string ProductKey
        {
            get { return productKey; }
        }

        /// <summary>
        /// Product name
        /// </summary>
        public string VersionName
        {
            get { return versionName; }
        }

        /// <summary>
        /// Paths which should be added to XCAD process
        /// </summary>
        public IList<string> Paths
        {
            get { return paths; }
        }

        /// <summary>
        /// Profile file guide search keys
        /// </summary>
        public IList<string> SearchKeys
        {
            get { return searchKeys; }
        }

        /// <summary>
        /// Current product profile name
        /// </summary>
        public string ProfileName
        {
            get { return profileName; }
        }

        /// <summary>
        /// Add to all supported versions profile name
        /// </summary>
        public string WorkspaceNameAdd
        {
            get { return workspaceNameAdd; }
        }

        /// <summary>
        /// Add to all supported versions profile description
        /// </summary>
        public string WorkspaceDescAdd
        {
            get { return workspaceDescAdd; }
            // Setters change the one shared instance, so every caller of GetInstance sees the new
            // value; this class never writes values back to Wslc.cfg.
            set
            {
                workspaceDescAdd = value;
            }
        }

        /// <summary>
        /// Current product icon file name
        /// </summary>
        public string WslcIconFileName
        {
            get { return wslcIconFileName; }
        }

        /// <summary>
        /// Current product cuix file name
        /// </summary>
        public string WslcCuixFileName
        {
            get { return wslcCuixFileName; }
        }

        /// <summary>
        /// Base registry key for cad installation
        /// </summary>
        public string CadInstallBaseKey
        {
            get { return cadInstallBaseKey; }
        }

        /// <summary>
        /// Base registry key for cad profiles
        /// </summary>
        public string CadProfileBaseKey
        {
            get { return cadProfileBaseKey; }
        }

        /// <summary>
        /// Icons path registry sub key
        /// </summary>
        public string IconPathKey
        {
            get { return iconPathKey; }
        }

        /// <summary>
        /// Product icons path
        /// </summary>
        public string CustomIconPath
        {
            get { return customIconPath; }
        }

        /// <summary>
        /// General registry key
        /// </summary>
        public string GeneralKey
        {
            get { return generalKey; }
            set
            {
                generalKey = value;
            }
        }

        /// <summary>
        /// Current workspace registry name
        /// </summary>
        public string WsCurrentVar
        {
            get { return wsCurrentVar; }
            set
            {
                wsCurrentVar = value;
            }
        }

        /// <summary>
        /// Product library root registry key
        /// </summary>
        public string LocationKey
        {
            get { return locationKey; }
            // For example, setting LocationKey to an empty string makes
            // XCadVersion.InitAppLocation skip reading the application location.
            set
            {
                locationKey = value;
            }
        }

        /// <summary>
        /// Product registry key
        /// </summary>
        public string ProductNameKey
        {
            get { return productNameKey; }
            set
            {
                productNameKey = value;
            }
        }

        /// <summary>
        /// Profile registry key
        /// </summary>
        public string ProfileKey
        {
            get { return profileKey; }
            set
            {
                profileKey = value;
            }
        }

        /// <summary>
        /// Gets or Sets 'MENUS' key
        /// </summary>
        public string MenusKey
        {
            get { return menusKey; }
            set
            {
                menusKey = value;
            }
        }

        /// <summary>
        /// Gets or Sets 'MENUGROUP' key
        /// </summary>
        public string MenuGroupKey
        {
            get { return menuGroupKey; }
            set
            {
                menuGroupKey = value;
            }
        }

        /// <summary>
        /// Gets or Sets 'MENUPOPUP' key
        /// </summary>
        public string MenuPopupKey
        {
            get { return menuPopupKey; }
            set
            {
                menuPopupKey = value;
            }
        }

        /// <summary>
        /// Gets or Sets general configuration key
        /// </summary>
        public string GenCfgKey
        {
            get { return genCfgKey; }
            set
            {
                genCfgKey = value;
            }
        }

        /// <summary>
        /// Gets or Sets 'EPMENU' key
        /// </summary>
        public string EnterpriseMenuKey
        {
            get { return enterpriseMenuKey; }
            set
            {
                enterpriseMenuKey = value;
            }
        }

        /// <summary>
        /// Gets or Sets 'MMENU' key
        /// </summary>
        public string MainMenuKey
        {
            get { return mainMenuKey; }
            set
            {
                mainMenuKey = value;
            }
        }

        /// <summary>
        /// Gets or Sets Program group key
        /// </summary>
        public string ProgGroupName
        {
            get { return progGroupName; }
            set
            {
                progGroupName = value;
            }
        }

        /// <summary>
        /// Gets or Sets help file name key
        /// </summary>
        public string HelpFile
        {
            get { return helpFile; }
            set
            {
                helpFile = value;
            }
        }

        /// <summary>
        /// Gets or Sets help key main
        /// </summary>
        public string HelpKeyMain
        {
            get { return helpKeyMain; }
            set
            {
                helpKeyMain = value;
            }
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Read 'Wslc_sys.cfg'
        /// </summary>
        /// <returns>True if successed</returns>
        private bool ReadWslcSysCfg()
        {
            DirectoryInfo modDirInf = new DirectoryInfo(Application.StartupPath);
            DirectoryInfo selDir = modDirInf;
            FileInfo[] fileInfos = selDir.GetFiles();
            FileInfo fileInfo = null;            

            // Only the top level of the startup folder is searched. Names are upper-cased before
            // comparing, so 'Wslc_Sys.cfg' matches, and the first match listed wins.
            foreach (FileInfo fileInf in fileInfos)
            {
                if (fileInf.Name.ToUpper() == "WSLC_SYS.CFG")
                { 
                    fileInfo = fileInf; 
                    break; 
                }
            }

            // A missing file fails the read before userRoot and libraryRoot are assigned, so both
            // stay null.
            if (fileInfo == null)
            { return false; }

            IniContainer container = new IniContainer();
            container.Name = "WSLC_SYS";
            // A failed load is treated the same as a missing file.
            if (!container.Load(fileInfo.FullName))
            { return false; }

            userRoot = container.GetValue("WSLC_SYS_INI", "USER_ROOT");
            libraryRoot = container.GetValue("WSLC_SYS_INI", "LIBRARY_ROOT");

            // Only an empty string fails this test; a null value passes it and is then caught by
            // Directory.Exists, which returns false for null.
            if ((instance.userRoot == string.Empty) || (instance.libraryRoot == string.Empty))
            { return false; }

            // Both folders must exist at load time; otherwise the whole settings object is marked
            // empty.
            if (!Directory.Exists(instance.userRoot) || !Directory.Exists(instance.libraryRoot))
            { return false; }
            return true;
        }

        /// <summary>
        /// Read 'Wslc.cfg'
        /// </summary>
        /// <returns>True if successed</returns>
        private bool ReadWslcCfg()
        {
            DirectoryInfo modDirInf = new DirectoryInfo(Application.StartupPath);
            DirectoryInfo selDir = modDirInf;
            FileInfo[] fileInfos = selDir.GetFiles();
            FileInfo fileInfo = null;

            foreach (FileInfo fileInf in fileInfos)
            {
                if (fileInf.Name.ToUpper() == "WSLC.CFG")
                { 
                    fileInfo = fileInf;
                    break;
                }
            }

            if (fileInfo == null)
            { return false; }
            IniContainer container = new IniContainer();
            container.Name = "WSLC";
            if (!container.Load(fileInfo.FullName))
            { return false; }

            // ProductKey and VersionName, like WSCURRENT_VAR, EPMENU_KEY, HELPFILE and
            // HELPKEY_MAIN, are left out of the check below, so they may be empty while the read
            // still succeeds.
            productKey = container.GetValue("PRODUCTINFO", "ProductKey");
            versionName = container.GetValue("PRODUCTINFO", "VersionName");

            profileName = container.GetValue("WSLC_Startup", "Profile_name");

            workspaceNameAdd = container.GetValue("WSLC_Startup", "Workspace_name_add");
            workspaceDescAdd = container.GetValue("WSLC_Startup", "Workspace_desc_add");

            wslcIconFileName = container.GetValue("WSLC_Startup", "WSLC_Icon");
            wslcCuixFileName = container.GetValue("WSLC_Startup", "WSLC_CUIX");

            cadInstallBaseKey = container.GetValue("WSLC_Startup", "CAD_INSTALL_BASEKEY");
            cadProfileBaseKey = container.GetValue("WSLC_Startup", "CAD_PROFILE_BASEKEY");

            iconPathKey = container.GetValue("WSLC_Startup", "ICONPATH_KEY");
            customIconPath = container.GetValue("WSLC_Startup", "CUSTOM_ICON_PATH");

            generalKey = container.GetValue("WSLC_Startup", "GENERAL_KEY");
            wsCurrentVar = container.GetValue("WSLC_Startup", "WSCURRENT_VAR");
            locationKey = container.GetValue("WSLC_Startup", "LOCATION_KEY");
            productNameKey = container.GetValue("WSLC_Startup", "PRODUCTNAME_KEY");
            profileKey = container.GetValue("WSLC_Startup", "PROFILE_KEY");
            menusKey = container.GetValue("WSLC_Startup", "MENUS_KEY");
            menuGroupKey = container.GetValue("WSLC_Startup", "MENUGROUP_KEY");
            menuPopupKey = container.GetValue("WSLC_Startup", "MENUPOPUP_KEY");
            genCfgKey = container.GetValue("WSLC_Startup", "GENCFG_KEY");
            enterpriseMenuKey = container.GetValue("WSLC_Startup", "EPMENU_KEY");
            mainMenuKey = container.GetValue("WSLC_Startup", "MMENU_KEY");
            progGroupName = container.GetValue("WSLC_Startup", "PROGRAMGROUP_NAME");

            helpFile = container.GetValue("WSLC_Startup", "HELPFILE");
            helpKeyMain = container.GetValue("WSLC_Startup", "HELPKEY_MAIN");

            // GetValues gets a regular expression for the key names; it matches names that start
            // with SEARCHKEY_ followed by one or two digits, such as SEARCHKEY_1 or SEARCHKEY_12.
            searchKeys = container.GetValues("WSLC_Startup", @"^SEARCHKEY_[0-9]{1,2}");

            // Nineteen string settings must be non-empty, and at least one search key must exist.
            // As in ReadWslcSysCfg, only string.Empty fails this test, not null.
            if ((profileName == string.Empty) ||
                (workspaceNameAdd == string.Empty) ||
                (workspaceDescAdd == string.Empty) ||
                (wslcIconFileName == string.Empty) ||
                (wslcCuixFileName == string.Empty) ||
                (cadInstallBaseKey == string.Empty) ||
                (cadProfileBaseKey == string.Empty) ||
                (iconPathKey == string.Empty) ||
                (customIconPath == string.Empty) ||
                (generalKey == string.Empty) ||
                (locationKey == string.Empty) ||
                (productNameKey == string.Empty) ||
                (profileKey == string.Empty) ||
                (menusKey == string.Empty) ||
                (menuGroupKey == string.Empty) ||
                (menuPopupKey == string.Empty) ||
                (genCfgKey == string.Empty) ||
                (mainMenuKey == string.Empty) ||
                (progGroupName == string.Empty) ||
                (searchKeys == null) ||
                (searchKeys.Count == 0))
            { return false; }

            return true;
        }

        /// <summary>
        /// Read 'Wslc_startup.pl'
        /// </summary>
        /// <returns>True if successed</returns>
        private bool ReadWslcStartupPl()
        {
            DirectoryInfo modDirInf = new DirectoryInfo(Application.StartupPath);
            DirectoryInfo selDir = modDirInf;
            FileInfo[] fileInfos = selDir.GetFiles();
            FileInfo fileInfo = null;

            foreach (FileInfo fileInf in fileInfos)
            {
                if (fileInf.Name.ToUpper() == "WSLC_STARTUP.PL")
                { 
                    fileInfo = fileInf;
                    break;
                }
            }

            if (fileInfo == null)
            { return false; }

            TextReader tr = new StreamReader(fileInfo.FullName);

            // The list is replaced on every call, so it holds only the paths from this file.
            instance.paths = new List<string>();

            string cls = string.Empty;
            bool flag = false;

            while (!flag)
            {
                // ReadLine returns null at end of file, which ends the loop.
                cls = tr.ReadLine();
                if (cls == null)
                {
                    flag = true; continue;
                }
                // Only lines whose first two characters are // are skipped here; an indented
                // comment line is dropped by the next test, because its text without spaces starts
                // with //.
                if (cls.StartsWith("//")) 
                    continue;
                // The test ignores spaces and letter case, so 'AddPath # C:\Lib' and
                // 'ADDPATH#C:\Lib' both qualify.
                if (!cls.Replace(" ", string.Empty).ToUpper().StartsWith("ADDPATH#"))
                    continue;
                
                // Unlike the test above, this split matches ADDPATH only in upper case, but the
                // path is always taken from the last piece. For example, 'AddPath # C:\Lib' splits
                // on '#' into 'AddPath ' and ' C:\Lib', and 'C:\Lib' is stored.
                string[] strs = cls.Split(new string[] { "ADDPATH", "#" }, StringSplitOptions.RemoveEmptyEntries);
                // A line of just 'ADDPATH#' leaves no pieces and adds nothing.
                if (strs.Length == 0)
                    continue;
                // 'ADDPATH# ' leaves a single space as the last piece and is skipped here; only a
                // lone space is caught by this test.
                if (strs[strs.Length - 1] == " ")
                    continue;

                // Only space characters are trimmed from both ends; tabs stay in the stored path.
                instance.paths.Add(strs[strs.Length - 1].TrimStart(" ".ToCharArray()).TrimEnd(" ".ToCharArray()));
            }

            // Success needs at least one usable ADDPATH line; a file without one makes IsEmpty
            // true.
            return (instance.paths.Count > 0);
        }
        #endregion

        /// <summary>
        /// Raise and exception if landcad settings is empty
        /// </summary>
        public void ThrowLandcadSettingsException()
        {
            // Throws every time it is called; it does not check IsEmpty itself.
            throw new LandcadSettingsException();
        }
    }

    /// <summary>
    /// Exception raised when landcad settings are empty
    /// </summary>
    public class LandcadSettingsException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LandcadSettingsException()
        {
        }
    }
}
