/*
 * Fills the shared versions list with the Bricscad installations found under the registry key in
 * lmrk. Each configured search key is checked independently, and a version is added only when its
 * registry entries and executable are present.
 */
using System;
using System.Security;

using Microsoft.Win32;
using SYBETO.ProfileManagement.PersistentUnits;

namespace SYBETO.ProfileManagement.Bricscad.PersistentUnits
{
    public class VersionContainerBricscad : XCadVersionContainer
    {
        public VersionContainerBricscad(SYBETO.ProfileManagement.PersistentUnits.IGeneralManager generalManager)
            : base(generalManager) { }
        protected override void FillVersions()
        {
            var keys = LandcadSettings.GetInstance();
            // For search key S, the V<S> subkey must exist and carry a CURVER value. Only the
            // subkey named by CURVER, ignoring case, is examined.
            foreach (var searchKey in keys.SearchKeys)
            {
                var rk = lmrk.OpenSubKey("V" + searchKey);
                if (rk == null) continue;
                var currentVersion = (string)rk.GetValue("CURVER");
                if (currentVersion == null) continue;
                var subKeys = rk.GetSubKeyNames();
                foreach (var subKey in subKeys)
                {
                    if (subKey.ToUpper() != currentVersion.ToUpper()) continue;
                    var keyVersion = rk.OpenSubKey(subKey);
                    if (keyVersion == null) continue;
                    // A missing InstallDir value leaves just "\bricscad.exe" as the path.
                    var path = (string)keyVersion.GetValue("InstallDir") + "\\bricscad.exe";
                    if (!System.IO.File.Exists(path)) continue;
                    var candidate = new VersionBricscad();
                    // For search key 20 and subkey X the binding path is V20\X. The candidate is
                    // kept only if Exists is true after binding.
                    candidate.SetBinding("Bricscad", "V" + searchKey + "\\" + subKey, this);
                    if (candidate.Exists) versions.Add(candidate);
                }
            }
        }
    }
}
