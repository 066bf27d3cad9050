/*
 * Chooses the container class for a customization file by its extension, compared
 * case-insensitively, with .cuix and .cui each getting their own container. Missing files and
 * other extensions give null. The path is logged first in every case, and Load is not called here.
 */
using System;
using System.IO;

using SYBETO.ProfileManagement.Common;

namespace SYBETO.ProfileManagement.Cuix
{
    public static class CustSectionContainerFactory
    {
        public static CustSectionContainerBase CreateContainer(string fileFN)
        {
            LogManager.NewLogEntry("FILE: " + fileFN);

            FileInfo fileInfo = new FileInfo(fileFN);
            if (!fileInfo.Exists)
            {
                return null;
            }

            switch (fileInfo.Extension.ToUpper())
            {
                case ".CUIX":
                    return new CustSectionContainerCUIX();
                
                case ".CUI":
                    return new CustSectionContainerCUI();

                default:
                    return null;
            }
        }
    }
}
