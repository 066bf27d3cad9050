using System;
using System.Runtime.InteropServices;

namespace ExplorerControls
{
	/// <summary>
	/// The Windows shell interfaces that Thumbnail asks for a thumbnail extractor. Only the slots
	/// Thumbnail calls are declared; the _VtblGap method keeps GetUIObjectOf at its place in the
	/// COM vtable. Without a Windows shell (Mono) CShItem.GetParentOf gives null and the lists draw
	/// their thumbnails with managed code instead (ExpListItem.GetThumbnail).
	/// </summary>
	public class ShellDll
	{
		[ComImport()]
		[Guid("00000000-0000-0000-C000-000000000046")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IUnknown
		{
		}

		[ComImport()]
		[Guid("000214E6-0000-0000-C000-000000000046")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IShellFolder
		{
			// ParseDisplayName, EnumObjects, BindToObject, BindToStorage, CompareIDs,
			// CreateViewObject, GetAttributesOf
			void _VtblGap1_7();

			[PreserveSig()]
			int GetUIObjectOf(IntPtr hwndOwner, int cidl, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] IntPtr[] apidl, ref Guid riid, ref int rgfReserved, [MarshalAs(UnmanagedType.Interface)] ref IUnknown ppv);
		}

		internal static readonly bool HasShell = Environment.OSVersion.Platform == PlatformID.Win32NT && Type.GetType("Mono.Runtime") == null;

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		internal static extern int SHParseDisplayName(string pszName, IntPtr pbc, out IntPtr ppidl, uint sfgaoIn, out uint psfgaoOut);

		[DllImport("shell32.dll")]
		internal static extern int SHBindToParent(IntPtr pidl, ref Guid riid, out IShellFolder ppv, out IntPtr ppidlLast);
	}
}
