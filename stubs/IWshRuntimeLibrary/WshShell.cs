// Stand-in for the Windows Script Host shell interop (IWshRuntimeLibrary), which is COM and not served:
// only the members ShortcutTools calls. Writes and reads a real shortcut file in the Shell Link (.lnk)
// binary format of the published MS-SHLLINK specification: header, LinkInfo holding the target path,
// and the name, arguments and icon strings.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string pathLink);
    }

    public class WshShellClass : WshShell
    {
        /// <summary>
        /// As with the shell object, an existing file is loaded, so its values can be read or changed.
        /// </summary>
        public object CreateShortcut(string pathLink)
        {
            // Every path gives an IWshShortcut here. The Windows shell object gives a URL shortcut
            // object for a .url path and refuses a path that ends in neither .lnk nor .url.
            IWshShortcut shortcut = new IWshShortcut(pathLink);
            if (File.Exists(pathLink))
            {
                shortcut.Load();
            }
            return shortcut;
        }
    }

    public class IWshShortcut
    {
        const uint HasLinkTargetIDList = 0x01, HasLinkInfo = 0x02, HasName = 0x04, HasRelativePath = 0x08,
            HasWorkingDir = 0x10, HasArguments = 0x20, HasIconLocation = 0x40, IsUnicode = 0x80;
        static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

        readonly string fullName;

        public IWshShortcut(string fullName)
        {
            this.fullName = fullName;
            TargetPath = string.Empty;
            Arguments = string.Empty;
            IconLocation = string.Empty;
            Description = string.Empty;
        }

        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string IconLocation { get; set; }
        public string Description { get; set; }

        public void Save()
        {
            // Unlike the Windows shell, Save writes no item ID list, working directory or window
            // style, and leaves the file times zero. The target can then be found only through
            // LinkInfo.
            uint flags = HasLinkInfo | IsUnicode;
            if (!string.IsNullOrEmpty(Description)) flags |= HasName;
            if (!string.IsNullOrEmpty(Arguments)) flags |= HasArguments;
            if (!string.IsNullOrEmpty(IconLocation)) flags |= HasIconLocation;

            using (BinaryWriter w = new BinaryWriter(File.Create(fullName)))
            {
                // ShellLinkHeader, 76 bytes: times, size and hot key left zero, SW_SHOWNORMAL.
                w.Write(0x4C);
                w.Write(LinkClsid.ToByteArray());
                w.Write(flags);
                w.Write(0);
                w.Write(new byte[24]);
                w.Write(0);
                w.Write(0);
                w.Write(1);
                w.Write((ushort)0);
                w.Write(new byte[10]);

                // LinkInfo with a local volume and the target both as ANSI and as Unicode path.
                string target = TargetPath ?? string.Empty;
                byte[] ansi = Encoding.Default.GetBytes(target + "\0");
                byte[] unicode = Encoding.Unicode.GetBytes(target + "\0");
                const int headerSize = 0x24, volumeIdSize = 0x11;
                int localBasePathOffset = headerSize + volumeIdSize;
                int commonPathSuffixOffset = localBasePathOffset + ansi.Length;
                int unicodeOffset = commonPathSuffixOffset + 1;
                int unicodeSuffixOffset = unicodeOffset + unicode.Length;
                w.Write(unicodeSuffixOffset + 2);
                w.Write(headerSize);
                w.Write(1);
                w.Write(headerSize);
                w.Write(localBasePathOffset);
                w.Write(0);
                w.Write(commonPathSuffixOffset);
                w.Write(unicodeOffset);
                w.Write(unicodeSuffixOffset);
                w.Write(volumeIdSize);
                w.Write(3);
                w.Write(0);
                w.Write(0x10);
                w.Write((byte)0);
                w.Write(ansi);
                w.Write((byte)0);
                w.Write(unicode);
                w.Write((ushort)0);

                // StringData in the order of the format; each is a character count and UTF-16 text.
                if ((flags & HasName) != 0) WriteString(w, Description);
                if ((flags & HasArguments) != 0) WriteString(w, Arguments);
                if ((flags & HasIconLocation) != 0) WriteString(w, IconLocation);

                // TerminalBlock: no extra data blocks.
                w.Write(0);
            }
        }

        internal void Load()
        {
            byte[] data = File.ReadAllBytes(fullName);
            if (data.Length < 0x4C || BitConverter.ToInt32(data, 0) != 0x4C)
            {
                return;
            }
            byte[] clsid = new byte[16];
            Array.Copy(data, 4, clsid, 0, 16);
            if (new Guid(clsid) != LinkClsid)
            {
                return;
            }

            uint flags = BitConverter.ToUInt32(data, 20);
            int pos = 0x4C;
            if ((flags & HasLinkTargetIDList) != 0)
            {
                pos += 2 + BitConverter.ToUInt16(data, pos);
            }
            if ((flags & HasLinkInfo) != 0)
            {
                int linkInfoSize = BitConverter.ToInt32(data, pos);
                int headerSize = BitConverter.ToInt32(data, pos + 4);
                int linkInfoFlags = BitConverter.ToInt32(data, pos + 8);
                // Only a local-volume LinkInfo is read. A network target, or a link that has only
                // an item ID list, leaves TargetPath empty, where the shell would still give the
                // path.
                if ((linkInfoFlags & 1) != 0)
                {
                    if (headerSize >= 0x24)
                    {
                        TargetPath = ReadUnicodeZ(data, pos + BitConverter.ToInt32(data, pos + 0x1C))
                            + ReadUnicodeZ(data, pos + BitConverter.ToInt32(data, pos + 0x20));
                    }
                    else
                    {
                        TargetPath = ReadAnsiZ(data, pos + BitConverter.ToInt32(data, pos + 0x10))
                            + ReadAnsiZ(data, pos + BitConverter.ToInt32(data, pos + 0x18));
                    }
                }
                pos += linkInfoSize;
            }

            bool unicode = (flags & IsUnicode) != 0;
            if ((flags & HasName) != 0) Description = ReadString(data, ref pos, unicode);
            // The relative path and the working directory are read past and dropped, because this
            // class has no WorkingDirectory or RelativePath property as the shell object has.
            if ((flags & HasRelativePath) != 0) ReadString(data, ref pos, unicode);
            if ((flags & HasWorkingDir) != 0) ReadString(data, ref pos, unicode);
            if ((flags & HasArguments) != 0) Arguments = ReadString(data, ref pos, unicode);
            if ((flags & HasIconLocation) != 0) IconLocation = ReadString(data, ref pos, unicode);
        }

        static void WriteString(BinaryWriter w, string value)
        {
            w.Write((ushort)value.Length);
            w.Write(Encoding.Unicode.GetBytes(value));
        }

        static string ReadString(byte[] data, ref int pos, bool unicode)
        {
            int count = BitConverter.ToUInt16(data, pos);
            int byteCount = unicode ? count * 2 : count;
            string value = (unicode ? Encoding.Unicode : Encoding.Default).GetString(data, pos + 2, byteCount);
            pos += 2 + byteCount;
            return value;
        }

        static string ReadAnsiZ(byte[] data, int start)
        {
            int end = Array.IndexOf(data, (byte)0, start);
            return Encoding.Default.GetString(data, start, end - start);
        }

        static string ReadUnicodeZ(byte[] data, int start)
        {
            int end = start;
            while (data[end] != 0 || data[end + 1] != 0)
            {
                end += 2;
            }
            return Encoding.Unicode.GetString(data, start, end - start);
        }
    }
}
