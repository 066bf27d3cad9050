/*
 * Produces a shell thumbnail for a CShItem as a managed Bitmap through the shell's IExtractImage
 * COM interface. The parent folder and the item's last PIDL are resolved first, then the parent is
 * asked for an extractor, which is given the requested size and aspect flag before it extracts an
 * HBITMAP that is copied into a Bitmap. Any failure returns null, and the finally block deletes
 * the GDI handle and releases every COM object obtained.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace ExplorerControls
{
	/// <summary>
	/// With an IUnknown-based interface, method order must match the native vtable, so GetLocation
	/// has to stay before Extract.
	/// </summary>
	[ComImport()]
	[Guid("BB2E617C-0920-11d1-9A0B-00C04FC2D6C1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IExtractImage
	{
		void GetLocation([Out()] [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszPathBuffer, int cch, ref int pdwPriority, ref Size prgSize, int dwRecClrDepth, ref int pdwFlags);
		void Extract(out IntPtr phBmpThumbnail);
	}
	/// <summary>
	/// Bit flags for pdwFlags; only IEIFLAG_ASPECT is passed here.
	/// </summary>
	internal enum IEIFLAG:int
	{
		IEIFLAG_ASYNC = 0x0001,
		IEIFLAG_CACHE = 0x0002,
		IEIFLAG_ASPECT = 0x0004,
		IEIFLAG_OFFLINE = 0x0008,
		IEIFLAG_GLEAM = 0x0010,
		IEIFLAG_SCREEN = 0x0020,
		IEIFLAG_ORIGSIZE = 0x0040,
		IEIFLAG_NOSTAMP = 0x0080,
		IEIFLAG_NOBORDER = 0x0100,
		IEIFLAG_QUALITY = 0x0200
	}
	[ClassInterface(ClassInterfaceType.None)]
	public class Thumbnail
	{
		private const string GUID_IEXTRACTIMAGE = "BB2E617C-0920-11d1-9A0B-00C04FC2D6C1";
		public static Bitmap ExtractThumbNail(CShItem file)
		{
			// Defaults to a 96x96 thumbnail.
			return ExtractThumbNail(file, new Size(96, 96));
		}
		public static Bitmap ExtractThumbNail(CShItem file, Size imageSize)
		{
			IntPtr hBitmap = IntPtr.Zero;
			IExtractImage extractImage = null;
			ShellDll.IShellFolder oParentShellFolder = null;
			IntPtr pidlLast = IntPtr.Zero;
			ShellDll.IUnknown oUnknown = null;
			Bitmap image = null;
			oParentShellFolder = CShItem.GetParentOf(file.PIDL, ref pidlLast);
			try
			{
				int hr = 0;
				int reserved = 0;
				Guid imageGUID = new Guid(GUID_IEXTRACTIMAGE);
				// Asks for a UI object for exactly one child by its relative PIDL; a non-zero
				// HRESULT becomes an exception, which the catch turns into null.
				hr = oParentShellFolder.GetUIObjectOf(IntPtr.Zero, 1, new IntPtr[1] { pidlLast }, ref imageGUID, ref reserved, ref oUnknown);
				if (hr != 0)
				{
					Marshal.ThrowExceptionForHR(hr);
				}
				extractImage = (IExtractImage)oUnknown;
				if (extractImage != null)
				{
					StringBuilder pathBuffer = new StringBuilder(260, 260);
					int priority = 0;
					int flags = (int)IEIFLAG.IEIFLAG_ASPECT;
					int clrDepth = 32;
					// GetLocation must run before Extract because it passes the requested size,
					// color depth and flags.
					extractImage.GetLocation(pathBuffer, pathBuffer.Capacity, ref priority, ref imageSize, clrDepth, ref flags);
					extractImage.Extract(out hBitmap);
					if (hBitmap != IntPtr.Zero)
					{
						// FromHbitmap copies the pixels, so deleting the handle in finally leaves
						// the Bitmap usable.
						image = Image.FromHbitmap(hBitmap);
						image.MakeTransparent();
					}
					return image;
				}
				return null;
			}
			catch (Exception)
			{
				return null;
			}
			finally
			{
				if (hBitmap != IntPtr.Zero)
					DeleteObject(hBitmap);
				if (oUnknown != null)
				{
					Marshal.ReleaseComObject(oUnknown);
					oUnknown = null;
				}
				if (oParentShellFolder != null)
				{
					Marshal.ReleaseComObject(oParentShellFolder);
					oParentShellFolder = null;
				}
				if (extractImage != null)
				{
					Marshal.ReleaseComObject(extractImage);
					extractImage = null;
				}
				pidlLast = IntPtr.Zero;
			}
		}
		[DllImport("gdi32", CharSet = CharSet.Auto)]
		private static extern int DeleteObject(IntPtr hObject);
	}
}
