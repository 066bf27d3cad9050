using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Wrapper for the Detail module (Detailman.arx); every import depends on the module
	/// being loaded in the host process.
	/// </summary>
	class ARXCallDetail : ARXCall
	{
		[DllImport("Detailman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder s, int maxCount);

		/// <summary>
		/// Stores the current options in the module; false when it did not save.
		/// </summary>
		[DllImport("Detailman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_SaveOptions();

		/// <summary>
		/// 1 shows the image frame, 0 hides it.
		/// </summary>
		[DllImport("Detailman.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_SetImageFrame(int frame);

		/// <summary>
		/// The module reads value as an angle or length (unitsType) and writes it back formatted
		/// into s; the result is the unit code it read, below 0 when it could not read it.
		/// </summary>
		[DllImport("Detailman.arx", CharSet = CharSet.Auto)]
		internal static extern int Manager_CB_GetLAUnits
			([MarshalAs(UnmanagedType.LPWStr)] string value, StringBuilder s, int maxCount, int unitsType, int units);

		[DllImport("Detailman.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_GetHelp([MarshalAs(UnmanagedType.LPWStr)] string helpKeyWord);

		[DllImport("Detailman.arx", CharSet = CharSet.Auto)]
		internal static extern IntPtr Manager_CB_GetDocHWnd();
	}
}
