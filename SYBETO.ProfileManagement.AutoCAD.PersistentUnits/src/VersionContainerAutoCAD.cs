/*
 * Builds the list of installed AutoCAD versions by scanning the local-machine registry. Each
 * Landcad search key is looked up as "R" plus the key. Every version subkey under it becomes a
 * VersionAutoCAD only if it has both a location value and a product name value, acad.exe exists in
 * that location, and the bound version reports Exists.
 */
using SYBETO.ProfileManagement.Common;
using SYBETO.ProfileManagement.PersistentUnits;
using Microsoft.Win32;
using System.IO;

namespace SYBETO.ProfileManagement.AutoCAD.PersistentUnits
{
    public class VersionContainerAutoCAD : XCadVersionContainer
    {
        public VersionContainerAutoCAD(IGeneralManager generalManager)
            : base(generalManager)
        {
        }

        protected override void FillVersions()
        {
            LandcadSettings lcSettings = LandcadSettings.GetInstance();

            // Without both value names no version subkey could be checked, so nothing is added.
            if (string.IsNullOrEmpty(lcSettings.LocationKey) || string.IsNullOrEmpty(lcSettings.ProductNameKey))
            {
                return;
            }

            foreach (string searchKey in lcSettings.SearchKeys)
            {
                // Search keys are stored without the leading "R"; a missing key is skipped so the
                // remaining search keys are still scanned.
                RegistryKey autocadKey = lmrk.OpenSubKey("R" + searchKey);

                if (autocadKey == null)
                {
                     continue; 
                }
                    
                LogManager.NewLogEntry("before rk.SubKeyNames " + searchKey);

                string[] autocadVersionKeys = autocadKey.GetSubKeyNames();
                foreach (string autocadVersion in autocadVersionKeys)
                {
                    RegistryKey autocadVersionKey = autocadKey.OpenSubKey(autocadVersion);

                    if (autocadVersionKey == null ||
                        autocadVersionKey.GetValue(lcSettings.LocationKey) == null ||
                        autocadVersionKey.GetValue(lcSettings.ProductNameKey) == null)
                    {
                        continue;
                    }
                        
                    // acad.exe must be present in the location before a version object is created;
                    // entries whose install folder was removed are skipped.
                    string exeFilePath =
                        (string)autocadVersionKey.GetValue(lcSettings.LocationKey) + "\\acad.exe";

                    if (!File.Exists(exeFilePath))
                    {
                        continue;
                    }

                    VersionAutoCAD newVersion = new VersionAutoCAD();
                    // The version is bound with its product name and its path relative to lmrk,
                    // "R<search key>\<subkey name>".
                    newVersion.SetBinding(
                        (string)autocadVersionKey.GetValue(lcSettings.ProductNameKey),
                        "R" + searchKey + "\\" + autocadVersion,
                        this);
                    if (newVersion.Exists)
                    {
                        versions.Add(newVersion);
                    }
                }

            }
        }
    }
}
