using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Aufrufe an das Betriebssystem
    /// </summary>
    internal static class SystemCall
    {
        [DllImport("user32.dll")]
        static extern IntPtr WindowFromPoint(System.Drawing.Point point);

        /// <summary>
        /// Liefert das Fenster unter dem Mauszeiger
        /// </summary>
        internal static IntPtr GetWindowUnderCursor()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return WindowFromPoint(Cursor.Position);
            }
            // Mono: the control under the cursor among the open forms
            foreach (Form form in Application.OpenForms)
            {
                Control control = form.GetChildAtPoint(form.PointToClient(Cursor.Position));
                if (control != null)
                {
                    return control.Handle;
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Kürzt einen Dateipfad für die Anzeige auf maxLen Zeichen: Laufwerk bzw. erster Ordner,
        /// "..." und so viele letzte Pfadteile wie passen, z.B. "C:\...\Lib\Pzv.mdb".
        /// </summary>
        internal static string GetShortDisplayName(string fileName, int maxLen)
        {
            if (fileName.Length <= maxLen)
            {
                return fileName;
            }
            char[] separators = { '\\', '/' };
            string[] parts = fileName.Split(separators);
            string tail = parts[parts.Length - 1];
            string head = parts[0] + fileName[parts[0].Length] + "...";
            for (int i = parts.Length - 2; i > 0; i--)
            {
                string longer = parts[i] + fileName[fileName.Length - tail.Length - 1] + tail;
                if (head.Length + 1 + longer.Length > maxLen)
                {
                    break;
                }
                tail = longer;
            }
            string shortName = head + fileName[fileName.Length - tail.Length - 1] + tail;
            if (shortName.Length > maxLen)
            {
                shortName = "..." + fileName.Substring(fileName.Length - maxLen + 3);
            }
            return shortName;
        }
    }
}
