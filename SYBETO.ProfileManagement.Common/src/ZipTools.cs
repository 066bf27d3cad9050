/*
 * Moves files between folders and zip archives using the DotNetZip library. ExtractFileFromArchive
 * and UploadFromArchive unpack into a new folder inside the given destination, named after the
 * archive. AddFilesToArchive replaces or adds a folder's top-level files in an existing archive,
 * and CreateArchive writes a whole folder tree into an archive. Each method returns null or false
 * early when a required file or folder is missing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Ionic.Zip;

namespace SYBETO.ProfileManagement.Common
{
    public static class ZipTools
    {
        public static FileInfo ExtractFileFromArchive(String srcArchFullN, String dstDirFullN, String extrN)
        {
            FileInfo fi = null;

            FileInfo srcArchfi = new FileInfo(srcArchFullN);
            if (srcArchfi.Exists == false)
                return null;

            DirectoryInfo dstDIr = new DirectoryInfo(dstDirFullN);
            if (dstDIr.Exists == false)
                return null;

            // Files go into a subfolder named after the archive file: data.zip extracted to C:\out
            // lands in C:\out\data.zip\. Create does nothing if that folder already exists.
            DirectoryInfo dstSubDir = new DirectoryInfo(dstDIr.FullName + "\\" + srcArchfi.Name);
            dstSubDir.Create();

            using (ZipFile zipFile = ZipFile.Read(srcArchFullN))
            {
                ICollection<ZipEntry> collection = zipFile.Entries;

                // find specified file an extract
                String fN = String.Empty;
                // Entry names are compared exactly, so extrN must match the archive's own
                // spelling, including any folder prefix stored in the entry name.
                foreach (ZipEntry e in collection)
                    if (e.FileName == extrN)
                    {
                        fN = e.FileName;
                        break;
                    }
                zipFile.ExtractSelectedEntries(fN, null, dstSubDir.FullName, ExtractExistingFileAction.OverwriteSilently);
                zipFile.Save();
            }
            fi = new FileInfo(dstSubDir.FullName + "\\" + extrN);
            return fi;
        }

        public static Boolean AddFilesToArchive(String srcDirFullN, String dstArchFullN)
        {
            DirectoryInfo srcDi = new DirectoryInfo(srcDirFullN);
            if (srcDi.Exists == false)
                return false;

            // Only the folder's top level is taken; files in subfolders are not added.
            FileInfo[] srcDirFi = srcDi.GetFiles();

            if (File.Exists(dstArchFullN) == false)
                return false;

            using (ZipFile zipFile = ZipFile.Read(dstArchFullN))
            {
                // remove existing
                foreach (FileInfo fi in srcDirFi)
                {
                    // Matching entries are removed and the archive is saved before re-adding, so
                    // AddFile never meets an existing entry with the same name.
                    if (zipFile.ContainsEntry(fi.Name) == true)
                        zipFile.RemoveEntry(fi.Name);
                }
                zipFile.Save();

                // add
                foreach (FileInfo fi in srcDirFi)
                {
                    zipFile.AddFile(fi.FullName, "");
                }

                zipFile.Save();
            }

            return true;
        }

        public static DirectoryInfo UploadFromArchive(String srcArchFullN, String dstDirFullN)
        {
            FileInfo srcArchfi = new FileInfo(srcArchFullN);
            if (srcArchfi.Exists == false)
                return null;

            DirectoryInfo dstDIr = new DirectoryInfo(dstDirFullN);
            if (dstDIr.Exists == false)
                return null;

            // The name ends with the ticks of today's date at midnight, so calls on the same day
            // reuse one folder and overwrite matching files there.
            String z = dstDIr.FullName + "\\" + srcArchfi.Name + "." + DateTime.Today.Ticks;
            using (ZipFile zipFile = ZipFile.Read(srcArchFullN))
            {
                zipFile.ExtractAll(z, ExtractExistingFileAction.OverwriteSilently);
            }

            DirectoryInfo di = new DirectoryInfo(z);
            if (di.Exists == true)
                return di;

            return null;
        }

        public static FileInfo CreateArchive(String srcDirFullN, String dstArchFullN)
        {
            DirectoryInfo srcDi = new DirectoryInfo(srcDirFullN);
            if (srcDi.Exists == false)
                return null;
 
            FileInfo dstArchFi = new FileInfo(dstArchFullN);

            using (ZipFile zipFile = new ZipFile(dstArchFullN))
            {
                // clear archive first
                List<ZipEntry> list = new List<ZipEntry>();
                // Entries are copied to a list first, because removing them while enumerating
                // Entries would modify the collection being iterated.
                foreach (ZipEntry item in zipFile.Entries)
                    list.Add(item);

                foreach (ZipEntry item in list)
                    zipFile.RemoveEntry(item);

                FileInfo[] srcDirFi = srcDi.GetFiles("*.*", SearchOption.TopDirectoryOnly);
                DirectoryInfo[] srcDirDi = srcDi.GetDirectories("*", SearchOption.TopDirectoryOnly);

                // AddDirectory with an empty archive path places the folder's contents, including
                // subfolders, at the archive root.
                zipFile.AddDirectory(srcDi.FullName, "");

                zipFile.Save();
            }

            // The FileInfo was created before the archive was saved, so Refresh is needed for
            // Exists and Length to reflect the written file.
            dstArchFi.Refresh();
            return dstArchFi;
        }
    }
}
