using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ExplorerControls.Tests
{
	/// <summary>
	/// Writes a small AutoCAD slide in the layout ImageSLD.ReadSLDFile reads: 13 header characters,
	/// 6 bytes, width and height, 6 bytes, the byte-order mark 0x34 0x12 (low byte first), then
	/// 16-bit records up to the end record 0xFC00.
	/// </summary>
	internal static class SlideFile
	{
		public static void Write(string path, ushort width, ushort height, params ushort[] words)
		{
			List<byte> bytes = new List<byte>(Encoding.ASCII.GetBytes("AutoCAD Slide"));
			bytes.AddRange(new byte[] { 0x0D, 0x0A, 0x1A, 0x00, 0x56, 0x02 });
			AddWord(bytes, width);
			AddWord(bytes, height);
			bytes.AddRange(new byte[6]);
			bytes.AddRange(new byte[] { 0x34, 0x12 });
			foreach (ushort w in words)
				AddWord(bytes, w);
			AddWord(bytes, 0xFC00);
			File.WriteAllBytes(path, bytes.ToArray());
		}

		private static void AddWord(List<byte> bytes, ushort w)
		{
			bytes.Add((byte)(w & 0xFF));
			bytes.Add((byte)(w >> 8));
		}
	}
}
