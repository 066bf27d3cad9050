/*
 * Creates, finds, deletes and renames Windows .lnk shortcuts through the Windows Script Host COM
 * shell. Shortcuts are identified by target path plus arguments rather than by file name.
 * GetShortcutFileInfo searches a folder tree for the first match. DeleteShortcut and
 * RenameShortcut act on that file, and do nothing when no match is found.
 */
using System;
using System.IO;

namespace SYBETO.ProfileManagement.Common
{
    public static class ShortcutTools
    {
        public static void CreateShortcut(String lnkFileFN, String targetPath, String args, String iconFileFN, String description)
        {
            IWshRuntimeLibrary.WshShell wshShell = new IWshRuntimeLibrary.WshShellClass();
            IWshRuntimeLibrary.IWshShortcut myShortcut = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(lnkFileFN);
            myShortcut.TargetPath = targetPath;
            myShortcut.Arguments = args;
            myShortcut.IconLocation = iconFileFN;
            myShortcut.Description = description;
            myShortcut.Save();
        }

        public static void DeleteShortcut(String targetPath, String args, DirectoryInfo locationDi)
        {
            FileInfo lnkFi = GetShortcutFileInfo(targetPath, args, locationDi);
            if (lnkFi == null)
                return;
            if (lnkFi.Exists == true)
            {
                lnkFi.Delete();
            }
        }

        public static void RenameShortcut(String targetPath, String args, DirectoryInfo locationDi, String newName)
        {
            FileInfo lnkFi = GetShortcutFileInfo(targetPath, args, locationDi);
            if (lnkFi == null)
                return;
            if (lnkFi.Exists == true)
            {
                // The new name gets the .lnk extension appended here, so callers pass the bare
                // name; another existing file with that name is deleted first because MoveTo fails when
                // the destination exists.
                String newNameFN = lnkFi.DirectoryName.TrimEnd("\\".ToCharArray()) + "\\" + newName + ".lnk";
                // An exact ordinal match means the name would not change, so the move is skipped.
                if (String.Equals(lnkFi.FullName, newNameFN, StringComparison.Ordinal))
                    return;
                // When the two names differ only in letter case, File.Exists finds the shortcut
                // itself on a case-insensitive file system. The second test keeps that file from
                // being deleted, so MoveTo can change just the casing.
                if (File.Exists(newNameFN) == true && !String.Equals(lnkFi.FullName, newNameFN, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(newNameFN);
                }

                lnkFi.MoveTo(newNameFN);
            }
        }

        public static FileInfo GetShortcutFileInfo(String targetPath, String args, DirectoryInfo locationDi)
        {
            IWshRuntimeLibrary.WshShell wshShell = new IWshRuntimeLibrary.WshShellClass();
            IWshRuntimeLibrary.IWshShortcut myShortcut = null;

            DirectoryInfo di = locationDi;
            // Subfolders are searched too, and the enumeration order decides which file is
            // returned when several shortcuts share the same target and arguments.
            FileInfo[] fi = di.GetFiles("*.lnk", SearchOption.AllDirectories);
            foreach (FileInfo f in fi)
            {
                myShortcut = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(f.FullName);
                // ToUpper makes the match case-insensitive, so target "C:\App\run.exe" matches
                // "c:\app\RUN.EXE". Otherwise the text must match exactly: arguments "/a" and "/a
                // " differ.
                if (myShortcut.TargetPath.ToUpper() == targetPath.ToUpper() &&
                    myShortcut.Arguments.ToUpper() == args.ToUpper())
                {
                    return f;
                }
            }

            return null;
        }
    }
}
