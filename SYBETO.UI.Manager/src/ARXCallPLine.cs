using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Wrapper for the PLine module (Plineman.arx); every import depends on the module
	/// being loaded in the host process.
	/// </summary>
	class ARXCallPLine : ARXCall
	{
		[DllImport("Plineman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder s, int maxCount);

		[DllImport("Plineman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerControlName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder s, int maxCount);

		/// <summary>
		/// Stores the current options in the module; false when it did not save.
		/// </summary>
		[DllImport("Plineman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_SaveOptions();

		/// <summary>
		/// 1 shows the image frame, 0 hides it.
		/// </summary>
		[DllImport("Plineman.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_SetImageFrame(int frame);

		/// <summary>
		/// Switches the module's association reactor on or off.
		/// </summary>
		[DllImport("Plineman.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_SetReactor(bool active);

		[DllImport("Plineman.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_GetHelp([MarshalAs(UnmanagedType.LPWStr)] string helpKeyWord);

		[DllImport("Plineman.arx", CharSet = CharSet.Auto)]
		internal static extern IntPtr Manager_CB_GetDocHWnd();
	}
}
