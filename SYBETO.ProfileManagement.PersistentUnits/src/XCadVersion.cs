using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace SYBETO.ProfileManagement.PersistentUnits
{
    /// <summary>
    /// Represents a database profile name list keeper
    /// </summary>
    public abstract class XCadVersion: IViewXCad
    {
        /// <summary>
        /// Release version path (between '.\CAD_VERSION\Installation' and '.\CAD_VERSION\Profiles')
        /// </summary>
        protected string pathRkv;

        #region Controls containers
        /// <summary>
        /// Registry key 'CAD_VERSION\%Release version%'
        /// </summary>
        protected RegistryKey rk;
        #endregion

        /// <summary>
        /// Binding object name
        /// </summary>
        protected string name;

        /// <summary>
        /// Binding object vk
        /// </summary>
        protected string vk;

        /// <summary>
        /// Base register for this release version
        /// </summary>
        protected string appLocation;

        /// <summary>
        /// Xcad versions container
        /// </summary>
        protected XCadVersionContainer xcvContainer;

        /// <summary>
        /// Represents a list of bindings object
        /// </summary>
        protected BindingList<XCadProfile> profiles;

        /// <summary>
        /// Binding indicator
        /// </summary>
        protected bool exists;

        #region Settable properties
        /// <summary>
        /// Gets the path to starting xCAD
        /// </summary>
        public abstract string ExecutablePath { get; }

        /// <summary>
        /// Gets a command line arguments to starting xCAD session
        /// </summary>
        public abstract string ProcessStartArguments { get; }

        /// <summary>
        /// Gets an prefix path to the CAD version registry node
        /// </summary>
        protected abstract string PathPrefixRk { get; }
        #endregion

        #region Optional properties
        /// <summary>
        /// View 'Name'
        /// </summary>
        protected string viewName;

        /// <summary>
        /// View 'VK'
        /// </summary>
        protected string viewVk;
        #endregion

        #region Properties
        /// <summary>
        /// Get or set product registry key
        /// </summary>
        internal RegistryKey Rk
        {
            // Internal setter; SetBinding and DestroyBinding also assign this field directly.
            set { rk = value; }
            get { return rk; }
        }

        /// <summary>
        /// Gets a host object name
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Gets a host object vk
        /// </summary>
        public string Vk
        {
            get { return vk; }
        }

        /// <summary>
        /// Gets an release version path (between '.\CAD_VERSION\Installation' and '.\CAD_VERSION\Profiles')
        /// </summary>
        public string AppLocation
        {
            get { return appLocation; }
        }

        /// <summary>
        /// Gets a Xcad versions container
        /// </summary>
        public XCadVersionContainer XcvContainer
        {
            get { return xcvContainer; }
        }

        /// <summary>
        /// Gets a list of Xcad profiles availables with this version
        /// </summary>
        public BindingList<XCadProfile> Profiles
        {
            get { return profiles; }
        }

        /// <summary>
        /// Gets the version container search result
        /// </summary>
        public bool Exists
        {
            get { return exists; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public XCadVersion()
        {
            profiles = new BindingList<XCadProfile>();
            xcvContainer = null;
            exists = false;
        }

        /// <summary>
        /// Set binding with container
        /// </summary>
        /// <param name="name">Binding object name</param>
        /// <param name="PathRkv">Release version path (between '.\CAD_VERSION\Installation' and '.\CAD_VERSION\Profiles')</param>
        /// <param name="xcvContainer">Xcad versions container</param>
        /// <returns>True if success</returns>
        public bool SetBinding(string name, string PathRkv, XCadVersionContainer xcvContainer)
        {
            // Clearing first means a failed rebinding leaves the object unbound, with Exists false
            // and no profiles, rather than keeping the old state.
            DestroyBinding();

            this.xcvContainer = xcvContainer;

            // The version key is opened under HKEY_CURRENT_USER, at PathPrefixRk followed by the
            // release path, for example prefix + "\" + "R18.0\ACAD-8000:409".
            rk = Registry.CurrentUser.OpenSubKey(PathPrefixRk + @"\" + PathRkv);
            if (rk == null)
            { return false; }

            this.name = name;

            pathRkv = PathRkv;

            // This must run after rk is set, because the vk is taken from the key's full registry
            // name.
            ExtractVkFromRk();

            // appLoc builds the release path with forbidden file-name characters mapped, for
            // example "R18.0\ACAD-8000:409" gives "\R18.0\ACAD-8000_409". The result is not stored
            // anywhere; appLocation comes from InitAppLocation.
            string appLoc = string.Empty;
            foreach (String str in pathRkv.Split("\\".ToCharArray()))
            {
                appLoc += @"\";
                string s = ReplaceSpecialSymbols(str);
                appLoc += s;
            }

            // FillProfiles reads the ProfileKey setting and InitAppLocation uses the container's
            // Lmrk, so both need the LandcadSettings values loaded and xcvContainer assigned
            // above.
            FillProfiles();
            InitAppLocation();

            exists = true;

            return true;
        }      

        /// <summary>
        /// Destroys binding
        /// </summary>
        public void DestroyBinding()
        {
            // The registry key is dropped without being closed.
            rk = null;

            pathRkv = string.Empty;
            appLocation = string.Empty;

            profiles.Clear();

            xcvContainer = null;
            exists = false;
        }

        /// <summary>
        /// Extract 'VK' value from 'rk' and save it to 'vk'
        /// </summary>
        protected virtual void ExtractVkFromRk()
        {
            // The next-to-last segment of the key name is used, for example
            // "HKEY_CURRENT_USER\...\R18.0\ACAD-8000" gives "R18.0". The path must therefore have
            // at least two segments.
            string[] strS = rk.Name.Split("\\".ToCharArray());
            vk = strS[strS.Length - 2];
        }

        /// <summary>
        /// Fill 'profiles' with availables 'Xcad versions'
        /// </summary>
        protected void FillProfiles()
        {
            // If the profile subkey is missing, OpenSubKey returns null and the call fails with
            // NullReferenceException. Profiles are added in the order the registry lists them.
            string[] profileSK = rk.OpenSubKey(LandcadSettings.GetInstance().ProfileKey).GetSubKeyNames();
            foreach (string name in profileSK)
            {
                XCadProfile profile = CreateNewProfile();
                profile.SetBinding(name, this);
                profiles.Add(profile);
            }
        }

        /// <summary>
        /// Create an instance of specific profile type
        /// </summary>
        /// <returns>XCadProfile</returns>
        protected abstract XCadProfile CreateNewProfile();

        /// <summary>
        /// Gets a 'CAD_VERSION\Installation' key
        /// </summary>
        /// <returns>RegistryKey</returns>
        protected RegistryKey GetLmrk()
        {
            if (xcvContainer != null)
            { return xcvContainer.Lmrk; }
            return null;
        }

        /// <summary>
        /// Initialize 'Release version path'
        /// </summary>
        protected virtual void InitAppLocation()
        {
            RegistryKey lmrk = GetLmrk();

            if (lmrk == null)
            { return; }

            LandcadSettings ls = LandcadSettings.GetInstance();
            if (string.IsNullOrEmpty(ls.LocationKey))
                return;
            // The value is read from the machine-wide installation key at the same release path. A
            // missing subkey throws, and a missing value leaves appLocation null.
            appLocation = (string)lmrk.OpenSubKey(pathRkv).GetValue(ls.LocationKey);
        }

        /// <summary>
        /// Transfers data from the view to the 'model'
        /// Is no need to transfer data to the original property, because there are no modified
        /// </summary>
        public void FromViewToModel()
        { }

        /// <summary>
        /// Transfers data from 'model' to 'view'
        /// </summary>
        public void FromModelToView()
        {
            viewName = name;
            viewVk = vk;
        }

        #region View properties
        /// <summary>
        /// Gets model object 'Name'
        /// </summary>
        public string ViewName
        {
            get { return viewName; }
            set { viewName = value; }
        }

        /// <summary>
        /// Gets model object 'VK'
        /// </summary>
        public string ViewVk
        {
            get { return viewVk; }
            set { viewVk = value; }
        }
        #endregion

        #region Profiles
        /// <summary>
        /// Gets the profile by it's name
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>XcadProfile</returns>
        public XCadProfile GetProfile__ByName(string name)
        {
            foreach (XCadProfile prf in profiles)
            {
                if (prf.Name == name)
                {
                    return prf;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the profile by it's name
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="caseSensitive">Case-sensitive search</param>
        /// <returns>XcadProfile</returns>
        public XCadProfile GetProfile__ByName(string name, bool caseSensitive)
        {
            foreach (XCadProfile prf in profiles)
            {
                // Both sides are compared upper-cased using the current culture when caseSensitive
                // is false.
                string profileName = caseSensitive ? prf.Name : prf.Name.ToUpper();
                string wantedName = caseSensitive ? name : name.ToUpper();
                if (profileName == wantedName)
                {
                    return prf;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a profile lists by pattern
        /// </summary>
        /// <param name="pattern">Pattern</param>
        /// <returns>List[XCadProfile]</returns>
        public IList<XCadProfile> GetProfiles__ByPatternOfName(string pattern)
        {
            List<XCadProfile> profiles = new List<XCadProfile>();
            // The pattern is a .NET regular expression matched anywhere in the name; an invalid
            // pattern throws ArgumentException. The local list hides the field, which is why the
            // loop uses this.profiles.
            Regex regex = new Regex(pattern);
            foreach (XCadProfile prf in this.profiles)
            {
                if (regex.IsMatch(prf.Name))
                    profiles.Add(prf);
            }
            return profiles;
        }

        /// <summary>
        /// Gets a profile lists by pattern
        /// </summary>
        /// <param name="pattern">Pattern</param>
        /// <param name="caseSensitive">Case-sensitive search</param>
        /// <returns>List[XCadProfile]</returns>
        public IList<XCadProfile> GetProfiles__ByPatternOfName(string pattern, bool caseSensitive)
        {
            // When caseSensitive is false, matching ignores case through the regex option.
            List<XCadProfile> profiles = new List<XCadProfile>();
            Regex regex = new Regex(pattern, caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
            foreach (XCadProfile prf in this.profiles)
            {
                if (regex.IsMatch(prf.Name))
                    profiles.Add(prf);
            }
            return profiles;
        }
        #endregion

        /// <summary>
        /// Replaces restricted symbols in string value and returns new value
        /// </summary>
        /// <param name="value">Original value</param>
        /// <returns>New value</returns>
        protected string ReplaceSpecialSymbols(string value)
        {
            string ret = value;

            // Every listed character except ':' is deleted; ':' becomes '_'. For example, "a<b:c"
            // becomes "ab_c".
            string[] specSmbs = new string[] { "<", ">", "\\", "/", ":", "*", "?", "\"" };

            foreach (string str in specSmbs)
            {
                string newSmb = string.Empty;
                switch (str)
                {
                    case ":":
                        {
                            newSmb = "_";
                            break;
                        }
                }

                ret = ret.Replace(str, newSmb);
            }
            return ret;
        }

        /// <summary>
        /// Update profile-specific startup information
        /// </summary>
        public void UpdateStartupInfo()
        {
            foreach (XCadProfile prf in profiles)
            {
                prf.UpdateStartupInfo();
            }
        }
    }
}
