using System;
using System.Runtime.InteropServices;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Base of the module wrappers: the window and keyboard queries every manager shares. They
	/// go to the system's user32, not to a module.
	/// </summary>
	class ARXCall
	{
		[StructLayout(LayoutKind.Sequential)]
		struct POINT
		{
			public int X;
			public int Y;
		}

		[DllImport("user32.dll")]
		static extern bool GetCursorPos(out POINT lpPoint);

		[DllImport("user32.dll")]
		static extern IntPtr WindowFromPoint(POINT point);

		/// <summary>
		/// -32767 means the key went down since the last call.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern short GetAsyncKeyState(int vKey);

		/// <summary>
		/// The window below the mouse pointer; compared with the module's document window to see
		/// whether a drop ends on the drawing.
		/// </summary>
		internal static IntPtr GetWindowUnderCursor()
		{
			POINT pt;
			if (!GetCursorPos(out pt)) return IntPtr.Zero;
			return WindowFromPoint(pt);
		}
	}
}
