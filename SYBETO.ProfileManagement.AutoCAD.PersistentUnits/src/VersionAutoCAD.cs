/*
 * Describes one installed AutoCAD release found under the Software\Autodesk\AutoCAD registry path.
 * It creates ProfileAutoCAD objects for its profiles. It also supplies the acad.exe path and start
 * arguments, and both depend on whether the release is a Civil one.
 */
using System.IO;
using System.Text.RegularExpressions;
using SYBETO.ProfileManagement.PersistentUnits;

namespace SYBETO.ProfileManagement.AutoCAD.PersistentUnits
{
    public class VersionAutoCAD : XCadVersion
    {
        protected override string PathPrefixRk
        {
            get
            {
                return "Software\\Autodesk\\AutoCAD";
            }
        }

        protected override XCadProfile CreateNewProfile()
        {
            return new ProfileAutoCAD();
        }

        /// <summary>
        /// Returns string.Empty, not a path, when either the install folder or acad.exe inside it
        /// is missing.
        /// </summary>
        public override string ExecutablePath
        {
            get
            {
                if (!Directory.Exists(appLocation))
                {
                    return string.Empty;
                }
                string result = appLocation + "\\acad.exe";
                if (!File.Exists(result))
                {
                    return string.Empty;
                }
                return result;
            }
        }

        /// <summary>
        /// Civil releases are started with /Id naming AecBase.dbx in the install folder; other
        /// releases are started with no arguments.
        /// </summary>
        public override string ProcessStartArguments
        {
            get
            {
                if (!IsCivil())
                {
                    return string.Empty;
                }
                return "/Id \"" + appLocation + "\\AecBase.dbx\"";
            }
        }

        internal bool IsCivil()
        {
            // The pattern has to match at the end of pathRkv: "...\ACAD-8000:409" matches, while
            // "ACAD-8001:409" and "ACAD-6000:409" do not.
            string pattern = "ACAD-[789]00[0]:[0-9]{3}$";
            Regex regex = new Regex(pattern);
            return regex.IsMatch(pathRkv);
        }
    }
}
