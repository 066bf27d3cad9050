using System;
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SYBETO.ProfileManagement.PersistentUnits
{
    /// <summary>
    /// Represents a CAD versions container
    /// </summary>
    public abstract class XCadVersionContainer
    {
        /// <summary>
        /// Host profiles manager object
        /// </summary>
        private IGeneralManager generalManager;

        /// <summary>
        /// Unit binded 'HKEY_LOCAL_MACHINE\SOFTWARE\...\%Product_package%\CAD_VERSION\Installation' registry-key
        /// </summary>
        protected RegistryKey lmrk;

        /// <summary>
        /// Current bindind 'HKEY_CURRENT_USER\SOFTWARE\...\%Product_package%\CAD_VERSION\Profiles' registry-key
        /// </summary>
        protected RegistryKey curk;

        /// <summary>
        /// Container search result
        /// </summary>
        protected bool exists;

        /// <summary>
        /// Container of available Xcad versions
        /// </summary>
        protected BindingList<XCadVersion> versions;

        /// <summary>
        /// Gets a host profiles manager object container the profiles
        /// </summary>
        public IGeneralManager GeneralManager
        {
            get { return generalManager; }
        }
        
        /// <summary>
        /// Gets a reference to 'CAD_VERSION\Installation' key
        /// </summary>
        internal RegistryKey Lmrk
        {
            get { return lmrk; }
        }

        /// <summary>
        /// Gets a reference to 'CAD_VERSION\Profile' key
        /// </summary>
        internal RegistryKey Curk
        {
            get { return curk; }
        }

        /// <summary>
        /// Gets a container search result
        /// </summary>
        public bool Exists
        {
            get { return exists; }
        }

        /// <summary>
        /// Return the list of availables versions
        /// </summary>
        public BindingList<XCadVersion> Versions
        {
            get { return versions; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="generalManager">Host profiles manager object</param>
        public XCadVersionContainer(IGeneralManager generalManager)
        {
            this.generalManager = generalManager;
            versions = new BindingList<XCadVersion>();
            exists = false;
        }

        /// <summary>
        /// Execute a binding
        /// </summary>
        public void SetBinding()
        {
            InitRk();
            // If either base key cannot be opened, no versions are filled. Exists is never set to
            // true in the shown code, so the concrete FillVersions must set it.
            if ((lmrk == null) || (curk == null))
            {
                exists = false;
                return;
            }

            FillVersions();
        }

        /// <summary>
        /// Disabling the binding
        /// </summary>
        public void DestroyBinding()
        {
            // The registry keys are kept, so a later SetBinding opens them afresh through InitRk.
            versions.Clear();
            exists = false;
        }

        /// <summary>
        /// Transfers data from specified object to their views
        /// </summary>
        public void FromModelToView()
        {
            foreach (XCadVersion xcad in versions)
            {
                xcad.FromModelToView();
                foreach (XCadProfile xcpr in xcad.Profiles)
                {
                    xcpr.FromModelToView();
                }
            }
        }

        /// <summary>
        /// Transfers data from specified object's from views
        /// </summary>
        public void FromViewToModel()
        {
            foreach (XCadVersion xcad in versions)
            {
                xcad.FromViewToModel();
                foreach (XCadProfile xcpr in xcad.Profiles)
                {
                    xcpr.FromViewToModel();
                }
            }
        }

        /// <summary>
        /// Get registry key by name
        /// </summary>
        protected RegistryKey GetRegistryKey(string name)
        {
            if (string.IsNullOrEmpty(name))
            { return null; }

            // The hive part must be letters or underscores followed by exactly one backslash; only
            // HKEY_LOCAL_MACHINE and HKEY_CURRENT_USER are accepted, and any other hive gives
            // null.
            Regex hkeyRegex = new Regex(@"^[a-zA-Z_]{1,}[\\]{1}");
            // The subkey match takes everything from the first backslash to the end of the name,
            // for example "HKEY_CURRENT_USER\Software\App 2\X" yields "Software\App 2\X".
            Regex subkeyRegex = new Regex(@"[\\]{1,}.{1,}");

            RegistryKey returnKey = null;

            Match hkeyMatch = hkeyRegex.Match(name);
            switch (hkeyMatch.Value)
            {
                case @"HKEY_LOCAL_MACHINE\":
                    { returnKey = Registry.LocalMachine; break; }
                case @"HKEY_CURRENT_USER\":
                    { returnKey = Registry.CurrentUser; break; }
                default:
                    { return null; }
            }

            Match subkeyMatch = subkeyRegex.Match(name);

            if (!subkeyMatch.Success)
            { return null; }

            // Keys are opened read-only; a key that does not exist gives null.
            return returnKey.OpenSubKey(subkeyMatch.Value.TrimStart("\\".ToCharArray()));
        }

        /// <summary>
        /// Initialize required CAD destination
        /// </summary>
        protected virtual void InitRk()
        {
            LandcadSettings ls = LandcadSettings.GetInstance();

            lmrk = GetRegistryKey(ls.CadInstallBaseKey);
            curk = GetRegistryKey(ls.CadProfileBaseKey);
        }

        /// <summary>
        /// Fills the available CAD versions
        /// </summary>
        protected abstract void FillVersions();

        /// <summary>
        /// Update versions startup information
        /// </summary>
        public void UpdateShortcuts()
        {
            foreach (XCadVersion xcd in versions)
            {
                xcd.UpdateStartupInfo();
            }
        }
    }
}
