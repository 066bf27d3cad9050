/*
 * Declares native entry points exported by PflLeg.arx. Both layer-name calls take an object path
 * and fill a caller-created StringBuilder up to maxCount characters, returning success as a bool;
 * the others open help for a keyword and return a document window handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SYBETO.UI.Manager
{
	class ARXCallPLLeg : ARXCall
	{
		[DllImport("PflLeg.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder s, int maxCount);

		[DllImport("PflLeg.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerControlName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder s, int maxCount);

		[DllImport("PflLeg.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_GetHelp([MarshalAs(UnmanagedType.LPWStr)] string helpKeyWord);

		[DllImport("PflLeg.arx", CharSet = CharSet.Auto)]
		internal static extern IntPtr Manager_CB_GetDocHWnd();
	}
}
