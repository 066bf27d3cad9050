using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Wrapper for the House module (Houseman.arx); every import depends on the module
	/// being loaded in the host process.
	/// </summary>
	class ARXCallHouse : ARXCall
	{
		[DllImport("Houseman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder s, int maxCount);

		[DllImport("Houseman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerControlName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder s, int maxCount);

		/// <summary>
		/// Stores the current options in the module; false when it did not save.
		/// </summary>
		[DllImport("Houseman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_SaveOptions();

		[DllImport("Houseman.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_GetHelp([MarshalAs(UnmanagedType.LPWStr)] string helpKeyWord);

		[DllImport("Houseman.arx", CharSet = CharSet.Auto)]
		internal static extern IntPtr Manager_CB_GetDocHWnd();
	}
}
