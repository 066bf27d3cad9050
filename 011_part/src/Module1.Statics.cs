/*
 * Declares static state shared across Module1's partial class; each field is marked
 * FixedAddressValueType, so its value is pinned at one memory address for its lifetime and
 * unmanaged pointers to it stay valid.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
    [FixedAddressValueType]
    internal static a.dd primaryRecord;

    [FixedAddressValueType]
    internal static a.dp sharedSettings;

    [FixedAddressValueType]
    internal static a.dd secondaryRecord;

    [FixedAddressValueType]
    internal static b.Progress.State firstProgressState;

    [FixedAddressValueType]
    internal static bool progressFlag;

    [FixedAddressValueType]
    internal static b.Progress.State secondProgressState;

    [FixedAddressValueType]
    internal static b.Progress.State thirdProgressState;

    [FixedAddressValueType]
    internal static int firstCounter;

    [FixedAddressValueType]
    internal static int secondCounter;

    [FixedAddressValueType]
    internal static b.Progress.State fourthProgressState;

    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// The type is a pointer to storage holding parameterless unmanaged function pointers, not a
    /// pointer to a single function, so it must be dereferenced before a call.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    [FixedAddressValueType]
    internal static int initializationState;

    [FixedAddressValueType]
    internal static unsafe void* nativeHandle;
}
