using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Wrapper for the Cmd module (Cmdman.arx); every import depends on the module
	/// being loaded in the host process.
	/// </summary>
	class ARXCallCmd : ARXCall
	{
		[DllImport("Cmdman.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_GetHelp([MarshalAs(UnmanagedType.LPWStr)] string helpKeyWord);

		[DllImport("Cmdman.arx", CharSet = CharSet.Auto)]
		internal static extern IntPtr Manager_CB_GetDocHWnd();
	}
}
