/*
 * Describes one installed Bricscad version for the shared version code. Registry paths resolve
 * under Software\Bricsys\Bricscad, and profiles are created as ProfileBricscad.
 */
using System;
using System.Security;
using Microsoft.Win32;
using SYBETO.ProfileManagement.PersistentUnits;


namespace SYBETO.ProfileManagement.Bricscad.PersistentUnits
{
    public class VersionBricscad : XCadVersion
    {
        protected override string PathPrefixRk { get { return @"Software\Bricsys\Bricscad"; } }
        protected override XCadProfile CreateNewProfile()
        {
            return new ProfileBricscad();
        }
        /// <summary>
        /// Gives bricscad.exe in appLocation, or an empty string when the folder or the file is
        /// missing.
        /// </summary>
        public override string ExecutablePath
        {
            get
            {
                if (!System.IO.Directory.Exists(appLocation)) { return String.Empty; }
                var prePath = this.appLocation + @"\bricscad.exe";
                if (!System.IO.File.Exists(prePath)) { return String.Empty; }
                return prePath;
            }
        }
        /// <summary>
        /// No command-line arguments are passed when this version is started.
        /// </summary>
        public override string ProcessStartArguments { get { return String.Empty; } }
    }
}
