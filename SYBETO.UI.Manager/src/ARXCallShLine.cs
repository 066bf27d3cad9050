using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Wrapper for the ShLine module (Shlineman.arx); every import depends on the module
	/// being loaded in the host process.
	/// </summary>
	class ARXCallShLine : ARXCall
	{
		/// <summary>
		/// The line type picks the line inside the file; an empty one stands for the file itself.
		/// </summary>
		[DllImport("Shlineman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, [MarshalAs(UnmanagedType.LPWStr)] string lineType, StringBuilder s, int maxCount);

		[DllImport("Shlineman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerControlName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, [MarshalAs(UnmanagedType.LPWStr)] string lineType, StringBuilder s, int maxCount);

		/// <summary>
		/// Stores the current options in the module; false when it did not save.
		/// </summary>
		[DllImport("Shlineman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_SaveOptions();

		[DllImport("Shlineman.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_GetHelp([MarshalAs(UnmanagedType.LPWStr)] string helpKeyWord);

		[DllImport("Shlineman.arx", CharSet = CharSet.Auto)]
		internal static extern IntPtr Manager_CB_GetDocHWnd();
	}
}
