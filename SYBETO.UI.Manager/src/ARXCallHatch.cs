using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Wrapper for the Hatch module (Hatchman.arx); every import depends on the module
	/// being loaded in the host process.
	/// </summary>
	class ARXCallHatch : ARXCall
	{
		[DllImport("Hatchman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder s, int maxCount);

		[DllImport("Hatchman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerControlName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder s, int maxCount);

		/// <summary>
		/// Stores the current options in the module; false when it did not save.
		/// </summary>
		[DllImport("Hatchman.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_SaveOptions();

		/// <summary>
		/// The module reads value as an angle or length (unitsType) and writes it back formatted
		/// into s; the result is the unit code it read, below 0 when it could not read it.
		/// </summary>
		[DllImport("Hatchman.arx", CharSet = CharSet.Auto)]
		internal static extern int Manager_CB_GetLAUnits
			([MarshalAs(UnmanagedType.LPWStr)] string value, StringBuilder s, int maxCount, int unitsType, int units);

		[DllImport("Hatchman.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_GetHelp([MarshalAs(UnmanagedType.LPWStr)] string helpKeyWord);

		[DllImport("Hatchman.arx", CharSet = CharSet.Auto)]
		internal static extern IntPtr Manager_CB_GetDocHWnd();
	}
}
