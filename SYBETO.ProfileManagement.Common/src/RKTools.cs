/*
 * Copies and renames registry subkeys beneath a shared parent key. The copy walks the source tree
 * depth-first and writes every value with its original RegistryValueKind, so strings, binaries and
 * numbers keep their registry types.
 */
using System;
using Microsoft.Win32;

namespace SYBETO.ProfileManagement.Common
{
    public class RKTools
    {
        public Boolean RenameSubKey(RegistryKey ownerKey, String subKeyName, String newSubKeyName)
        {
            // The whole copy finishes before the source tree is deleted, so a rename is a full
            // copy followed by removal.
            CopyKey(ownerKey, subKeyName, newSubKeyName);
            ownerKey.DeleteSubKeyTree(subKeyName);
            return true;
        }

        public Boolean CopyKey(RegistryKey ownerKey, String srcKeyName, String dstKeyName)
        {
            // CreateSubKey opens the destination if it already exists, so the copied values merge
            // into it and overwrite any values with the same names.
            RegistryKey dest = ownerKey.CreateSubKey(dstKeyName);
            RegistryKey src = ownerKey.OpenSubKey(srcKeyName);
            RecurseCopyKey(src, dest);

            return true;
        }

        private void RecurseCopyKey(RegistryKey sourceKey, RegistryKey destinationKey)
        {
            foreach (String name in sourceKey.GetValueNames())
            {
                Object obj = sourceKey.GetValue(name);
                RegistryValueKind rvk = sourceKey.GetValueKind(name);

                destinationKey.SetValue(name, obj, rvk);
            }

            foreach (String keyName in sourceKey.GetSubKeyNames())
            {
                RegistryKey sourceSubKey = sourceKey.OpenSubKey(keyName);
                RegistryKey destSubKet = destinationKey.CreateSubKey(keyName);
                RecurseCopyKey(sourceSubKey, destSubKet);
            }
        }
    }
}
