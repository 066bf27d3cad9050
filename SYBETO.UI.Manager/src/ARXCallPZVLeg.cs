/*
 * Declares native entry points exported by PzvLegende.arx that supply legend layout settings, text
 * styles and layer name/key mappings. Every getter except help and the window handle writes its
 * answer as text into caller-created StringBuilder buffers limited by maxCount and returns a bool
 * for success, so callers must parse numeric settings from the returned strings themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SYBETO.UI.Manager
{
	class ARXCallPZVLeg : ARXCall
	{
		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetLayerControlName
			([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder sLayerName, int maxCount);

		/// <summary>
		/// The layout getters take no input and only fill the buffer; the size passed should not
		/// exceed the buffer's capacity.
		/// </summary>
		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegColumnDistance(StringBuilder s, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegColumnLength(StringBuilder s, int maxCount);

		/// <summary>
		/// Height and width come back in two separate buffers that share the single maxCount limit,
		/// so both must be at least that large.
		/// </summary>
		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegBoxSize(StringBuilder sHeight, StringBuilder sWidth, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegBoxTextDistance(StringBuilder s, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegBoxItemDistance(StringBuilder s, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegHeaderBoxDistance(StringBuilder s, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegBoxHeaderDistance(StringBuilder s, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegTextHeight(StringBuilder s, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegChapterNumberDistance(StringBuilder s, int maxCount);

		/// <summary>
		/// The current text style is passed in and the chosen style is written to the buffer; the
		/// bool reports whether a style was returned.
		/// </summary>
		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegChapterTextStyle([MarshalAs(UnmanagedType.LPWStr)] string oldTextStyle, StringBuilder s, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegTextStyle([MarshalAs(UnmanagedType.LPWStr)] string oldTextStyle, StringBuilder s, int maxCount);

		/// <summary>
		/// This call and the next map in opposite directions, layer key to name and name to key,
		/// each through its own output buffer.
		/// </summary>
		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegLayerNameByKey([MarshalAs(UnmanagedType.LPWStr)] string layerKey, StringBuilder layerName, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern bool Manager_CB_GetPZVLegLayerKeyByName([MarshalAs(UnmanagedType.LPWStr)] string layerName, StringBuilder layerKey, int maxCount);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern void Manager_CB_GetHelp([MarshalAs(UnmanagedType.LPWStr)] string helpKeyWord);

		[DllImport("PzvLegende.arx", CharSet = CharSet.Auto)]
		internal static extern IntPtr Manager_CB_GetDocHWnd();
	}
}
