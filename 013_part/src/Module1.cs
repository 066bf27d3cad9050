/*
 * Connects managed code with the native C++/MFC side of a CAD plug-in. It declares P/Invoke entry
 * points into the C runtime, Win32, GDI and GDI+, MFC/ATL, docking-pane types and the host CAD
 * API, and implements static helpers that take native structs as their first argument. The helpers
 * fall into a few groups: document and editor reactor callbacks that forward to the pDct and pDcx
 * members, GCHandle slots that tie native structs to managed dialogs and strings, geometry and
 * string helpers for polylines, arcs and shape definitions, result-buffer and type-code mappings,
 * and module start-up and shutdown bookkeeping. Start-up goes through Initialize, which counts
 * live app domains in bdl and stores a failure message in a GCHandle before each step.
 * DomainUnload, Cleanup and NativeExitCallback undo that state, while the lock and exit-list
 * helpers share lockHandle, lockReferenceCount and the encoded exit-list pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Diagnostics;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Every static field in this block carries FixedAddressValueType, so the runtime keeps each
    /// one at a single address for the life of the app domain and native code may hold a pointer to
    /// it across garbage collections.
    /// </summary>
    [FixedAddressValueType]
    internal static a.co moduleLink;
    [FixedAddressValueType]
    internal static a.co mainLink;
    [FixedAddressValueType]
    internal static a.co wizardLink;
    /// <summary>
    /// ResetVtablesState sets this back to 0; it is one of several start-up state fields that have
    /// a matching Reset method further down.
    /// </summary>
    [FixedAddressValueType]
    internal static f.Progress.State vtablesState;
    /// <summary>
    /// ResetIsDefaultDomain clears this flag back to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    /// <summary>
    /// ResetNativeState sets this back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static f.Progress.State nativeState;
    /// <summary>
    /// ResetPerProcessState sets this back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static f.Progress.State perProcessState;
    /// <summary>
    /// DomainUnload swaps this to 1 with Interlocked.Exchange and goes on only when the old value
    /// was 0, so the unload teardown runs once even if the event arrives twice or on two threads;
    /// ResetUninitialized sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitialized;
    /// <summary>
    /// While this is 0, DomainUnload does nothing at all; ResetInitialized clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static int initialized;
    [FixedAddressValueType]
    internal static f.Progress.State perAppDomainState;
    /// <summary>
    /// Set to 32 by _initatexit_app_domain, which is the number of 8-byte function-pointer slots
    /// that fit in the 256-byte block it allocates (256 / 8 = 32).
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Holds the value returned by _encode_pointer for the exit-list block, not the raw address, so
    /// it has to go through _decode_pointer before it is dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Starts out equal to __onexitbegin_app_domain when _initatexit_app_domain builds the list, so
    /// the list holds no entries at first.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Counts callers of InitializeLock/AddLockReference; ReleaseLock decrements it and calls cox
    /// when it reaches 0, so adds and releases must balance.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockReferenceCount;
    /// <summary>
    /// Raw GCHandle value for the lock object; GetLockObjectHandle converts it back only when
    /// non-null, and AddLockReference sets it to null before calling cov with a fresh object.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* lockHandle;

    /// <summary>
    /// All declarations in this class share one pattern: Cdecl calls, SetLastError=true so the
    /// marshaller saves the thread's last Win32 error right after the call for
    /// Marshal.GetLastWin32Error, and SuppressUnmanagedCodeSecurity to skip the unmanaged-code
    /// permission stack walk. This one frees a result-buffer chain from the host CAD API; RbRelease
    /// passes the head stored in a CEAWS_rb here and then zeroes the slot so the same chain is
    /// never freed twice.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acutRelRb(resbuf* p0);

    /// <summary>
    /// Searches a named symbol table for a symbol and returns a result-buffer chain, or null when
    /// nothing matches; the caller owns a returned chain and releases it with acutRelRb.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe resbuf* acdbTblSearch(char* p0, char* p1, int p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cpg(ATL.bb* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.az* cph(std.az* p0, std.az* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cpi(std.az* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* cpj(std.az* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint cpk(CArchive* p0, void* p1, uint p2);

    /// <summary>
    /// The MFC helper throws a CArchiveException built from the cause code and file name, so
    /// control does not come back to the caller normally.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AfxThrowArchiveException(int p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cpl(CArchive* p0, void* p1, uint p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong cpm(CArchive* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cpn(CArchive* p0, ulong p1);

    /// <summary>
    /// Returns the host's document manager; document reactors such as those handled by
    /// DocumentCreated are attached through this object.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcApDocManager* acDocManagerPtr();

    /// <summary>
    /// Returns the host's main MDI frame window, a common parent for dialogs and docking panes.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CMDIFrameWnd* acedGetAcadFrame();

    /// <summary>
    /// Calls a function registered with the host's function table; the argument list comes in p0
    /// and the result chain is written to p1, which the caller must release with acutRelRb.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedInvoke(resbuf* p0, resbuf** p1);

    /// <summary>
    /// MarshalAs(U1) on the return reads the native result as a one-byte bool instead of the
    /// default four-byte Win32 BOOL; the same attribute appears on every bool-returning declaration
    /// below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool cpo(ATL.ch* p0);

    /// <summary>
    /// One of several cpp overloads that differ only in their trailing parameters;
    /// WMStringConstruct uses the char* and ATL.bb* forms.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cpp(ATL.bb* p0, ATL.IAtlStringMgr* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.IAtlStringMgr* cpq(ATL.bb* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cpr(ATL.ch* p0, char* p1, int p2, char* p3, int p4);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cps(ATL.bb* p0, ATL.bb* p1);

    /// <summary>
    /// The MFC helper throws a CInvalidArgException and does not return normally.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void AfxThrowInvalidArgException();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cpp(ATL.bb* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cpp(ATL.bb* p0, ATL.bb* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cpt(ATL.ch* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cpu(char* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cps(ATL.bb* p0, char* p1);

    /// <summary>
    /// ThrowHResult calls this for the single value -2147024882; the MFC helper throws a
    /// CMemoryException and does not return normally.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void AfxThrowMemoryException();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.ch* cpv(ATL.ch* p0, ATL.IAtlStringMgr* p1);

    /// <summary>
    /// Returns the MFC string manager that ATL string objects use for their buffers.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cpp(ATL.bb* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cpw(ATL.ch* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cpx(ATL.bb* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cpy(ATL.ch* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* cpz(ATL.ch* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* cqa(ulong p0);

    /// <summary>
    /// This group of __Cxx functions comes from the C++ exception-handling runtime; they register,
    /// query and filter native C++ exception objects while a managed frame is active.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// The @ prefix lets the C# keyword new be used as the method name; it takes a byte count and
    /// returns a native block, which the matching delete extern releases.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(ulong p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* cqb(std.exception* p0, std.exception* p1);

    /// <summary>
    /// Fills p2 bytes at p0 with the low byte of p1 and returns p0.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memset(void* p0, int p1, ulong p2);

    /// <summary>
    /// Returns 0 on success and a nonzero error code when a pointer is null or the destination size
    /// p1 is smaller than the byte count p3; memmove_s copies correctly when the two ranges
    /// overlap.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memmove_s(void* p0, ulong p1, void* p2, ulong p3);

    /// <summary>
    /// Same checks as memmove_s, but on error the C runtime also clears the destination, and
    /// overlapping ranges give undefined results.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memcpy_s(void* p0, ulong p1, void* p2, ulong p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqc(void* p0);

    /// <summary>
    /// ScalarDelete, ListDeallocate and MapDeallocate release native memory through this extern;
    /// the two-argument delete further down is a separate managed method with an empty body.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqd(std.exception* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bmd(CDialog* p0, char* p1, CWnd* p2);

    /// <summary>
    /// Returns nonzero when the window was disabled before the call, not whether the call
    /// succeeded.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int EnableWindow(HWND__* p0, int p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cqe(CWnd* p0, CControlCreationInfo* p1, uint p2, tagPOINT* p3, tagSIZE* p4, CWnd* p5, uint p6);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void AfxmEnsureManagedInitialization();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CWnd* cqf(CWnd* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long cqg(CWnd* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CControlCreationInfo* cqh(CControlCreationInfo* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqi(CWnd* p0, tagRECT* p1);

    /// <summary>
    /// Client coordinates always have left and top at 0, so right and bottom give the client width
    /// and height.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cqj(CDialog* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CDialog* cqk(CDialog* p0, uint p1, CWnd* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cql(CXTPDockingPaneMiniWnd* p0, int p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cqm(CXTPDockingPaneMiniWnd* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqn(CWnd* p0, int p1, int p2, int p3, int p4, int p5);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cqo(CXTPDockingPane* p0);

    /// <summary>
    /// Returns nonzero on success; on failure the marshaller keeps the error code because
    /// SetLastError is set.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteFileW(char* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqp(CXTPDockingPane* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cqq(CWnd* p0, int p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cqr(CWnd* p0, CWnd* p1, int p2, int p3, int p4, int p5, uint p6);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqs(CWnd* p0, char* p1);

    /// <summary>
    /// Sends synchronously and returns the window procedure's result; PostMessageW further down
    /// queues the message and returns at once.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);

    /// <summary>
    /// Unlike GetClientRect, the rectangle is in screen coordinates and includes the non-client
    /// frame.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqt(CDialog* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqu(CDialog* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqv(CWnd* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cqw(CDialog* p0);

    /// <summary>
    /// Copies the rectangle at p1 into p0 and returns nonzero on success.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CopyRect(tagRECT* p0, tagRECT* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CRuntimeClass* cqx();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* cqy(ATL.ch* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __POSITION* cqz(CStringList* p0, ATL.bb* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __POSITION* cra(CStringList* p0, char* p1, __POSITION* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cpp(ATL.bb* p0, sbyte* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void crb(CStringList* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CStringList* crc(CStringList* p0, long p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* crd(ATL.bb* p0, char* p1);

    /// <summary>
    /// Appends p1 to p0 with no bounds check, so p0 must have room for both strings plus the
    /// terminator.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* wcscat(char* p0, char* p1);

    /// <summary>
    /// Returns 0 when the text does not start with a number, so 0 cannot be told apart from a
    /// failed parse; WMStringToInt relies on this.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wtoi(char* p0);

    /// <summary>
    /// Reads a host system variable into the result buffer at p1 and returns the host status code.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedGetVar(char* p0, resbuf* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* wcscpy(char* p0, char* p1);

    /// <summary>
    /// Returns p0 minus p1 in seconds as a double.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double _difftime64(long p0, long p1);

    /// <summary>
    /// Returns the current time and also stores it at p0 when p0 is non-null.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long _time64(long* p0);

    /// <summary>
    /// Returns 0 when the path exists and allows the requested mode, and -1 otherwise; mode 0 tests
    /// only for existence.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _waccess(char* p0, int p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cre(ATL.bb* p0);

    /// <summary>
    /// Asks the user for a point; p0 is an optional base point (null for none), p1 the prompt and
    /// p2 receives the picked point.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedGetPoint(double* p0, char* p1, double* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* crd(ATL.bb* p0, ATL.ch* p1);

    /// <summary>
    /// Returns the angle in radians of the line from p0 to p1, measured counterclockwise from the X
    /// axis; BulgeToArc, AddArc, auf_bog and oefwin build on it.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double acutAngle(double* p0, double* p1);

    /// <summary>
    /// Returns the entity's definition as a result-buffer chain owned by the caller, to be released
    /// with acutRelRb.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe resbuf* acdbEntGet(long* p0);

    /// <summary>
    /// A selection set written to p4 holds host resources until it is passed to acedSSFree.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedSSGet(char* p0, void* p1, void* p2, resbuf* p3, long* p4);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedAlert(char* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedRedraw(long* p0, int p1);

    /// <summary>
    /// Writes the entity name at zero-based index p1 of the selection set p0 into p2.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedSSName(long* p0, int p1, long* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void crf(CStringList* p0);

    /// <summary>
    /// Returns the straight-line distance between the two points; BulgeToArc and auf_bog use it.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double acutDistance(double* p0, double* p1);

    /// <summary>
    /// Writes into p3 the point at angle p1 and distance p2 from p0; a negative distance lands on
    /// the opposite side, which BulgeToArc relies on for negative bulges.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void acutPolar(double* p0, double p1, double p2, double* p3);

    /// <summary>
    /// Passing a null p0 yields the first entity of the drawing; otherwise p1 receives the entity
    /// after p0.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acdbEntNext(long* p0, long* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* p0);

    /// <summary>
    /// Returns null when the file cannot be opened in the mode string p1; every non-null result
    /// must be closed with fclose.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* _wfopen(char* p0, char* p1);

    /// <summary>
    /// MarshalAs(U2) maps the native 16-bit wide character to a C# char; the same mapping is used
    /// on char parameters below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U2)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char crg(ATL.ch* p0, int p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memcpy(void* p0, void* p1, ulong p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedFindFile(char* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cpp(ATL.bb* p0, [MarshalAs(UnmanagedType.U2)] char p1, int p2);

    /// <summary>
    /// Returns the character count without the terminator.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong wcslen(char* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void crh(void* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* cri(ulong p0);

    /// <summary>
    /// Computes the intersection of the lines p0-p1 and p2-p3 into p5; a nonzero p4 restricts the
    /// result to the actual segments.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acdbInters(double* p0, double* p1, double* p2, double* p3, int p4, double* p5);

    /// <summary>
    /// Absolute value of a double; the zero tests ist_0, LDefIsZero and VertexIsZero, as well as
    /// BulgeToArc, are built on it.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double fabs(double p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sin(double p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double atan(double p0);

    /// <summary>
    /// Case-insensitive comparison that returns a negative, zero or positive value; 0 means the
    /// strings match.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wcsicmp(char* p0, char* p1);

    /// <summary>
    /// Applies a modified definition chain back to its entity; acdbEntMake below creates a new
    /// entity from a chain instead.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acdbEntMod(resbuf* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acdbEntMake(resbuf* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* acad_malloc(ulong p0);

    /// <summary>
    /// Allocates one result buffer of the given type; it must be released with acutRelRb like any
    /// chain.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe resbuf* acutNewRb(int p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acdbEntLast(long* p0);

    /// <summary>
    /// Deletes the entity by name; with the host API, calling it again on the same name restores
    /// the entity.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acdbEntDel(long* p0);

    /// <summary>
    /// Looks up an entity by its handle string and writes its name to p1.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acdbHandEnt(char* p0, long* p1);

    /// <summary>
    /// Returns a pointer into p0 at the first match of p1, or null if it is absent.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* wcschr(char* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fputws(char* p0, _iobuf* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* crj(ATL.bb* p0, ATL.bb* p1, char* p2, int* p3);

    /// <summary>
    /// Writes a host system variable from the result buffer at p1.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedSetVar(char* p0, resbuf* p1);

    /// <summary>
    /// Every device context obtained from GetDC must be returned here with the same window handle.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReleaseDC(HWND__* p0, HDC__* p1);

    /// <summary>
    /// The bitmap must be released with DeleteObject once it is no longer selected into any device
    /// context.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* p0, int p1, int p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HDC__* GetDC(HWND__* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CView* acedGetAcadDwgView();

    /// <summary>
    /// Converts a world point in viewport p0 to a pixel position in the view.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedCoordFromWorldToPixel(int p0, double* p1, CPoint* p2);

    /// <summary>
    /// Like acedGetPoint, but the user drags a rectangle from base point p0 and p2 receives the
    /// opposite corner.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedGetCorner(double* p0, char* p1, double* p2);

    /// <summary>
    /// Sets the return value of a function the host invoked through the acedDefun table; acedRetNil
    /// and acedRetVoid below return nil and nothing instead.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedRetList(resbuf* p0);

    /// <summary>
    /// Parses a double and, when p1 is non-null, stores there the position where parsing stopped.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double wcstod(char* p0, char** p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int acedRetNil();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int labs(int p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetObjectW(void* p0, int p1, void* p2);

    /// <summary>
    /// Returns a pointer into the same string at the last dot of the file name, or at the
    /// terminating null when there is no extension.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* PathFindExtensionW(char* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int _resetstkoflw();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* crl(ATL.ch* p0, int p1);

    /// <summary>
    /// Returns the object that was selected before; it has to be selected back before the device
    /// context is deleted.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* SelectObject(HDC__* p0, void* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteObject(void* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(ulong p0);

    /// <summary>
    /// Copies a p3-by-p4 block from p5 at (p6, p7) to p0 at (p1, p2) using raster operation p8.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int BitBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HDC__* CreateCompatibleDC(HDC__* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteDC(HDC__* p0);

    /// <summary>
    /// Takes the token that GdiplusStartup wrote to its first argument; every successful startup
    /// must be matched by a shutdown.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void GdiplusShutdown(ulong p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Gdiplus.Status GdiplusStartup(ulong* p0, Gdiplus.GdiplusStartupInput* p1, Gdiplus.GdiplusStartupOutput* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Gdiplus.Status GdipGetImageEncoders(uint p0, uint p1, Gdiplus.ImageCodecInfo* p2);

    /// <summary>
    /// Reports how many encoders exist and how many bytes their descriptions need;
    /// GdipGetImageEncoders expects that count and size with a buffer at least that large.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Gdiplus.Status GdipGetImageEncodersSize(uint* p0, uint* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Gdiplus.Status GdipCreateBitmapFromHBITMAP(HBITMAP__* p0, HPALETTE__* p1, Gdiplus.GpBitmap** p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Gdiplus.Status GdipCreateBitmapFromScan0(int p0, int p1, int p2, int p3, byte* p4, Gdiplus.GpBitmap** p5);

    /// <summary>
    /// Saves the image with the encoder identified by the CLSID at p2; p3 may be null when no
    /// encoder parameters are given.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Gdiplus.Status GdipSaveImageToFile(Gdiplus.GpImage* p0, char* p1, _GUID* p2, Gdiplus.EncoderParameters* p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Gdiplus.Status GdipCloneImage(Gdiplus.GpImage* p0, Gdiplus.GpImage** p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Gdiplus.Status GdipDisposeImage(Gdiplus.GpImage* p0);

    /// <summary>
    /// Memory from GdipAlloc must be returned through GdipFree, which GdiplusFree wraps.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GdipAlloc(ulong p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GdipFree(void* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memcmp(void* p0, void* p1, ulong p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* p0);

    /// <summary>
    /// A critical section may be deleted only when no thread owns it; EnterCriticalSection and
    /// LeaveCriticalSection calls must balance on the owning thread.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void AfxThrowOleException(int p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.az* cph(std.az* p0, sbyte* p1);

    /// <summary>
    /// Manager_CB_GetDocHWnd returns this handle as is.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* adsw_acadDocWnd();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long crm(CDialog* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CXTPImageManagerIconHandle* crn(CXTPImageManagerIconHandle* p0, CXTPImageManagerIconHandle* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cro(CXTPDockingPane* p0, CWnd* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CFrameWnd* crp(CXTPDockingPane* p0);

    /// <summary>
    /// Moves the host's status-bar progress meter; acedSetStatusBarProgressMeter sets it up with a
    /// label and range, and acedRestoreStatusBar removes it.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int acedSetStatusBarProgressMeterPos(int p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void crq(CXTPImageManagerIconHandle* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CXTPImageManagerIconHandle* crn(CXTPImageManagerIconHandle* p0, HICON__* p1, int p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void crr(CXTPDockingPaneManager* p0, uint p1, CXTPImageManagerIconHandle* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CSize* crs(CXTPDockingPane* p0, CSize* p1, CSize p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void crt(CXTPDockingPane* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void acedRestoreStatusBar();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedSetStatusBarProgressMeter(char* p0, int p1, int p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CEAWS_XTPDockingPaneManager* Sybeto_GetAcadDockingPaneManager();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void acdbFail(char* p0);

    /// <summary>
    /// Returns the arguments of the function call that the host is currently dispatching.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe resbuf* acedGetArgs();

    /// <summary>
    /// Returns the index that was registered with acedDefun for the function being called.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int acedGetFunCode();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int acedRetVoid();

    /// <summary>
    /// Removes a function registration made by acedDefun with the same name and index.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedUndef(char* p0, short p1);

    /// <summary>
    /// Registers the name p0 under index p1 so the host can call back into this module;
    /// acedGetFunCode later reports that index.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedDefun(char* p0, short p1);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcRxClass* cru();

    /// <summary>
    /// Marks the application as able to work with several open documents.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool acrxRegisterAppMDIAware(void* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcRxDictionary* acrxSysRegistry();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcRxClass* crv();

    /// <summary>
    /// Returns the number of characters copied; a return equal to p2 means the path was truncated.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    /// <summary>
    /// Fills p1 with the region containing address p0 and returns the number of bytes written,
    /// which is 0 on failure.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong VirtualQuery(void* p0, _MEMORY_BASIC_INFORMATION* p1, ulong p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void SetLastError(uint p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcRxObject* crw(AcRxObject* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* cqb(std.exception* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* cqb(std.exception* p0, sbyte** p1);

    /// <summary>
    /// AfxInitExtensionModule must succeed before an extension module can be used, and
    /// AfxTermExtensionModule undoes it on unload.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void AfxTermExtensionModule(AFX_EXTENSION_MODULE* p0, int p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CDynLinkLibrary* crx(CDynLinkLibrary* p0, AFX_EXTENSION_MODULE* p1, int p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int AfxInitExtensionModule(AFX_EXTENSION_MODULE* p0, HINSTANCE__* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcRxClass* cry();

    /// <summary>
    /// On success, the object written to p0 stays open in mode p2 until it is closed; p4 allows an
    /// erased object to be opened.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus acdbOpenAcDbObject(AcDbObject** p0, AcDbObjectId p1, AcDb.OpenMode p2, AcRxClass* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    /// <summary>
    /// Converts the string in place and returns it.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* CharUpperW(char* p0);

    /// <summary>
    /// A nonzero p0 lets the typed text contain spaces; p2 receives the text and must be large
    /// enough for the host's input limit.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedGetString(int p0, char* p1, char* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus crz(AcDbObject* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void csa(AcDbPolyline* p0, int p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus acdbGetObjectId(AcDbObjectId* p0, long* p1);

    /// <summary>
    /// On failure the old block stays valid and null is returned, so the result must not overwrite
    /// the only pointer to the old block before it is checked.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* realloc(void* p0, ulong p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcscmp(char* p0, char* p1);

    /// <summary>
    /// Returns null on success and the handle itself on failure.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* LocalFree(void* p0);

    /// <summary>
    /// Every call with the same string returns the same message number, which is in the range
    /// reserved for registered messages, or 0 on failure.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint RegisterWindowMessageW(char* p0);

    /// <summary>
    /// Converts between SYSTEMTIME and OLE automation dates; VariantTimeToSystemTime below goes the
    /// other way.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SystemTimeToVariantTime(_SYSTEMTIME* p0, double* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int VariantTimeToSystemTime(double p0, _SYSTEMTIME* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int csb(ATL.bb* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus csc(AcDbSymbolTableRecord* p0, char** p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcCmColor* csd(AcDbLayerTableRecord* p0, AcCmColor* p1);

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool cse(AcDbLayerTableRecord* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus csf(AcDbLayerTable* p0, char* p1, AcDbLayerTableRecord** p2, AcDb.OpenMode p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus acdbOpenAcDbEntity(AcDbEntity** p0, AcDbObjectId p1, AcDb.OpenMode p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus csg(AcDbLayerTable* p0, AcDbLayerTableRecord* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void csh(AcDbLayerTableRecord* p0, AcCmColor* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus csi(AcCmColor* p0, ushort p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void csj(AcCmColor* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcCmColor* csk(AcCmColor* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void csl(AcDbLayerTableRecord* p0, AcDbObjectId p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus csm(AcDbLinetypeTable* p0, char* p1, AcDbObjectId* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus csn(AcDbDatabase* p0, AcDbLinetypeTable** p1, AcDb.OpenMode p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus cso(AcDbSymbolTableRecord* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcDbLayerTableRecord* csp(AcDbLayerTableRecord* p0);

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool csq(AcDbLayerTable* p0, char* p1);

    /// <summary>
    /// Returns the host application services object, which gives access to the current working
    /// database.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcDbHostApplicationServices* acdbHostApplicationServices();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus csn(AcDbDatabase* p0, AcDbLayerTable** p1, AcDb.OpenMode p2);

    /// <summary>
    /// Splits a path into drive, directory, file name and extension with no size checks, so each
    /// output buffer must be large enough.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _wsplitpath(char* p0, char* p1, char* p2, char* p3, char* p4);

    /// <summary>
    /// Registers an application name for extended entity data; this is needed before data is
    /// attached under that name.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acdbRegApp(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* HtmlHelpW(HWND__* p0, char* p1, uint p2, ulong p3);

    /// <summary>
    /// Copies the value of key p1 in section p0 of file p5 into p3, or the default p2 when the key
    /// is absent, and returns the number of characters copied.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetPrivateProfileStringW(char* p0, char* p1, char* p2, char* p3, uint p4, char* p5);

    /// <summary>
    /// Returns zeroed memory for p0 elements of p1 bytes; _recalloc resizes such a block and zeroes
    /// any added bytes.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* calloc(ulong p0, ulong p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _recalloc(void* p0, ulong p1, ulong p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint GetLastError();

    /// <summary>
    /// A length of -1 in p3 makes the count include the terminator; passing 0 for p5 returns the
    /// needed size without converting.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int lstrlenA(sbyte* p0);

    /// <summary>
    /// Returns the number of whole items read, which is less than p2 at end of file or on error.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong fread(void* p0, ulong p1, ulong p2, _iobuf* p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int csr(ATL.bb* p0, char* p1, char* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int AfxMessageBox(char* p0, uint p1, uint p2);

    /// <summary>
    /// LoadResourceIcon uses this when both a width and a height are given, so the icon is loaded
    /// at that size.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* LoadImageW(HINSTANCE__* p0, char* p1, uint p2, int p3, int p4, uint p5);

    /// <summary>
    /// LoadResourceIcon falls back to this when either size is 0 or negative; icons loaded this way
    /// come at the system's default size.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HICON__* LoadIconW(HINSTANCE__* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* css(ATL.bb* p0, ATL.bb* p1, int p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus cst(AcDbDictionary* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus csu(AcDbDictionary* p0, char* p1, AcDbObject** p2, AcDb.OpenMode p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus csv(AcDbDatabase* p0, AcDbDictionary** p1, AcDb.OpenMode p2);

    /// <summary>
    /// Replaces a whole section with the double-null-terminated list of key=value strings in p1.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WritePrivateProfileSectionW(char* p0, char* p1, char* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void csw(CMapStringToString* p0, __POSITION** p1, ATL.bb* p2, ATL.bb* p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* csx(CMapStringToString* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* csy(ATL.bb* p0, ATL.bb* p1, int p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int csz(ATL.bb* p0, [MarshalAs(UnmanagedType.U2)] char p1, int p2);

    /// <summary>
    /// Fills p1 with the section as double-null-terminated key=value strings and returns the
    /// characters copied, which is p2 - 2 when the buffer is too small.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetPrivateProfileSectionW(char* p0, char* p1, uint p2, char* p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cta(CMapStringToString* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ctb(CStringArray* p0, long p1, ATL.bb* p2);

    /// <summary>
    /// Returns every section name in the file as a double-null-terminated list.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetPrivateProfileSectionNamesW(char* p0, uint p1, char* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ctc(CStringArray* p0, long p1, long p2);

    /// <summary>
    /// A null key deletes the whole section, and a null value deletes just that key.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WritePrivateProfileStringW(char* p0, char* p1, char* p2, char* p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcCmColor* csk(AcCmColor* p0, AcCmColor* p1);

    /// <summary>
    /// Converts a host color index into an RGB value.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint acedGetRGB(int p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* ctd(AcCmColor* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* cte(AcCmColor* p0);

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ctf(AcCmColor* p0);

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ctg(AcCmColor* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint cth(AcCmColor* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcRxClass* cti();

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ctj(AcDbLayerTableRecord* p0);

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ctk(AcDbLayerTableRecord* p0);

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ctl(AcDbLayerTableRecord* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* ctm(AcDbLayerTableRecord* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcDb.LineWeight ctn(AcDbLayerTableRecord* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcDbObjectId* cto(AcDbLayerTableRecord* p0, AcDbObjectId* p1);

    [return: MarshalAs(UnmanagedType.U1)]
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bool ctp(AcDbLayerTableRecord* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int csr(ATL.bb* p0, [MarshalAs(UnmanagedType.U2)] char p1, [MarshalAs(UnmanagedType.U2)] char p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus ctq(AcDbXrecord* p0, resbuf* p1, AcDbDatabase* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcDbXrecord* ctr(AcDbXrecord* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus cst(AcDbDictionary* p0, char* p1, AcDbObjectId* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus cts(AcDbDictionary* p0, char* p1, AcDbObject* p2, AcDbObjectId* p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AcDbDictionary* ctt(AcDbDictionary* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double _wtof(char* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe Acad.ErrorStatus ctu(AcDbXrecord* p0, resbuf** p1, AcDbDatabase* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* ctv(ATL.bb* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* ctw(ATL.bb* p0);

    /// <summary>
    /// Passing 0 for p5 returns the required buffer size; p6 and p7 give the default character and
    /// report whether it was used.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int lstrlenW(char* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* css(ATL.bb* p0, ATL.bb* p1, int p2, int p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cty(std.ia* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ia* ctz(std.ia* p0, char* p1, int p2, int p3, int p4);

    /// <summary>
    /// Removes the file and returns 0 on success; _wrename below moves or renames it.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wremove(char* p0);

    /// <summary>
    /// TitleBox is the wrapper here; the text goes in p1, the caption in p2, and the return is the
    /// button that closed the box, or 0 on failure.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int feof(_iobuf* p0);

    /// <summary>
    /// Reads at most p1 - 1 characters, stops after a newline (which is kept), and returns null at
    /// end of file or on error.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* fgetws(char* p0, int p1, _iobuf* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int csz(ATL.bb* p0, char* p1, int p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sqrt(double p0);

    /// <summary>
    /// Formats an angle in radians as text using unit mode p1 and precision p2.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acdbAngToS(double p0, int p1, int p2, char* p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ba* ctx(std.ba* p0, void* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wrename(char* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cps(ATL.bb* p0, byte* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* wcsstr(char* p0, char* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void perror(sbyte* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _stat64i32(sbyte* p0, _stat64i32* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ATL.bb* cua(ATL.bb* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cub(char* p0, CFileStatus* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cuc(ATL.ch* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    /// <summary>
    /// Like acdbEntGet, but also returns the extended data for the applications listed in p1.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe resbuf* acdbEntGetX(long* p0, resbuf* p1);

    /// <summary>
    /// Releases a selection set from acedSSGet or acedSSAdd; acedSSLength gives the number of
    /// entities in a set.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedSSFree(long* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedSSAdd(long* p0, long* p1, long* p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int acedSSLength(long* p0, int* p1);

    /// <summary>
    /// A nonzero p2 makes the copy fail when the destination exists; CopyFile passes its
    /// bNotOverWrite flag straight through.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CopyFileW(char* p0, char* p1, int p2);

    /// <summary>
    /// Fills p1 with the file's size and times and returns 0, or -1 when the path cannot be found.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wstat64i32(char* p0, _stat64i32* p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cud(ATL.bb* p0, int p1, int p2);

    /// <summary>
    /// Returns the length of the leading run of p0 that contains only characters from p1.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int StrSpnW(char* p0, char* p1);

    /// <summary>
    /// Copies at most p2 characters and adds no terminator when p1 is that long or longer.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* wcsncpy(char* p0, char* p1, ulong p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cue(CXTPDockingPane* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cuf(CXTPDockingPane* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CFrameWnd* cug(CWnd* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PostMessageW(HWND__* p0, uint p1, ulong p2, long p3);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cuh(CXTPDockingPaneMiniWnd* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong cui(CXTPDockingPane* p0);

    /// <summary>
    /// Runtime type check used for native dynamic_cast; it returns null when the object is not of
    /// the target type.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    /// <summary>
    /// Returns nonzero when the rectangle has no area, that is when right &lt;= left or bottom
    /// &lt;= top.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsRectEmpty(tagRECT* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cuj(CXTPDockingPaneManager* p0, CXTPDockingPane* p1, int p2);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int cuk(CXTPDockingPane* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe gq* cul(CXTPDockingPaneManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// Initialize calls this with the message stored in the module's GCHandle and the exception
    /// that stopped start-up.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cum(string p0, System.Exception p1);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cum(string p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cun();

    /// <summary>
    /// Cleanup calls this with the exception it was given and the one thrown while it ran.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cuo(System.Exception p0, System.Exception p1);

    /// <summary>
    /// InitializeUninitializer passes DomainUnload to this as an EventHandler.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cup(EventHandler p0);

    /// <summary>
    /// Runs the registered exit handlers and flushes C runtime state without ending the process;
    /// NativeExitCallback calls it.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    /// <summary>
    /// _initatexit_m and _initatexit_app_domain store only encoded exit-list pointers;
    /// _decode_pointer reverses the encoding, and _encoded_null gives the encoded form of null.
    /// </summary>
    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* p0);

    [DllImport("", EntryPoint="", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();
    /// <summary>
    /// Document reactor callback; DocumentActivated, DocumentBecameCurrent and
    /// DocumentToBeActivated make the same bjl call with the reactor's pDct member, so bjl receives
    /// the document on each of these four events.
    /// </summary>
    internal unsafe static void DocumentCreated(CDocReactor* b, AcApDocument* pDoc)
    {
      bjl(b->pDct, pDoc);
    }
    /// <summary>
    /// Calls bjl for the document first and then bje on pDcx, passing pDcx as is without checking
    /// it for null.
    /// </summary>
    internal unsafe static void DocumentActivated(CDocReactor* b, AcApDocument* pDoc)
    {
      bjl(b->pDct, pDoc);
      bje(b->pDcx);
    }
    /// <summary>
    /// Runs bjg on pDcx before bjm removes pDoc through pDct, which is the reverse of
    /// DocumentActivated, where the pDct call comes first.
    /// </summary>
    internal unsafe static void DocumentToBeDestroyed(CDocReactor* b, AcApDocument* pDoc)
    {
      bjg(b->pDcx);
      bjm(b->pDct, pDoc);
    }
    /// <summary>
    /// Unlike DocumentActivated, bje runs only when pDcx is set and before bjl receives the
    /// document.
    /// </summary>
    internal unsafe static void DocumentBecameCurrent(CDocReactor* b, AcApDocument* pDoc)
    {
      if ((nint)b->pDcx != 0)
      {
        bje(b->pDcx);
      }
      bjl(b->pDct, pDoc);
    }
    internal unsafe static void DocumentToBeActivated(CDocReactor* b, AcApDocument* pDoc)
    {
      bjl(b->pDct, pDoc);
    }
    /// <summary>
    /// Gets only the name of the document whose creation was cancelled and forwards it to bjo with
    /// pDct.
    /// </summary>
    internal unsafe static void DocumentCreateCanceled(CDocReactor* b, char* szDocName)
    {
      bjo(b->pDct, szDocName);
    }
    /// <summary>
    /// The database and intended file name are ignored; when pDcx is set, bje and then bjg run on
    /// it in that order.
    /// </summary>
    internal unsafe static void EditorBeginSave(CEdiReactor* b, AcDbDatabase* __unnamed000, char* pIntendedName)
    {
      if ((nint)b->pDcx != 0)
      {
        bje(b->pDcx);
        bjg(b->pDcx);
      }
    }
    /// <summary>
    /// The body is empty, so database events reach this reactor but change nothing.
    /// </summary>
    internal unsafe static void EditorDatabaseEvent(CEdiReactor* b, AcDbDatabase* pDwg)
    {
    }
    /// <summary>
    /// The first pointer-sized field of b holds a GCHandle value; the handle's Target is cast to
    /// DlgMainShLine. A slot that FreeMainDialogHandle has zeroed makes the GCHandle conversion
    /// throw InvalidOperationException, and a target of another type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    internal unsafe static global::SYBETO.UI.Manager.DlgMainShLine GetMainDialog(bh* b)
    {
      global::SYBETO.UI.Manager.DlgMainShLine ld;
      IntPtr ptr = (IntPtr)(*(long**)b);
      GCHandle gCHandle = (GCHandle)ptr;
      ld = (global::SYBETO.UI.Manager.DlgMainShLine)gCHandle.Target;
      return ld;
    }
    /// <summary>
    /// The body is empty, so dump requests leave the dump context untouched; ObjectAssertValid and
    /// ObjectDestroy below are empty as well.
    /// </summary>
    internal unsafe static void ObjectDump(CObject* b, CDumpContext* dc)
    {
    }
    internal unsafe static void ObjectAssertValid(CObject* b)
    {
    }
    internal unsafe static void ObjectDestroy(CObject* b)
    {
    }
    /// <summary>
    /// Returns whatever cqx reports; GetWizardHostRuntimeClass makes the same call, so the main and
    /// wizard hosts report the same runtime class.
    /// </summary>
    internal unsafe static CRuntimeClass* GetMainHostRuntimeClass()
    {
      CRuntimeClass* cRuntimeClass = cqx();
      return cRuntimeClass;
    }
    /// <summary>
    /// Casts the host to CWnd* and passes it to cqv; WizardHostDestroy does the same for the wizard
    /// host.
    /// </summary>
    internal unsafe static void MainHostDestroy(Microsoft.VisualC.MFC.bi* b)
    {
      cqv((CWnd*)b);
    }
    internal unsafe static void MainDoDataExchange(DlgMainInterface* b, CDataExchange* pDX)
    {
    }
    /// <summary>
    /// Returns the message map from bkx; b is not read, so every instance shares the same map.
    /// </summary>
    internal unsafe static AFX_MSGMAP* MainGetMessageMap(DlgMainInterface* b)
    {
      AFX_MSGMAP* aFX_MSGMAP = bkx();
      return aFX_MSGMAP;
    }
    /// <summary>
    /// Has the shape of a .NET event handler so it can be attached to a managed event; sender and e
    /// are ignored and only pDcx is passed on to bjh.
    /// </summary>
    internal unsafe static void MainOnRefresh(DlgMainInterface* b, object sender, EventArgs e)
    {
      bjh(b->pDcx);
    }
    /// <summary>
    /// Frees the GCHandle whose value sits in the first field of b and then zeroes that field. A
    /// second call, or GetMainDialog after this one, finds 0 in the slot, and converting 0 to a
    /// GCHandle throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void FreeMainDialogHandle(bh* b)
    {
      IntPtr ptr = (IntPtr)(*(long**)b);
      GCHandle gCHandle = (GCHandle)ptr;
      gCHandle.Free();
      *(long*)b = 0L;
    }
    /// <summary>
    /// Same free-then-zero pattern as FreeMainDialogHandle, applied to the host's handle slot.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void FreeMainHostHandle(be* b)
    {
      IntPtr ptr = (IntPtr)(*(long**)b);
      GCHandle gCHandle = (GCHandle)ptr;
      gCHandle.Free();
      *(long*)b = 0L;
    }
    /// <summary>
    /// Returns the map from blu, the host-side counterpart of MainGetMessageMap.
    /// </summary>
    internal unsafe static AFX_MSGMAP* MainHostGetMessageMap(Microsoft.VisualC.MFC.bg* b)
    {
      AFX_MSGMAP* aFX_MSGMAP = blu();
      return aFX_MSGMAP;
    }
    /// <summary>
    /// Casting the resource ID through ushort to char* follows the Win32 integer-resource
    /// convention, where an ID travels as a pointer whose value is below 0x10000. Only the low 16
    /// bits survive, so 0x10065 would arrive as 0x0065.
    /// </summary>
    internal unsafe static int DialogCreate(CDialog* b, uint nIDTemplate, CWnd* pParentWnd)
    {
      int num = bmd(b, (char*)(ushort)nIDTemplate, pParentWnd);
      return num;
    }
    internal unsafe static void ObjectSerialize(CObject* b, CArchive* ar)
    {
    }
    internal unsafe static void WndDoDataExchange(CWnd* b, CDataExchange* pDX)
    {
    }
    /// <summary>
    /// Releases p through the native delete extern; this method has no null test of its own.
    /// </summary>
    internal unsafe static void ScalarDelete(void* p)
    {
      delete(p);
    }
    /// <summary>
    /// Same call as GetMainHostRuntimeClass, so both hosts report one runtime class.
    /// </summary>
    internal unsafe static CRuntimeClass* GetWizardHostRuntimeClass()
    {
      CRuntimeClass* cRuntimeClass = cqx();
      return cRuntimeClass;
    }
    internal unsafe static void WizardHostDestroy(Microsoft.VisualC.MFC.cv* b)
    {
      cqv((CWnd*)b);
    }
    internal unsafe static void WizardDoDataExchange(DlgWizInterface* b, CDataExchange* pDX)
    {
    }
    /// <summary>
    /// Wizard counterpart of MainGetMessageMap, returning bmv's map regardless of b.
    /// </summary>
    internal unsafe static AFX_MSGMAP* WizardGetMessageMap(DlgWizInterface* b)
    {
      AFX_MSGMAP* aFX_MSGMAP = bmv();
      return aFX_MSGMAP;
    }
    /// <summary>
    /// Closing the wizard casts it to CDialog* and calls cqu; the event's sender and arguments are
    /// not used.
    /// </summary>
    internal unsafe static void WizardOnClose(DlgWizInterface* b, object sender, EventArgs e)
    {
      cqu((CDialog*)b);
    }
    /// <summary>
    /// Frees the wizard dialog's GCHandle and zeroes the slot, so a second free finds 0 and throws
    /// InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void FreeWizardDialogHandle(cw* b)
    {
      IntPtr ptr = (IntPtr)(*(long**)b);
      GCHandle gCHandle = (GCHandle)ptr;
      gCHandle.Free();
      *(long*)b = 0L;
    }
    /// <summary>
    /// Same free-then-zero pattern for the wizard host's handle slot.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void FreeWizardHostHandle(da* b)
    {
      IntPtr ptr = (IntPtr)(*(long**)b);
      GCHandle gCHandle = (GCHandle)ptr;
      gCHandle.Free();
      *(long*)b = 0L;
    }
    /// <summary>
    /// Returns bnt's map for the wizard host, whatever b points to.
    /// </summary>
    internal unsafe static AFX_MSGMAP* WizardHostGetMessageMap(Microsoft.VisualC.MFC.cu* b)
    {
      AFX_MSGMAP* aFX_MSGMAP = bnt();
      return aFX_MSGMAP;
    }
    internal unsafe static void LwVertexDestroy(WMLwVertex* b)
    {
    }
    internal unsafe static void VertexDestroy(WMVertex* b)
    {
    }
    /// <summary>
    /// Converts a polyline bulge into arc radius and center. atan(bulge)*2 is half the included
    /// angle, and half the chord divided by its sine gives a signed radius. Example: spt (0,0), ept
    /// (2,0), bulge 1 gives half-angle pi/2, radius 1/sin(pi/2) = 1, direction 0 + (pi/2 - pi/2) =
    /// 0, so mpt = (1,0). A bulge of 0 divides by sin(0), which gives an infinite radius.
    /// </summary>
    internal unsafe static void BulgeToArc(PlPline* b, double* spt, double* ept, double bulge, double* radius, double* mpt)
    {
      double num = atan(bulge) * 2;
      double num2 = acutDistance(spt, ept);
      num2 = num2 / 2;
      *(double*)radius = num2 / sin(num);
      // The center lies off the chord direction by pi/2 minus the half-angle, measured at spt; for
      // bulge -1 the offset is pi, and the negative radius -1 in acutPolar still lands on (1,0).
      double num3 = acutAngle(spt, ept);
      double num4 = (Math.PI / 2 - num);
      num = num3 + num4;
      acutPolar(spt, num, *(double*)radius, mpt);
      // The radius is made positive only after acutPolar has used the signed value, because the
      // sign is what puts the center on the correct side of the chord.
      double num5 = fabs(*(double*)radius);
      *(double*)radius = num5;
    }
    /// <summary>
    /// Calls crh only for a non-null pointer, so null input is a no-op.
    /// </summary>
    internal unsafe static void FreeIfSet(void* p)
    {
      if ((nint)p != 0)
      {
        crh(p);
      }
    }
    /// <summary>
    /// Appid is destroyed by treating it as a WMString and running that string's destructor.
    /// </summary>
    internal unsafe static void AppidDestroy(Appid* b)
    {
      WMStringDestroy((WMString*)b);
    }
    /// <summary>
    /// Flips the sign of the bulge stored in the first double of the vertex. Values whose magnitude
    /// is below 1e-12 are left untouched, so a zero bulge is never turned into -0.0.
    /// </summary>
    internal unsafe static void InvertBulge(PlVertex* b)
    {
      if (ist_0(*(double*)b, 1E-12) == 0)
      {
        double num = -1;
        double num2 = *(double*)b;
        *(double*)b = num2 * num;
      }
    }
    /// <summary>
    /// Hands the address of bta to _atexit_m, so bta runs when the exit list is processed.
    /// </summary>
    internal unsafe static void RegisterExitHandler()
    {
      _atexit_m((delegate*<void>)(&bta));
    }
    /// <summary>
    /// GDI+ allocations must be freed through GdipFree rather than free or delete; this wrapper
    /// keeps that pairing in one place.
    /// </summary>
    internal unsafe static void GdiplusFree(void* in_pVoid)
    {
      GdipFree(in_pVoid);
    }
    internal unsafe static void AtlObjectDestroy(ATL.dz* b)
    {
    }
    /// <summary>
    /// Adds two unsigned 64-bit values and throws through ThrowHResult instead of wrapping around.
    /// Example: tLeft = ulong.MaxValue - 5 with tRight = 6 fails because 5 &lt; 6, while tRight = 5
    /// returns exactly ulong.MaxValue.
    /// </summary>
    internal static ulong SafeAdd(ulong tLeft, ulong tRight)
    {
      int hr;
      ulong tResult = default(ulong);
      // Checking MaxValue - tLeft against tRight detects overflow without performing the
      // overflowing addition.
      if (ulong.MaxValue - tLeft < tRight)
      {
        hr = -2147024809;
      }
      else
      {
        tResult = tLeft + tRight;
        hr = 0;
      }
      // A negative hr is the only failure signal; the value -2147024809 goes to ThrowHResult,
      // which reaches AfxThrowOleException because it is not the memory value.
      if (hr < 0)
      {
        ThrowHResult(hr);
      }
      return tResult;
    }
    /// <summary>
    /// Picks the MFC exception for an HRESULT: exactly -2147024882 raises a memory exception, and
    /// every other value, including 0, raises an OLE exception carrying the code. Both calls throw,
    /// so the method never returns normally.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
      if (hr == -2147024882)
      {
        AfxThrowMemoryException();
        return;
      }
      AfxThrowOleException(hr);
    }
    internal unsafe static void ContainerBaseDestroy(std._Container_base_aux* b)
    {
    }
    internal unsafe static void DocReactorDestroy(CDocReactor* b)
    {
    }
    internal unsafe static void EdiReactorDestroy(CEdiReactor* b)
    {
    }
    /// <summary>
    /// Callback that returns the host's document window handle from adsw_acadDocWnd unchanged.
    /// </summary>
    internal unsafe static HWND__* Manager_CB_GetDocHWnd()
    {
      HWND__* hWND__ = adsw_acadDocWnd();
      return hWND__;
    }
    /// <summary>
    /// The third argument, the node count, is ignored; only the single node at _Ptr is released
    /// through the native delete. MapDeallocate does the same for map nodes.
    /// </summary>
    internal unsafe static void ListDeallocate(std.fb* b, std.ev._Node* _Ptr, ulong __unnamed001)
    {
      delete((void*)_Ptr);
    }
    /// <summary>
    /// The two-pointer overload of delete has an empty body, so neither pointer is freed here.
    /// </summary>
    internal unsafe static void delete(void* b, void* c)
    {
    }
    internal unsafe static void EventReactorDestroy(AcRxEventReactor* b)
    {
    }
    internal unsafe static void EditorReactorDestroy(AcEditorReactor* b)
    {
    }
    internal unsafe static void DocManagerReactorDestroy(AcApDocManagerReactor* b)
    {
    }
    internal unsafe static void RxObjectDestroy(AcRxObject* b)
    {
    }
    internal static void NoOperation()
    {
    }
    /// <summary>
    /// Works out the start and end angles of the arc as seen from the center, then hands the
    /// points, both angles and the radius to bxy, whose status becomes the result; the initial 1 is
    /// always overwritten.
    /// </summary>
    internal unsafe static int AddArc(ShapeMode* b, WMString* SDef, double* Zentrum_pt, double radius, double* Start_pt, double* End_pt)
    {
      int value = 1;
      double num = acutAngle(Zentrum_pt, Start_pt);
      double num2 = acutAngle(Zentrum_pt, End_pt);
      value = bxy(b, SDef, Zentrum_pt, Start_pt, End_pt, num, num2, radius);
      int num3 = value;
      return num3;
    }
    /// <summary>
    /// Splits a scale factor into integer steps of at most 255 plus a final percentage. Example:
    /// faktor 600 passes 255 to bym and becomes 2.3529; the integer 2 goes to bym, leaving 1.17647;
    /// RoundValue(117.647) is 118, so bym gets 118 and byn gets 100. The result is always 1.
    /// </summary>
    internal unsafe static int AddScale(ShapeMode* b, WMString* SDef, double faktor)
    {
      int value = 100;
      // Each 255 written divides the factor down, so 70000 needs two 255 steps (70000 / 255 / 255
      // is about 1.0765).
      while (faktor > 255)
      {
        bym(b, SDef, 255);
        faktor /= 255;
      }
      // After the loop the factor is at most 255; dividing by its integer part leaves a remainder
      // in [1, 2) whenever that integer part is at least 1. A factor below 1 skips this step, so
      // 0.5 becomes 50 over 100 below.
      if ((int)faktor != 0)
      {
        bym(b, SDef, (int)faktor);
        int num = (int)faktor;
        faktor /= num;
      }
      // A remainder that rounds to exactly 100 needs no fraction, so faktor 3 produces only
      // bym(3); a factor of 0 produces bym(0) and byn(100).
      int num2 = RoundValue(b, faktor * value);
      if (num2 != value)
      {
        bym(b, SDef, num2);
        byn(b, SDef, value);
      }
      int num3 = 1;
      return num3;
    }
    /// <summary>
    /// Adds the fractional part a second time before truncating, which rounds to the nearest
    /// integer with halves going away from zero. Example: 117.647 -&gt; 117.647 + 0.647 = 118.294
    /// -&gt; 118; 117.4 -&gt; 117.8 -&gt; 117; -2.6 -&gt; -3.2 -&gt; -3.
    /// </summary>
    internal unsafe static int RoundValue(ShapeMode* b, double zahl)
    {
      int num;
      double num2 = zahl - (int)zahl;
      num = (int)(zahl + num2);
      int result = num;
      return result;
    }
    /// <summary>
    /// AddStartPoint and AddEndPoint both call byy and differ only in the last argument, 2 here and
    /// 1 for the end point.
    /// </summary>
    internal unsafe static int AddStartPoint(ShapeMode* b, WMString* SDef, double* pt)
    {
      int value = 1;
      value = byy(b, SDef, pt, 2);
      int num = value;
      return num;
    }
    internal unsafe static int AddEndPoint(ShapeMode* b, WMString* SDef, double* pt)
    {
      int value = 1;
      value = byy(b, SDef, pt, 1);
      int num = value;
      return num;
    }
    /// <summary>
    /// Calls byt on the definition first, ignoring its result, then appends val; the return is
    /// always 1.
    /// </summary>
    internal unsafe static int AddValue(ShapeMode* b, WMString* SDef, char* val)
    {
      int num2;
      int num = byt(b, SDef);
      WMStringAppend(SDef, val);
      num2 = 1;
      return num2;
    }
    /// <summary>
    /// Calls byg with both points before writing the start point and then the end point; the
    /// statuses of these calls are ignored and 1 is always returned.
    /// </summary>
    internal unsafe static int AddLine(ShapeMode* b, WMString* SDef, double* Start_pt, double* End_pt)
    {
      int result;
      int num = 1;
      byg(b, Start_pt, End_pt);
      AddStartPoint(b, SDef, Start_pt);
      AddEndPoint(b, SDef, End_pt);
      result = num;
      return result;
    }
    /// <summary>
    /// Each Register*Message stores the number for a named message string in a field; the same
    /// string always gives the same number, and 0 means registration failed.
    /// </summary>
    internal unsafe static void RegisterPaneMessage()
    {
      alu = RegisterWindowMessageW(aml);
    }
    internal unsafe static void RegisterDialogMessage()
    {
      als = RegisterWindowMessageW(ami);
    }
    internal unsafe static void RegisterUpdateMessage()
    {
      alw = RegisterWindowMessageW(amg);
    }
    /// <summary>
    /// Returns 1 when pkt lies on the arc with center mp, radius radius, from ap to ep, and 0
    /// otherwise. Both ends are widened by epsrad; richtung 1 runs counterclockwise from ap to ep,
    /// any other value runs counterclockwise from ep to ap.
    /// </summary>
    internal unsafe static int auf_bog(double* pkt, double* mp, double* ap, double* ep, double radius, int richtung)
    {
      int result = 0;
      double num4;
      double num5;
      double num6;
      double num7;
      // A point counts as on the circle when its distance from mp differs from radius by at most
      // 1e-8.
      double num = 1E-08;
      double num2 = acutDistance(mp, pkt);
      if (fabs(radius - num2) > num)
      {
        result = 0;
      }
      else
      {
        num7 = acutAngle(mp, ap);
        double num8 = acutAngle(mp, ep);
        num7 -= epsrad;
        num8 += epsrad;
        num6 = acutAngle(mp, pkt);
        // With richtung 1 the widened ends swap roles, so the span is measured counterclockwise
        // from the start angle instead of from the end angle.
        if (richtung == 1)
        {
          num5 = num8;
          num8 = num7;
          num7 = num5;
        }
        // Angles from acutAngle are counterclockwise from the X axis; a negative difference is
        // raised by one full turn, so span and offset are both counterclockwise distances from the
        // same reference end.
        num7 -= num8;
        if (num7 < 0)
        {
          num4 = 2 * Math.PI;
          num7 += num4;
        }
        num6 -= num8;
        if (num6 < 0)
        {
          num4 = 2 * Math.PI;
          num6 += num4;
        }
        // Example with mp at the origin, ap at angle 0 and ep at pi/2: for richtung 1 the span is
        // about pi/2, so a point at pi/4 (offset pi/4) is on the arc and one at pi is not; for
        // richtung 0 the span is about 3*pi/2 and the result reverses.
        if (num6 > num7)
        {
          result = 0;
        }
        else
        {
          result = 1;
        }
      }
      int num3 = result;
      return num3;
    }
    /// <summary>
    /// Turns the thread's last Win32 error into an exception through ThrowHResult; the call always
    /// throws, even when the error is 0.
    /// </summary>
    internal static void ThrowLastError()
    {
      uint lastError = GetLastError();
      uint hr;
      // A value that is 0 or already has its top bit set, and so reads as zero or negative when
      // cast to int, is passed on unchanged.
      if ((int)lastError <= 0)
      {
        hr = lastError;
      }
      else
      {
        // Keeps the low 16 bits of the code and ORs in 0x70000 and the high bit. Example: 5 ->
        // 0x80070005 = -2147024891, which leads to AfxThrowOleException; 14 -> 0x8007000E =
        // -2147024882, which is the value ThrowHResult maps to AfxThrowMemoryException.
        hr = (lastError & 65535U) | 458752U | 2147483648U;
      }
      ThrowHResult((int)hr);
    }
    /// <summary>
    /// The body is empty; it can be handed to code that requires a callback when nothing needs to
    /// happen.
    /// </summary>
    internal static void EmptyCallback()
    {
    }
    /// <summary>
    /// Wraps an integer icon ID as a resource pointer in the same way as DialogCreate, keeping only
    /// the low 16 bits, and delegates to the string overload.
    /// </summary>
    internal unsafe static HICON__* LoadResourceIcon(cResHdl* b, uint uiIconId, int nIconWidth, int nIconHeight)
    {
      HICON__* hICON__ = LoadResourceIcon(b, (char*)(ushort)uiIconId, nIconWidth, nIconHeight);
      return hICON__;
    }
    /// <summary>
    /// The module instance comes from the first pointer-sized field of b. A size of 0 or less in
    /// either dimension uses LoadIconW at the default size, so a request for (0, 32) ignores the
    /// 32; otherwise LoadImageW loads the icon at the exact width and height.
    /// </summary>
    internal unsafe static HICON__* LoadResourceIcon(cResHdl* b, char* pszIcon, int nIconWidth, int nIconHeight)
    {
      HICON__* hICON__;
      if (nIconWidth <= 0 || nIconHeight <= 0)
      {
        hICON__ = LoadIconW(*(HINSTANCE__**)b, pszIcon);
      }
      else
      {
        hICON__ = (HICON__*)LoadImageW(*(HINSTANCE__**)b, pszIcon, 1U, nIconWidth, nIconHeight, 0U);
      }
      HICON__* hICON__2 = hICON__;
      return hICON__2;
    }
    /// <summary>
    /// Writes the bool returned by ccl, given ccm's result for cColor, into the first byte of b and
    /// returns b so assignments can be chained.
    /// </summary>
    internal unsafe static cWslcColor* WslcColorAssign(cWslcColor* b, cWslcColor* cColor)
    {
      cWslcColor* cWslcColor = b;
      bool bVal = ccl(b, ccm(cColor));
      *(bool*)cWslcColor = bVal;
      return cWslcColor;
    }
    /// <summary>
    /// The holder's only field is the chain pointer, which starts at 0, meaning no chain.
    /// </summary>
    internal unsafe static CEAWS_rb* RbConstruct(CEAWS_rb* b)
    {
      *(long*)b = 0L;
      return b;
    }
    /// <summary>
    /// Starts empty and fills the slot through cdy only when rb is non-null, so a null rb leaves an
    /// empty holder.
    /// </summary>
    internal unsafe static CEAWS_rb* RbConstruct(CEAWS_rb* b, resbuf* rb)
    {
      *(long*)b = 0L;
      if ((nint)rb != 0)
      {
        cdy(b, rb, (resbuf**)b);
      }
      return b;
    }
    /// <summary>
    /// Destroying a holder releases its chain through RbRelease, so each holder owns exactly one
    /// chain.
    /// </summary>
    internal unsafe static void RbDestroy(CEAWS_rb* b)
    {
      RbRelease(b);
    }
    /// <summary>
    /// Without the self-assignment check, RbRelease would free b's chain and zero the slot before
    /// RbCopy read from that same slot, leaving b empty.
    /// </summary>
    internal unsafe static CEAWS_rb* RbAssign(CEAWS_rb* b, CEAWS_rb* rb)
    {
      if ((nint)rb != (nint)b)
      {
        RbRelease(b);
        RbCopy(rb, (resbuf**)b);
      }
      return b;
    }
    /// <summary>
    /// Zeroing the slot after acutRelRb makes a repeated release, or a later RbDestroy, a no-op.
    /// </summary>
    internal unsafe static void RbRelease(CEAWS_rb* b)
    {
      if (*(resbuf**)b != null)
      {
        acutRelRb(*(resbuf**)b);
        *(long*)b = 0L;
      }
    }
    /// <summary>
    /// Zeroes the output slot before reading the source, so an empty source yields null in *rb and
    /// a return of 0; the result is 1 only when *rb ends up non-null.
    /// </summary>
    internal unsafe static int RbCopy(CEAWS_rb* b, resbuf** rb)
    {
      *(long*)rb = 0L;
      if (*(resbuf**)b != null)
      {
        cdy(b, *(resbuf**)b, rb);
      }
      int result;
      if (*rb != null)
      {
        result = 1;
      }
      else
      {
        result = 0;
      }
      int num = result;
      return num;
    }
    /// <summary>
    /// Calls cef with SDict and ceg with SRec, ignoring their results, and then returns only ceo's
    /// status for the key and value; cef and ceg have to run first.
    /// </summary>
    internal unsafe static int DwgIniWrite(CEAWS_DwgIni* b, ATL.bb* SDict, ATL.bb* SRec, ATL.bb* SKey, ATL.bb* SVal)
    {
      cef(b, SDict);
      ceg(b, SRec);
      int num = ceo(b, SKey, SVal);
      return num;
    }
    /// <summary>
    /// Maps a type code to a single type number through two tables and returns 1 on success.
    /// Example: 42 falls in [38, 60) and gives 5001, which the second table turns into 40. A
    /// negative nType returns 0 and leaves 5006 in *nResType.
    /// </summary>
    internal unsafe static int DwgIniResultType(CEAWS_DwgIni* b, int nType, int* nResType)
    {
      int value = 1;
      // The range chain is checked in ascending order, so each else-if covers from the previous
      // bound up to its own, for example 100..105 -> 5005 and 106..147 -> 5001.
      if (nType < 0)
      {
        value = 0;
        *(int*)nResType = 5006;
      }
      else if (nType < 10)
      {
        *(int*)nResType = 5005;
      }
      else if (nType < 38)
      {
        *(int*)nResType = 5009;
      }
      else if (nType < 60)
      {
        *(int*)nResType = 5001;
      }
      else if (nType < 80)
      {
        *(int*)nResType = 5003;
      }
      else if (nType < 100)
      {
        *(int*)nResType = 5010;
      }
      else if (nType < 106)
      {
        *(int*)nResType = 5005;
      }
      else if (nType < 148)
      {
        *(int*)nResType = 5001;
      }
      else if (nType < 290)
      {
        *(int*)nResType = 5003;
      }
      else if (nType < 320)
      {
        *(int*)nResType = 5005;
      }
      else if (nType < 370)
      {
        *(int*)nResType = 5006;
      }
      else if (nType < 999)
      {
        *(int*)nResType = 5009;
      }
      else
      {
        *(int*)nResType = nType;
        // From 999 upward, nType is used directly, and only the five codes 5001, 5003, 5005, 5009
        // and 5010 are accepted; anything else returns 0 with *nResType left equal to nType.
        switch (nType)
        {
        case 5001:
        case 5003:
        case 5005:
        case 5009:
        case 5010:
          break;
        default:
          value = 0;
          break;
        }
      }
      // The second table runs only after the first one succeeded and turns the code into 40, 70,
      // 1, 10 or 90. The value 5006, produced for 320..369, has no entry, so those inputs return 0
      // with 5006 left in *nResType.
      if (value != 0)
      {
        switch (*(int*)nResType)
        {
        case 5001:
          *(int*)nResType = 40;
          break;
        case 5003:
          *(int*)nResType = 70;
          break;
        case 5005:
          *(int*)nResType = 1;
          break;
        case 5009:
          *(int*)nResType = 10;
          break;
        case 5010:
          *(int*)nResType = 90;
          break;
        default:
          value = 0;
          break;
        }
      }
      int num = value;
      return num;
    }
    /// <summary>
    /// Same pattern as ListDeallocate, for map nodes: the count argument is ignored and one node is
    /// released.
    /// </summary>
    internal unsafe static void MapDeallocate(std.hw* b, std.hs._Node* _Ptr, ulong __unnamed001)
    {
      delete((void*)_Ptr);
    }
    /// <summary>
    /// Returns 1 when |b| is strictly below the tolerance e, so a value exactly equal to e counts
    /// as nonzero.
    /// </summary>
    internal static int ist_0(double b, double e)
    {
      int result;
      if (fabs(b) < e)
      {
        result = 1;
      }
      else
      {
        result = 0;
      }
      int num = result;
      return num;
    }
    /// <summary>
    /// Builds the object by running cgm on it as an LDefDB, so that part must be at the start of
    /// EntVeryLast for the cast to be valid.
    /// </summary>
    internal unsafe static EntVeryLast* EntVeryLastConstruct(EntVeryLast* b)
    {
      cgm((LDefDB*)b);
      return b;
    }
    internal unsafe static void EntVeryLastDestroy(EntVeryLast* b)
    {
    }
    /// <summary>
    /// Returns the stream unchanged without writing to it; LineRowWrite below works the same way.
    /// </summary>
    internal unsafe static std.ba* LDefWrite(LDef* b, std.ba* os)
    {
      std.ba* bas = os;
      return bas;
    }
    /// <summary>
    /// Uses a fixed tolerance of 1e-4, far coarser than the 1e-12 that InvertBulge passes to ist_0,
    /// so 5e-5 counts as zero here but not there.
    /// </summary>
    internal unsafe static int LDefIsZero(LDef* b, double rzahl)
    {
      int result;
      if (fabs(rzahl) < 1E-4)
      {
        result = 1;
      }
      else
      {
        result = 0;
      }
      int num = result;
      return num;
    }
    /// <summary>
    /// The string is not examined and the result is always 1.
    /// </summary>
    internal unsafe static int SymbolLdefCheck(SymbolLdef* b, WMString* STemp)
    {
      int num = 1;
      return num;
    }
    /// <summary>
    /// Takes the WMString's characters through cpz and looks them up with ciq, the same lookup used
    /// by the char* overload.
    /// </summary>
    internal unsafe static Line* FindLine(LFile* b, WMString* SName)
    {
      Line* line = ciq(b, cpz((ATL.ch*)SName));
      return line;
    }
    internal unsafe static Line* FindLine(LFile* b, char* pszLine)
    {
      Line* line = ciq(b, pszLine);
      return line;
    }
    internal unsafe static std.ba* LineRowWrite(LineRow* b, std.ba* os)
    {
      std.ba* emvol = os;
      return emvol;
    }
    /// <summary>
    /// Returns 0 without writing to any output argument, so callers see their shape strings and
    /// index as they were before; LineRowGetStyle behaves the same way.
    /// </summary>
    internal unsafe static int LineRowGetShape(LineRow* b, WMString* SShapeFile, WMString* SShape, int* j)
    {
      int num = 0;
      return num;
    }
    internal unsafe static int LineRowGetStyle(LineRow* b, WMString* SStyle, int* j)
    {
      int num = 0;
      return num;
    }
    /// <summary>
    /// sMsg becomes the box text and sTitle the caption, as MessageBoxW takes text before caption;
    /// the result is the button that closed the box, or 0 when the box could not be shown.
    /// </summary>
    internal unsafe static int TitleBox(ATL.bb* sTitle, ATL.bb* sMsg, uint uiType, HWND__* hWnd)
    {
      char* ptr = cpz((ATL.ch*)sTitle);
      char* msg = cpz((ATL.ch*)sMsg);
      int num = MessageBoxW(hWnd, msg, ptr, uiType);
      int result = num;
      return result;
    }
    /// <summary>
    /// Returns the counterclockwise angle swept around mp from ap to ep. When clq reports a nonzero
    /// result for ap, ep and bbu, the result is 0.
    /// </summary>
    internal unsafe static double oefwin(double* ap, double* mp, double* ep)
    {
      double result;
      double num;
      double num2;
      double num3;
      double sdif;
      if (clq(ap, ep, bbu) != 0)
      {
        result = 0;
      }
      else
      {
        num2 = acutAngle(mp, ap);
        sdif = acutAngle(mp, ep);
        // When the end angle is not larger than the start, the sweep passes through 0. Example:
        // start pi/2, end 0 -> 2*pi - pi/2 + 0 = 3*pi/2; equal angles give a full 2*pi.
        if (sdif > num2)
        {
          num3 = sdif - num2;
        }
        else
        {
          num = 2 * Math.PI;
          num2 = num - num2;
          num = sdif;
          num = num + num2;
          num3 = num;
        }
        result = num3;
      }
      return result;
    }
    /// <summary>
    /// Wraps poly_data so that only the status 5100 becomes 1 and every other status becomes 0.
    /// </summary>
    internal unsafe static int PolyData(long* vertex1, double* radius, double* mpt, double* spt, double* ept, double* bulge, int* richtung, [MarshalAs(UnmanagedType.U1)] bool bSkipControlPoints)
    {
      int num;
      if (poly_data(vertex1, radius, mpt, spt, ept, bulge, richtung, bSkipControlPoints) == 5100)
      {
        num = 1;
      }
      else
      {
        num = 0;
      }
      int num2 = num;
      return num2;
    }
    /// <summary>
    /// Walks the first pointer field of each result buffer, its next link, to the last node and
    /// hangs rb there, so a chain that starts at rb is appended as a whole. Example: head -&gt; A
    /// -&gt; null becomes head -&gt; A -&gt; rb. A null head changes nothing and returns 0.
    /// </summary>
    internal unsafe static int adt_putrb(resbuf* head, resbuf* rb)
    {
      resbuf* ptr = head;
      int result;
      int num = 0;
      if ((nint)ptr != 0)
      {
        num = 1;
        while (*(resbuf**)ptr != null)
        {
          ptr = *(resbuf**)ptr;
        }
        *(resbuf**)ptr = rb;
      }
      result = num;
      return result;
    }
    /// <summary>
    /// The destination string is fetched before the source, but CopyFileW gets them in source,
    /// destination order; a nonzero bNotOverWrite makes the copy fail when SDest exists.
    /// </summary>
    internal unsafe static int CopyFile(WMString* SSource, WMString* SDest, int bNotOverWrite)
    {
      int num;
      char* ptr = cpz((ATL.ch*)SDest);
      num = CopyFileW(cpz((ATL.ch*)SSource), ptr, bNotOverWrite);
      int result = num;
      return result;
    }
    /// <summary>
    /// WMString is passed as an ATL.bb to cpp; the pointer casts in this group assume the two share
    /// one layout.
    /// </summary>
    internal unsafe static WMString* WMStringConstruct(WMString* b, char* cs)
    {
      cpp((ATL.bb*)b, cs);
      return b;
    }
    internal unsafe static WMString* WMStringConstruct(WMString* b, ATL.bb* copy)
    {
      cpp((ATL.bb*)b, copy);
      return b;
    }
    /// <summary>
    /// Runs cpx on the string's storage; AppidDestroy also ends up here.
    /// </summary>
    internal unsafe static void WMStringDestroy(WMString* b)
    {
      cpx((ATL.bb*)b);
    }
    /// <summary>
    /// Appends through crd and returns the same object, so calls can be chained.
    /// </summary>
    internal unsafe static WMString* WMStringAppend(WMString* b, ATL.bb* @string)
    {
      crd((ATL.bb*)b, (ATL.ch*)@string);
      return b;
    }
    internal unsafe static ATL.bb* WMStringAppend(WMString* b, char* lpsz)
    {
      crd((ATL.bb*)b, lpsz);
      ATL.bb* bb = (ATL.bb*)b;
      return bb;
    }
    /// <summary>
    /// Parses with _wtoi, so "12abc" gives 12 and "abc" gives 0, the same as "0".
    /// </summary>
    internal unsafe static int WMStringToInt(WMString* b)
    {
      int num = _wtoi(cpz((ATL.ch*)b));
      return num;
    }
    /// <summary>
    /// Parses with _wtof, so "3.5x" gives 3.5 and text with no leading number gives 0.0.
    /// </summary>
    internal unsafe static double WMStringToDouble(WMString* b)
    {
      double result = _wtof(cpz((ATL.ch*)b));
      return result;
    }
    /// <summary>
    /// Returns cmo's result for the string with a second argument of 0; the initial 0 is always
    /// overwritten.
    /// </summary>
    internal unsafe static int WMStringParse(WMString* b)
    {
      int num = 0;
      num = cmo(b, 0);
      int num2 = num;
      return num2;
    }
    internal unsafe static void WMStringNormalize(WMString* b)
    {
      cre((ATL.bb*)b);
    }
    /// <summary>
    /// Passes a single backslash to cmt for this string.
    /// </summary>
    internal unsafe static void WMStringAddBackslash(WMString* b)
    {
      cmt(b, '\\');
    }
    /// <summary>
    /// Forwards both flags to cmx with a fixed 0 in the second position; its status replaces the
    /// initial 1.
    /// </summary>
    internal unsafe static int WMStringValidate(WMString* b, int change_it, int protest)
    {
      int num = 1;
      num = cmx(b, 0L, change_it, protest);
      int num2 = num;
      return num2;
    }
    /// <summary>
    /// Searches from index 0 with csz, using the pattern's characters from cpz; the char* overload
    /// below searches the same way.
    /// </summary>
    internal unsafe static int WMStringFind(WMString* b, ATL.bb* pattern)
    {
      int num = csz((ATL.bb*)b, cpz((ATL.ch*)pattern), 0);
      return num;
    }
    internal unsafe static int WMStringFind(WMString* b, char* cs)
    {
      int num = csz((ATL.bb*)b, cs, 0);
      return num;
    }
    /// <summary>
    /// Compares against the bcl field instead of a literal tolerance, so changing bcl changes what
    /// counts as zero here.
    /// </summary>
    internal unsafe static int VertexIsZero(WMVertex* c, double b)
    {
      int result;
      if (fabs(b) < bcl)
      {
        result = 1;
      }
      else
      {
        result = 0;
      }
      int num = result;
      return num;
    }
    /// <summary>
    /// Returns true when the DLL-entry reason is unset (uint.MaxValue) or when the vcclrit reason
    /// is set. Otherwise it returns true only when the DLL-entry reason is neither 0 nor 1.
    /// Example: reason 1 with vcclrit unset gives false, and reason 2 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitializationAllowed()
    {
      int num;
      if (__native_dllmain_reason == uint.MaxValue)
      {
        num = 0;
      }
      else
      {
        num = 1;
      }
      if ((byte)num == 0)
      {
        return true;
      }
      int num2;
      if (__native_vcclrit_reason == uint.MaxValue)
      {
        num2 = 0;
      }
      else
      {
        num2 = 1;
      }
      if ((byte)num2 != 0)
      {
        return true;
      }
      int num4;
      if (__native_dllmain_reason != 1U && __native_dllmain_reason != 0U)
      {
        num4 = 1;
      }
      else
      {
        num4 = 0;
      }
      int num3 = num4;
      return (byte)num3 != 0;
    }
    /// <summary>
    /// Boxing int.MaxValue and passing it to GC.KeepAlive has no visible effect; the callback
    /// always returns 0.
    /// </summary>
    internal unsafe static int KeepAliveCallback(void* cookie)
    {
      GC.KeepAlive(int.MaxValue);
      return 0;
    }
    /// <summary>
    /// By De Morgan, this returns true when cnp() holds and bdh is false, or when cnq() holds, bdk
    /// is false and the native start-up state is still uninitialized.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
      int num;
      if ((!cnp() || bdh) && (!cnq() || bdk || __native_startup_state != __enative_startup_state.__uninitialized))
      {
        num = 0;
      }
      else
      {
        num = 1;
      }
      return (byte)num != 0;
    }
    /// <summary>
    /// The Reset methods that follow each put one start-up field back to zero or false, so the
    /// matching initialization steps can run again.
    /// </summary>
    internal static void ResetInitialized()
    {
      initialized = 0;
    }
    internal static void ResetUninitialized()
    {
      uninitialized = 0;
    }
    internal static void ResetIsDefaultDomain()
    {
      isDefaultDomain = false;
    }
    internal static void ResetVtablesState()
    {
      vtablesState = 0;
    }
    internal static void ResetPerProcessState()
    {
      perProcessState = 0;
    }
    internal static void ResetPerAppDomainState()
    {
      perAppDomainState = 0;
    }
    internal static void ResetNativeState()
    {
      nativeState = 0;
    }
    /// <summary>
    /// Stores the message text that Initialize would report if this step throws, then runs cns.
    /// </summary>
    internal unsafe static void InitializeDefaultAppDomain(f.LanguageSupport* b)
    {
      GCHandleSetTarget((ie*)b, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
      cns();
    }
    /// <summary>
    /// Sets the failure message for this step and gives DomainUnload to cup, so unload handling is
    /// hooked up only after a successful Initialize.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void InitializeUninitializer(f.LanguageSupport* b)
    {
      GCHandleSetTarget((ie*)b, "The C++ module failed to load during registration for the unload events.\n");
      cup(DomainUnload);
    }
    internal static void RunAppExitCallback()
    {
      _app_exit_callback();
    }
    /// <summary>
    /// Runs _exit_callback and clears bdh. Only when bdo is set does it run _cexit and return the
    /// native start-up state to uninitialized, clearing bdo so that part runs once. bdk is cleared
    /// in every case and the result is always 0.
    /// </summary>
    internal unsafe static int NativeExitCallback(void* cookie)
    {
      _exit_callback();
      bdh = false;
      if (bdo)
      {
        _cexit();
        __native_startup_state = __enative_startup_state.__uninitialized;
        bdo = false;
      }
      bdk = false;
      return 0;
    }
    /// <summary>
    /// The reliability attributes let the method be prepared in advance so it can run during unload
    /// without JIT work. The decrement of bdl happens before _app_exit_callback, but coj runs only
    /// afterwards and only for the domain that brought the count to 0.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
      if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
      {
        bool flag = Interlocked.Decrement(ref bdl) == 0;
        _app_exit_callback();
        if (flag)
        {
          coj();
        }
      }
    }
    /// <summary>
    /// Undoes the bdl increment made by Initialize; the last domain to leave also runs coj. Unlike
    /// DomainUnload it does not check initialized or uninitialized. Any exception goes to cuo
    /// together with innerException instead of propagating.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void Cleanup(f.LanguageSupport* b, Exception innerException)
    {
      try
      {
        int num;
        if (Interlocked.Decrement(ref bdl) != 0)
        {
          num = 0;
        }
        else
        {
          num = 1;
        }
        bool flag = num != 0;
        RunAppExitCallback();
        if (flag)
        {
          coj();
        }
        return;
      }
      catch (Exception ex)
      {
        cuo(innerException, ex);
        return;
      }
    }
    /// <summary>
    /// Every failure is reported through cum with the message last stored in the GCHandle, so each
    /// step sets its own text before running.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void Initialize(f.LanguageSupport* b)
    {
      bool flag = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        GCHandleSetTarget((ie*)b, "The C++ module failed to load.\n");
        RuntimeHelpers.PrepareConstrainedRegions();
        // An empty try with the increment in finally means a thread abort cannot separate the
        // increment of bdl from setting flag, so the catch block always knows whether Cleanup must
        // undo the count.
        try
        {
        }
        finally
        {
          Interlocked.Increment(ref bdl);
          flag = true;
        }
        // cog runs the remaining start-up work; each step inside it can replace the failure
        // message through GCHandleSetTarget.
        cog(b);
      }
      catch (Exception ex)
      {
        // Cleanup runs only when the increment happened, so a failure while setting the first
        // message does not decrement bdl.
        if (flag)
        {
          Cleanup(b, ex);
        }
        cum(GCHandleGetTarget((ie*)b), ex);
      }
    }
    /// <summary>
    /// Allocates the GCHandle that holds the failure message; LanguageSupportDestroy frees it.
    /// </summary>
    internal unsafe static f.LanguageSupport* LanguageSupportConstruct(f.LanguageSupport* b)
    {
      GCHandleConstruct((ie*)b);
      return b;
    }
    internal unsafe static void LanguageSupportDestroy(f.LanguageSupport* b)
    {
      GCHandleDestroy((ie*)b);
    }
    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its value as a 64-bit number in
    /// the first field of b.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ie* GCHandleConstruct(ie* b)
    {
      *(long*)b = ((IntPtr)GCHandle.Alloc(null)).ToInt64();
      return b;
    }
    /// <summary>
    /// A second call finds 0 in the slot, and converting 0 to a GCHandle throws
    /// InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void GCHandleDestroy(ie* b)
    {
      IntPtr ptr = (IntPtr)(*(long**)b);
      GCHandle gCHandle = (GCHandle)ptr;
      gCHandle.Free();
      *(long*)b = 0L;
    }
    /// <summary>
    /// Replaces the handle's target with t and returns b so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ie* GCHandleSetTarget(ie* b, string t)
    {
      IntPtr ptr = (IntPtr)(*(long**)b);
      GCHandle gCHandle = (GCHandle)ptr;
      gCHandle.Target = t;
      return b;
    }
    /// <summary>
    /// Returns null when no message has been set, since GCHandleConstruct allocates the handle with
    /// a null target.
    /// </summary>
    internal unsafe static string GCHandleGetTarget(ie* b)
    {
      IntPtr ptr = (IntPtr)(*(long**)b);
      GCHandle gCHandle = (GCHandle)ptr;
      return (string)gCHandle.Target;
    }
    /// <summary>
    /// Returns the GCHandle boxed as a ValueType, or null when lockHandle is null, so the caller
    /// must test for null before unboxing.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockObjectHandle()
    {
      if ((nint)lockHandle != 0)
      {
        IntPtr ptr = (IntPtr)lockHandle;
        return (ValueType)GCHandle.FromIntPtr(ptr);
      }
      return null;
    }
    /// <summary>
    /// Tests only whether cow returns an object; lockHandle is not examined here.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLockObject()
    {
      int num;
      if (cow() == null)
      {
        num = 0;
      }
      else
      {
        num = 1;
      }
      return (byte)num != 0;
    }
    /// <summary>
    /// The first call, or any call made when no lock object exists, creates a new object, sets
    /// lockHandle to null, hands the object to cov and resets the count, so the count becomes 1.
    /// Each later call just adds 1.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void AddLockReference()
    {
      if (!HasLockObject())
      {
        object o = new object();
        lockHandle = null;
        cov(o);
        lockReferenceCount = 0;
      }
      lockReferenceCount++;
    }
    /// <summary>
    /// Returns true only when a lock object existed and Monitor.Enter was called on it; a false
    /// result means no lock was taken and ExitLock must not be relied on to balance it.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterLock()
    {
      bool result = false;
      if (HasLockObject())
      {
        Monitor.Enter(cow());
        result = true;
      }
      return result;
    }
    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException if the current thread does not hold the
    /// lock, so calls must pair with a successful EnterLock on the same thread.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ExitLock()
    {
      bool result = false;
      if (HasLockObject())
      {
        Monitor.Exit(cow());
        result = true;
      }
      return result;
    }
    /// <summary>
    /// Adds a reference and reports whether a lock object now exists.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
      AddLockReference();
      return HasLockObject();
    }
    /// <summary>
    /// A release that drops the count to exactly 0 calls cox; releasing with the count already at 0
    /// leaves it at -1 and cox is not called.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ReleaseLock()
    {
      lockReferenceCount--;
      if (lockReferenceCount == 0)
      {
        cox();
      }
    }
    /// <summary>
    /// Builds the process exit list: 256 bytes of unmanaged memory give bdx = 32 slots of 8 bytes,
    /// and bdy and bdz both hold the encoded start address. It returns 0 and allocates nothing when
    /// InitializeLock fails.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
      bool flag = true;
      int result = 0;
      bool flag2 = InitializeLock();
      if (flag2 == flag)
      {
        IntPtr ptr = Marshal.AllocHGlobal(256);
        bdy = (delegate*<void>*)_encode_pointer((void*)ptr);
        bdz = bdy;
        bdx = 32uL;
        result = 1;
      }
      return result;
    }
    /// <summary>
    /// Builds the app-domain exit list the same way as _initatexit_m, but returns 1 even when
    /// InitializeLock fails and the list is left unallocated.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
      bool flag = true;
      bool flag2 = InitializeLock();
      if (flag2 == flag)
      {
        IntPtr ptr = Marshal.AllocHGlobal(256);
        __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer((void*)ptr);
        __onexitend_app_domain = __onexitbegin_app_domain;
        __exit_list_size_app_domain = 32uL;
      }
      return 1;
    }
    /// <summary>
    /// Returns the handle of the module that contains f.ThisModule, which ResolveFunctionPointer
    /// uses to resolve method tokens.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
      return typeof(f.ThisModule).Module.ModuleHandle;
    }
    /// <summary>
    /// Treats the pointer value as a metadata method token by truncating it to 32 bits, resolves
    /// that token in this module and returns the method's native entry point; a value that is not a
    /// valid token makes ResolveMethodHandle throw.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
      RuntimeMethodHandle runtimeMethodHandle = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken);
      IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
      return (delegate*<void*>)functionPointer.ToPointer();
    }
}
