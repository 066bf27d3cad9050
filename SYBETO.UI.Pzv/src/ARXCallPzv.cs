/*
 * Declares the native functions of Pzv.arx used by the managed UI: setters pass the database path,
 * scale, reactor state or a file name, and getters return text through StringBuilder buffers. The
 * maxCount argument tells the native side how many characters it may write, so it has to match the
 * capacity the caller gave the StringBuilder.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// P/Invoke entry points into the plan-symbol module of the CAD host; the getters fill the
    /// caller's StringBuilder and return whether a value was written. Outside the host the module
    /// is missing and every call throws, which the callers catch.
    /// </summary>
    class ARXCallPzv
    {
        /// <summary>
        /// CharSet.Auto marshals strings as UTF-16 on Windows NT-based systems, the same encoding
        /// the explicit LPWStr parameters request.
        /// </summary>
        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern void Pzv_CB_SetDbPath([MarshalAs(UnmanagedType.LPWStr)] string dbPath);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern void Pzv_CB_DbModified();

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern void Pzv_CB_GetHelp([MarshalAs(UnmanagedType.LPWStr)] string helpKey);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern void Pzv_CB_SetScale([MarshalAs(UnmanagedType.LPWStr)] string scale);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern void Pzv_CB_SetReactor(bool reactorOn);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern bool Pzv_CB_SaveOptions();

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern void Pzv_CB_SaveLtxFile([MarshalAs(UnmanagedType.LPWStr)] string fileName);

        /// <summary>
        /// Returned as IntPtr so the handle keeps the pointer size of the process on both 32-bit
        /// and 64-bit hosts.
        /// </summary>
        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern IntPtr Pzv_CB_GetDocHWnd();

        /// <summary>
        /// Unlike the other getters this returns an int rather than a bool, and the units are
        /// passed as plain integers whose meaning rests with the native side.
        /// </summary>
        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern int Pzv_CB_GetLAUnits([MarshalAs(UnmanagedType.LPWStr)] string value, StringBuilder outValue,
                                                     int maxCount, int unitsType, int currentUnits);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern bool Pzv_CB_GetLayerControlKey([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder sKey, int maxCount);

        /// <summary>
        /// Two output buffers share one maxCount, so both StringBuilders need at least that
        /// capacity.
        /// </summary>
        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern bool Pzv_CB_GetLTypeFile([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder sLTypeFile,
                                                        StringBuilder sLType, int maxCount);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern bool Pzv_CB_GetHatchName([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder sName, int maxCount);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern bool Pzv_CB_GetPlmName([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder sName, int maxCount);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern bool Pzv_CB_GetBlockName([MarshalAs(UnmanagedType.LPWStr)] string objectPath, StringBuilder sName, int maxCount);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern bool Pzv_CB_GetBalanceClass([MarshalAs(UnmanagedType.LPWStr)] string objectType, StringBuilder sBalanceClassId, int maxCount);

        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern bool Pzv_CB_GetObjectKey([MarshalAs(UnmanagedType.LPWStr)] string symbolId, StringBuilder sObjectKey, int maxCount, bool wizard);

        /// <summary>
        /// The file name is passed as a StringBuilder rather than a string, so the native side gets
        /// a writable buffer; only one maxCount is given for both buffers.
        /// </summary>
        [DllImport("Pzv.arx", CharSet = CharSet.Auto)]
        internal static extern bool Pzv_CB_GetLtxKey(StringBuilder sFileName, StringBuilder sLtxKey, int maxCount);
    }
}
