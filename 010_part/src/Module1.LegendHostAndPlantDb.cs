internal partial class Module1
{
    /// <summary>
    /// Passes nState and nStateMask to upv together with fixed literal values for every other
    /// parameter, and returns upv's integer result unchanged.
    /// </summary>
    internal static unsafe int TreeSetItemState(CTreeCtrl* treeCtrl, _TREEITEM* hItem, uint nState, uint nStateMask)
    {
        int result = upv(treeCtrl, hItem, 8u, 0L, 0, 0, nState, nStateMask, 0L);
        return result;
    }

    /// <summary>
    /// Calls qbk with the caller's text, parent handle and insert-after handle, and fixed literal
    /// values for the other slots. The item handle qbk produces is returned as is, so whatever
    /// value qbk uses to signal failure reaches the caller unchanged.
    /// </summary>
    internal static unsafe _TREEITEM* TreeInsertItem(CTreeCtrl* treeCtrl, char* lpszItem, _TREEITEM* hParent, _TREEITEM* hInsertAfter)
    {
        _TREEITEM* item = qbk(treeCtrl, 1u, lpszItem, 0, 0, 0u, 0u, 0L, hParent, hInsertAfter);
        return item;
    }

    /// <summary>
    /// Returns the MFC string manager from AfxGetStringManager. Nothing is cached here, so each
    /// call asks MFC again.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* GetDefaultStringManager()
    {
        ATL.IAtlStringMgr* manager = AfxGetStringManager();
        return manager;
    }

    /// <summary>
    /// Returns whatever uot yields. GetWizardDialogBaseClass calls the same function, so the main
    /// and wizard dialogs report the same base class.
    /// </summary>
    internal static unsafe CRuntimeClass* GetMainDialogBaseClass()
    {
        CRuntimeClass* baseClass = uot();
        return baseClass;
    }

    /// <summary>
    /// The control is cast to its CWnd base before it is handed to umv. This only works while the
    /// control type keeps CWnd at the start of its layout.
    /// </summary>
    internal static unsafe void DestroyMainFormsControl(Microsoft.VisualC.MFC.rz* control)
    {
        umv((CWnd*)control);
    }

    internal static unsafe void MainInterfaceDoDataExchange(DlgMainInterface* dialog, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// The dialog argument is not read; the message map comes from qcj alone, so every instance
    /// gets the same map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* MainInterfaceGetMessageMap(DlgMainInterface* dialog)
    {
        AFX_MSGMAP* messageMap = qcj();
        return messageMap;
    }

    /// <summary>
    /// Frees the handle kept in the first 8 bytes of root, then zeroes that slot. After the slot is
    /// zeroed, a second Free or a Get on the same root converts a zero IntPtr, which GCHandle
    /// rejects with InvalidOperationException. Without the zeroing, the call would act on a handle
    /// value that is no longer valid.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeMainDialogRoot(sa* root)
    {
        // The slot holds the handle as a raw 64-bit integer, written by AllocMainDialogRoot. Here
        // it is rebuilt into a GCHandle.
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores its IntPtr form in the first 8 bytes
    /// of root. The handle then keeps whatever is assigned to its Target reachable for the garbage
    /// collector until FreeMainProxyRoot runs. The expected order is Alloc, then SetMainProxyRoot,
    /// then Get or Dereference, with Free last.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe sc* AllocMainProxyRoot(sc* root)
    {
        // Alloc(null) yields a valid handle whose Target is null until SetMainProxyRoot fills it
        // in.
        System.IntPtr handleValue = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)root = (long)handleValue;
        return root;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeMainProxyRoot(sc* root)
    {
        // Reverses the 64-bit store made by AllocMainProxyRoot. If that store never happened, the
        // value read here is whatever the root's memory held.
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Swaps the handle's target for t and returns root so calls can be chained. Passing null drops
    /// the reference but leaves the handle allocated; only FreeMainProxyRoot releases it.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe sc* SetMainProxyRoot(sc* root, DlgMainInterface.delegate_proxy_type t)
    {
        sc* result;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        result = root;
        return result;
    }

    /// <summary>
    /// Reads the handle's target back. It returns null if nothing was set, and the cast throws
    /// InvalidCastException if the target is an object of another type.
    /// </summary>
    internal static unsafe DlgMainInterface.delegate_proxy_type GetMainProxyRoot(sc* root)
    {
        DlgMainInterface.delegate_proxy_type proxy;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        proxy = (DlgMainInterface.delegate_proxy_type)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Does exactly what GetMainProxyRoot does, reading the same slot and applying the same cast.
    /// </summary>
    internal static unsafe DlgMainInterface.delegate_proxy_type DereferenceMainProxyRoot(sc* root)
    {
        DlgMainInterface.delegate_proxy_type proxy;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        proxy = (DlgMainInterface.delegate_proxy_type)handle.Target;
        return proxy;
    }

    /// <summary>
    /// The dialog argument is not read; the map comes from qdm alone.
    /// </summary>
    internal static unsafe AFX_MSGMAP* MainFormsDialogGetMessageMap(Microsoft.VisualC.MFC.ry* dialog)
    {
        AFX_MSGMAP* messageMap = qdm();
        return messageMap;
    }

    /// <summary>
    /// Works the same way as AllocMainProxyRoot, but for the slot that holds the managed dialog
    /// object. Pair it with FreeMainDialogRoot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe sa* AllocMainDialogRoot(sa* root)
    {
        System.IntPtr handleValue = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)root = (long)handleValue;
        return root;
    }

    /// <summary>
    /// Stores the dialog in the handle allocated by AllocMainDialogRoot. The object then stays
    /// reachable from unmanaged memory until FreeMainDialogRoot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe sa* SetMainDialogRoot(sa* root, SYBETO.UI.Manager.DlgMainPLLeg t)
    {
        sa* result;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        result = root;
        return result;
    }

    /// <summary>
    /// Returns null before SetMainDialogRoot has run. After FreeMainDialogRoot has run, the handle
    /// conversion throws because the slot has been zeroed.
    /// </summary>
    internal static unsafe SYBETO.UI.Manager.DlgMainPLLeg GetMainDialogRoot(sa* root)
    {
        SYBETO.UI.Manager.DlgMainPLLeg dialog;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        dialog = (SYBETO.UI.Manager.DlgMainPLLeg)handle.Target;
        return dialog;
    }

    /// <summary>
    /// RECT starts with left then top, in the same order as a point's x and y. The rect address can
    /// therefore stand in for its top-left corner. Writes through the returned pointer change the
    /// rectangle itself.
    /// </summary>
    internal static unsafe CPoint* RectTopLeft(CRect* rect)
    {
        CPoint* topLeft = (CPoint*)rect;
        return topLeft;
    }

    internal static unsafe CPoint* AsPoint(CPoint* point)
    {
        return point;
    }

    /// <summary>
    /// Copies all four coordinates with the Win32 CopyRect call and returns the same rect for
    /// chaining.
    /// </summary>
    internal static unsafe CRect* CopyConstructRect(CRect* rect, tagRECT* srcRect)
    {
        CopyRect((tagRECT*)rect, srcRect);
        return rect;
    }

    /// <summary>
    /// Wraps DeleteFileW, whose result is nonzero on success and zero on failure. The cause of a
    /// failure is not read here.
    /// </summary>
    internal static unsafe int DeleteFile(char* lpFileName)
    {
        int result = DeleteFileW(lpFileName);
        return result;
    }

    /// <summary>
    /// Performs the same copy as CopyConstructRect but returns nothing.
    /// </summary>
    internal static unsafe void CopyToRect(CRect* rect, tagRECT* lpSrcRect)
    {
        CopyRect((tagRECT*)rect, lpSrcRect);
    }

    /// <summary>
    /// Hands qen to _atexit_m as a function pointer so it runs during exit handling.
    /// </summary>
    internal static unsafe void RegisterMainDialogCleanup()
    {
        _atexit_m((delegate*<void>)(&qen));
    }

    /// <summary>
    /// Casts both operands to the COleDispatchDriver base and lets uqz copy from the source. The
    /// target is returned so assignments can be chained like an operator.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe IPlantusAutomat* AssignPlantusAutomat(IPlantusAutomat* target, IPlantusAutomat* dispatchSrc)
    {
        uqz((COleDispatchDriver*)target, (COleDispatchDriver*)dispatchSrc);
        return target;
    }

    /// <summary>
    /// Uses the same base-class cast and uqz copy as AssignPlantusAutomat.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe IPlantusPickliste* AssignPlantusPickliste(IPlantusPickliste* target, IPlantusPickliste* dispatchSrc)
    {
        uqz((COleDispatchDriver*)target, (COleDispatchDriver*)dispatchSrc);
        return target;
    }

    /// <summary>
    /// Uses the same base-class cast and uqz copy as AssignPlantusAutomat.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CWsPlantPickList* AssignWsPlantPickList(CWsPlantPickList* target, CWsPlantPickList* dispatchSrc)
    {
        uqz((COleDispatchDriver*)target, (COleDispatchDriver*)dispatchSrc);
        return target;
    }

    /// <summary>
    /// Uses the same base-class cast and uqz copy as AssignPlantusAutomat.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CWsPlantServer* AssignWsPlantServer(CWsPlantServer* target, CWsPlantServer* dispatchSrc)
    {
        uqz((COleDispatchDriver*)target, (COleDispatchDriver*)dispatchSrc);
        return target;
    }

    /// <summary>
    /// Returns the same uot result as GetMainDialogBaseClass.
    /// </summary>
    internal static unsafe CRuntimeClass* GetWizardDialogBaseClass()
    {
        CRuntimeClass* baseClass = uot();
        return baseClass;
    }

    /// <summary>
    /// Follows the same CWnd cast and umv call as DestroyMainFormsControl.
    /// </summary>
    internal static unsafe void DestroyWizardFormsControl(Microsoft.VisualC.MFC.sk* control)
    {
        umv((CWnd*)control);
    }

    internal static unsafe void WizardInterfaceDoDataExchange(DlgWizInterface* dialog, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* WizardInterfaceGetMessageMap(DlgWizInterface* dialog)
    {
        AFX_MSGMAP* messageMap = qfh();
        return messageMap;
    }

    /// <summary>
    /// Fits the managed event-handler signature, but sender and e are not used. Only the dialog,
    /// cast to its CDialog base, goes to ume.
    /// </summary>
    internal static unsafe void WizardInterfaceOnDialogEvent(DlgWizInterface* dialog, object sender, System.EventArgs e)
    {
        ume((CDialog*)dialog);
    }

    /// <summary>
    /// Frees the wizard dialog handle and zeroes the slot, with the same rules as
    /// FreeMainDialogRoot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeWizardDialogRoot(sl* root)
    {
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Follows the same allocation and order rules as AllocMainProxyRoot, but for the wizard
    /// interface's proxy slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe sn* AllocWizardProxyRoot(sn* root)
    {
        System.IntPtr handleValue = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)root = (long)handleValue;
        return root;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeWizardProxyRoot(sn* root)
    {
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)root = 0L;
    }

    /// <summary>
    /// Sets the wizard proxy as the handle target and returns root.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe sn* SetWizardProxyRoot(sn* root, DlgWizInterface.delegate_proxy_type t)
    {
        sn* result;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        result = root;
        return result;
    }

    /// <summary>
    /// Returns null when no proxy was set. The cast throws if the target has another type.
    /// </summary>
    internal static unsafe DlgWizInterface.delegate_proxy_type GetWizardProxyRoot(sn* root)
    {
        DlgWizInterface.delegate_proxy_type proxy;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        proxy = (DlgWizInterface.delegate_proxy_type)handle.Target;
        return proxy;
    }

    /// <summary>
    /// Identical to GetWizardProxyRoot.
    /// </summary>
    internal static unsafe DlgWizInterface.delegate_proxy_type DereferenceWizardProxyRoot(sn* root)
    {
        DlgWizInterface.delegate_proxy_type proxy;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        proxy = (DlgWizInterface.delegate_proxy_type)handle.Target;
        return proxy;
    }

    internal static unsafe AFX_MSGMAP* WizardFormsDialogGetMessageMap(Microsoft.VisualC.MFC.sj* dialog)
    {
        AFX_MSGMAP* messageMap = qge();
        return messageMap;
    }

    /// <summary>
    /// Allocates an empty handle for the wizard dialog object. Call SetWizardDialogRoot before
    /// reading it back.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe sl* AllocWizardDialogRoot(sl* root)
    {
        System.IntPtr handleValue = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)root = (long)handleValue;
        return root;
    }

    /// <summary>
    /// Stores the wizard dialog so that GetWizardDialogRoot can recover it later.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe sl* SetWizardDialogRoot(sl* root, SYBETO.UI.Manager.Wizards.DlgWizPLLeg t)
    {
        sl* result;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        result = root;
        return result;
    }

    /// <summary>
    /// Returns null when nothing has been stored yet.
    /// </summary>
    internal static unsafe SYBETO.UI.Manager.Wizards.DlgWizPLLeg GetWizardDialogRoot(sl* root)
    {
        SYBETO.UI.Manager.Wizards.DlgWizPLLeg dialog;
        nint handleValue = new System.IntPtr(*(long*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handleValue;
        dialog = (SYBETO.UI.Manager.Wizards.DlgWizPLLeg)handle.Target;
        return dialog;
    }

    /// <summary>
    /// Passes the driver to ura, the same call the Destroy and Delete helpers for the dispatch
    /// wrappers use.
    /// </summary>
    internal static unsafe void DestroyDispatchDriver(COleDispatchDriver* driver)
    {
        ura(driver);
    }

    internal static unsafe void RegisterWizardDialogCleanup()
    {
        _atexit_m((delegate*<void>)(&qhb));
    }

    /// <summary>
    /// Casting to const_iterator lets one dereference routine, qkf, serve both iterator kinds.
    /// VectorIteratorArrow uses it the same way.
    /// </summary>
    internal static unsafe std.te* VectorIteratorDereference(std.ta.iterator* iterator)
    {
        std.te* value = qkf((std.ta.const_iterator*)iterator);
        return value;
    }

    /// <summary>
    /// Inverts qjh: the result is true only when qjh returns false. The int detour turns that into
    /// 1 or 0 before the bool conversion.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VectorConstIteratorNotEquals(std.ta.const_iterator* iterator, std.ta.const_iterator* _Right)
    {
        int result;
        if (!qjh(iterator, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool notEqual = result != 0;
        return notEqual;
    }

    /// <summary>
    /// Casts the iterator to its const form and dereferences it through qki.
    /// </summary>
    internal static unsafe CEAWS_LegendeSpalte* LegendColumnIteratorDereference(std.td* iterator)
    {
        CEAWS_LegendeSpalte* column = qki((std.tf*)iterator);
        return column;
    }

    /// <summary>
    /// Returns the negation of qjm.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LegendColumnConstIteratorNotEquals(std.tf* iterator, std.tf* _Right)
    {
        int result;
        if (!qjm(iterator, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool notEqual = result != 0;
        return notEqual;
    }

    /// <summary>
    /// Returns the allocator as is; nothing is initialised.
    /// </summary>
    internal static unsafe std.tl* NodeAllocatorConstruct(std.tl* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// A strict comparison: 3 versus 5 gives true, while 5 versus 5 and 7 versus 5 give false.
    /// Equal keys are therefore never less than each other.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IntLess(std.tb* comparer, int* _Left, int* _Right)
    {
        int result;
        if (*_Left < *_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool isLess = result != 0;
        return isLess;
    }

    /// <summary>
    /// Identical to VectorIteratorDereference.
    /// </summary>
    internal static unsafe std.te* VectorIteratorArrow(std.ta.iterator* iterator)
    {
        std.te* value = qkf((std.ta.const_iterator*)iterator);
        return value;
    }

    /// <summary>
    /// Advances in place through qks and returns the same iterator, like prefix increment.
    /// </summary>
    internal static unsafe std.ta.iterator* VectorIteratorIncrement(std.ta.iterator* iterator)
    {
        qks((std.ta.const_iterator*)iterator);
        std.ta.iterator* result = iterator;
        return result;
    }

    internal static unsafe CEAWS_LegendeSpalte* LegendColumnIteratorArrow(std.td* iterator)
    {
        CEAWS_LegendeSpalte* column = qki((std.tf*)iterator);
        return column;
    }

    /// <summary>
    /// Writes zero into the first 8 bytes so the holder starts with a null node pointer. The
    /// overloads below do the same for other holder types.
    /// </summary>
    internal static unsafe std.tu* InitializeNodePointer(std.tu* holder)
    {
        *(long*)holder = 0L;
        return holder;
    }

    internal static unsafe std.tv* InitializeNodePointer(std.tv* holder)
    {
        *(long*)holder = 0L;
        return holder;
    }

    internal static unsafe std.tw* InitializeNodePointer(std.tw* holder)
    {
        *(long*)holder = 0L;
        return holder;
    }

    internal static unsafe std.tx* InitializeNodePointer(std.tx* holder)
    {
        *(long*)holder = 0L;
        return holder;
    }

    /// <summary>
    /// Leaves the allocator unchanged; other is not read.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.tl* NodeAllocatorAssign(std.tl* allocator, std.tl* other)
    {
        return allocator;
    }

    /// <summary>
    /// The node's first field serves as its next-node slot. The node address is therefore reused as
    /// the address of that slot.
    /// </summary>
    internal static unsafe std.tj._Node** NextNodePointer(std.tj._Node* _Pnode)
    {
        std.tj._Node** next = (std.tj._Node**)_Pnode;
        return next;
    }

    /// <summary>
    /// The value's storage begins with an int, so its address is reinterpreted directly.
    /// </summary>
    internal static unsafe int* IntValuePointer(std.te* _Val)
    {
        int* value = (int*)_Val;
        return value;
    }

    /// <summary>
    /// Only _Ptr goes to delete. The allocator and count are not used in the call.
    /// </summary>
    internal static unsafe void DeallocateNodes(std.tz* allocator, std.tj._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void DestroyNode(std.tz* allocator, std.tj._Node* _Ptr)
    {
    }

    internal static unsafe void DestroyNodePointer(std.ua* allocator, std.tj._Node** _Ptr)
    {
    }

    /// <summary>
    /// Steps forward in place with qks and returns the same iterator.
    /// </summary>
    internal static unsafe std.ta.const_iterator* VectorConstIteratorIncrement(std.ta.const_iterator* iterator)
    {
        qks(iterator);
        std.ta.const_iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Steps back in place with qkr and returns the same iterator.
    /// </summary>
    internal static unsafe std.ta.const_iterator* VectorConstIteratorDecrement(std.ta.const_iterator* iterator)
    {
        qkr(iterator);
        std.ta.const_iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// The constant is positive, so the test always takes the first branch. The method always
    /// returns 1152921504606846975, and the vector argument is not read.
    /// </summary>
    internal static unsafe ulong VectorMaxSize(std.ta* vector)
    {
        ulong maxCount = 1152921504606846975ul;
        ulong result;
        if (0ul < maxCount)
        {
            result = maxCount;
        }
        else
        {
            result = 1ul;
        }
        ulong size = result;
        return size;
    }

    /// <summary>
    /// Casts to const_iterator and steps back in place through qkr.
    /// </summary>
    internal static unsafe std.ta.iterator* VectorIteratorDecrement(std.ta.iterator* iterator)
    {
        qkr((std.ta.const_iterator*)iterator);
        std.ta.iterator* result = iterator;
        return result;
    }

    /// <summary>
    /// Follows the same branch logic and returns the same constant as VectorMaxSize.
    /// </summary>
    internal static unsafe ulong NodeAllocatorMaxSize(std.tl* allocator)
    {
        ulong maxCount = 1152921504606846975ul;
        ulong result;
        if (0ul < maxCount)
        {
            result = maxCount;
        }
        else
        {
            result = 1ul;
        }
        ulong size = result;
        return size;
    }

    /// <summary>
    /// Asks qli for storage for _Count nodes, passing zero as the second argument.
    /// </summary>
    internal static unsafe std.tj._Node* AllocateNodes(std.tz* allocator, ulong _Count)
    {
        std.tj._Node* nodes = qli(_Count, 0L);
        return nodes;
    }

    /// <summary>
    /// Copies the 8-byte node pointer from _Val into _Ptr. A null _Ptr skips the write, and the
    /// allocator is not used.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.ua* allocator, std.tj._Node** _Ptr, std.tj._Node** _Val)
    {
        std.tj._Node** target = _Ptr;
        if (target != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe void DestroyNodeValue(std.tj._Node* _Ptr)
    {
    }

    internal static unsafe void DestroyNodePointerValue(std.tj._Node** _Ptr)
    {
    }

    /// <summary>
    /// Identical addresses return early. Otherwise the two bytes are exchanged through temp in
    /// three steps.
    /// </summary>
    internal static unsafe void SwapBytes(sbyte* _Left, sbyte* _Right)
    {
        if ((nint)_Left != (nint)_Right)
        {
            sbyte temp = *_Left;
            *_Left = *_Right;
            *_Right = temp;
        }
    }

    /// <summary>
    /// All three RebindAllocator overloads return the first allocator unchanged and never read
    /// other.
    /// </summary>
    internal static unsafe std.ua* RebindAllocator(std.ua* allocator, std.tl* other)
    {
        return allocator;
    }

    internal static unsafe std.tz* RebindAllocator(std.tz* allocator, std.tl* other)
    {
        return allocator;
    }

    /// <summary>
    /// Performs the same null-checked 8-byte copy as ConstructNodePointer, without the allocator
    /// parameter.
    /// </summary>
    internal static unsafe void ConstructNodePointerAt(std.tj._Node** _Ptr, std.tj._Node** _Val)
    {
        std.tj._Node** target = _Ptr;
        if (target != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* allocator, std.tl* other)
    {
        return allocator;
    }

    internal static unsafe void RegisterLegendColumnCleanup()
    {
        _atexit_m((delegate*<void>)(&qlq));
    }

    /// <summary>
    /// Returns 1 whatever label is passed.
    /// </summary>
    internal static unsafe int SingleLabelGetKind(CEAWS_EinzelBeschriftung* label)
    {
        int kind = 1;
        return kind;
    }

    internal static unsafe void RegisterSingleLabelCleanup()
    {
        _atexit_m((delegate*<void>)(&qmb));
    }

    internal static unsafe void RegisterLabelCleanup()
    {
        _atexit_m((delegate*<void>)(&qmq));
    }

    /// <summary>
    /// A null pointer gives false without calling ujx. When ujx returns true the result is also
    /// false. Only a non-null text for which ujx returns false gives true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasText(ini* text)
    {
        bool hasText;
        if (text == null)
        {
            hasText = false;
        }
        else if (ujx((ATL.ju*)text))
        {
            hasText = false;
        }
        else
        {
            hasText = true;
        }
        return hasText;
    }

    /// <summary>
    /// Passes str1 and the ujz value of str2 to unf. Only a negative result counts as less: zero or
    /// positive gives false, so equal strings are not less than each other.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringLess(ATL.em* str1, ATL.em* str2)
    {
        int result;
        if (unf(str1, ujz((ATL.ju*)str2)) < 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool isLess = result != 0;
        return isLess;
    }

    internal static unsafe char* wcschr(char* _Str, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        char* found = zmk(_Str, _Ch);
        return found;
    }

    internal static unsafe void RegisterStringCleanup()
    {
        _atexit_m((delegate*<void>)(&qob));
    }

    /// <summary>
    /// Reads the first 4 bytes of value as an int.
    /// </summary>
    internal static unsafe int GetIntValue(ff* value)
    {
        int result = *(int*)value;
        return result;
    }

    /// <summary>
    /// Casts the iterator to its const form and dereferences it through qqd. RowIteratorArrow is
    /// identical.
    /// </summary>
    internal static unsafe CEAWS_Zeile* RowIteratorDereference(std.uh* iterator)
    {
        CEAWS_Zeile* row = qqd((std.ug*)iterator);
        return row;
    }

    internal static unsafe CEAWS_Zeile* RowIteratorArrow(std.uh* iterator)
    {
        CEAWS_Zeile* row = qqd((std.ug*)iterator);
        return row;
    }

    /// <summary>
    /// Returns the negation of qpp.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RowConstIteratorNotEquals(std.ug* iterator, std.ug* _Right)
    {
        int result;
        if (!qpp(iterator, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool notEqual = result != 0;
        return notEqual;
    }

    internal static unsafe std.hs* RowAllocatorConstruct(std.hs* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Advances in place through qqp and returns the same iterator.
    /// </summary>
    internal static unsafe std.uh* RowIteratorIncrement(std.uh* iterator)
    {
        qqp((std.ug*)iterator);
        std.uh* result = iterator;
        return result;
    }

    internal static unsafe std.ui* InitializeNodePointer(std.ui* holder)
    {
        *(long*)holder = 0L;
        return holder;
    }

    internal static unsafe std.uj* InitializeNodePointer(std.uj* holder)
    {
        *(long*)holder = 0L;
        return holder;
    }

    /// <summary>
    /// Follows the same fixed-branch pattern as VectorMaxSize with a different constant. It always
    /// returns 135637824071393761 and ignores the vector.
    /// </summary>
    internal static unsafe ulong RowVectorMaxSize(std.fg* vector)
    {
        ulong maxCount = 135637824071393761ul;
        ulong result;
        if (0ul < maxCount)
        {
            result = maxCount;
        }
        else
        {
            result = 1ul;
        }
        ulong size = result;
        return size;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.hs* RowAllocatorAssign(std.hs* allocator, std.hs* other)
    {
        return allocator;
    }

    /// <summary>
    /// Releases the block with delete. The count and allocator play no part.
    /// </summary>
    internal static unsafe void DeallocateRows(std.hs* allocator, CEAWS_Zeile* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets storage for _Count rows from qrc, passing zero as the second argument.
    /// </summary>
    internal static unsafe CEAWS_Zeile* AllocateRows(std.hs* allocator, ulong _Count)
    {
        CEAWS_Zeile* rows = qrc(_Count, 0L);
        return rows;
    }

    /// <summary>
    /// Returns the same constant as RowVectorMaxSize.
    /// </summary>
    internal static unsafe ulong RowAllocatorMaxSize(std.hs* allocator)
    {
        ulong maxCount = 135637824071393761ul;
        ulong result;
        if (0ul < maxCount)
        {
            result = maxCount;
        }
        else
        {
            result = 1ul;
        }
        ulong size = result;
        return size;
    }

    /// <summary>
    /// Moves the iterator by _Off through qqt. Negative offsets are passed as they are, and the
    /// same iterator is returned.
    /// </summary>
    internal static unsafe std.uh* RowIteratorAdvance(std.uh* iterator, long _Off)
    {
        qqt((std.ug*)iterator, _Off);
        std.uh* result = iterator;
        return result;
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* allocator, std.hs* other)
    {
        return allocator;
    }

    /// <summary>
    /// Returns the row pointer stored at _It. The overload with the tag parameter ignores that tag.
    /// </summary>
    internal static unsafe CEAWS_Zeile* UncheckedRowPointer(CEAWS_Zeile** _It)
    {
        CEAWS_Zeile* row = *_It;
        return row;
    }

    /// <summary>
    /// Returns the tag it was given. The range bounds are not examined.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* RowIteratorCategory(std.random_access_iterator_tag* tag, CEAWS_Zeile** first, CEAWS_Zeile** last)
    {
        std.random_access_iterator_tag* result = tag;
        return result;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag RowPointerCategory(CEAWS_Zeile** first, CEAWS_Zeile** last)
    {
        std._Nonscalar_ptr_iterator_tag category = default;
        return category;
    }

    internal static unsafe std._Undefined_move_tag RowMoveCategory(CEAWS_Zeile** first)
    {
        std._Undefined_move_tag category = default;
        return category;
    }

    internal static unsafe void DestroyRow(std.hs* allocator, CEAWS_Zeile* _Ptr)
    {
        qhf(_Ptr);
    }

    internal static unsafe CEAWS_Zeile* UncheckedRowPointer(CEAWS_Zeile** _It, std._Unchanged_checked_iterator_base_type_tag baseTypeTag)
    {
        CEAWS_Zeile* row = *_It;
        return row;
    }

    /// <summary>
    /// Forwards the range, destination and allocator to qru and returns its end pointer. The two
    /// tag arguments only pick this overload and are not passed on.
    /// </summary>
    internal static unsafe CEAWS_Zeile* UninitializedMoveRows(CEAWS_Zeile* _First, CEAWS_Zeile* _Last, CEAWS_Zeile* _Dest, std.hs* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
    {
        CEAWS_Zeile* end = qru(_First, _Last, _Dest, _Al);
        return end;
    }

    internal static unsafe void DestroyRow(CEAWS_Zeile* _Ptr)
    {
        qhf(_Ptr);
    }

    /// <summary>
    /// Runs qhf on the row first, then releases the memory only when bit 0 of flags is set. For
    /// example, flags 0 leaves the storage allocated, while flags 1 or 3 also deletes it. The same
    /// pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* DeleteRow(CEAWS_Zeile* row, uint flags)
    {
        qhf(row);
        if ((flags & 1u) != 0u)
        {
            delete((void*)row);
        }
        void* result = row;
        return result;
    }

    internal static unsafe void RegisterRowCleanup()
    {
        _atexit_m((delegate*<void>)(&qsd));
    }

    /// <summary>
    /// Returns 0 for any field.
    /// </summary>
    internal static unsafe int LegendFieldGetFlags(CEAWS_LegendeFeld* field)
    {
        int flags = 0;
        return flags;
    }

    /// <summary>
    /// Returns -1 for any field.
    /// </summary>
    internal static unsafe int LegendFieldGetIndex(CEAWS_LegendeFeld* field)
    {
        int index = -1;
        return index;
    }

    /// <summary>
    /// Multiplies qti's value by the static ili. For example, if qti returns 10 and ili is 2.5, the
    /// result is 25.
    /// </summary>
    internal static unsafe double LegendFieldGetScaledWidth(CEAWS_LegendeFeld* field)
    {
        double width = qti(field);
        width = width * ili;
        double scaled = width;
        return scaled;
    }

    /// <summary>
    /// Both offset getters return 0 whatever field is passed.
    /// </summary>
    internal static unsafe double LegendFieldGetOffsetX(CEAWS_LegendeFeld* field)
    {
        double offset = 0d;
        return offset;
    }

    internal static unsafe double LegendFieldGetOffsetY(CEAWS_LegendeFeld* field)
    {
        double offset = 0d;
        return offset;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CEAWS_LegendeSpalte* LegendColumnAssign(CEAWS_LegendeSpalte* column, CEAWS_LegendeSpalte* copy)
    {
        qty(column, copy);
        return column;
    }

    internal static unsafe void LegendColumnDestroy(CEAWS_LegendeSpalte* column)
    {
    }

    /// <summary>
    /// Stores f in the column's first 4 bytes, the same place LegendColumnGetFlags reads from.
    /// </summary>
    internal static unsafe void LegendColumnSetFlags(CEAWS_LegendeSpalte* column, int f)
    {
        *(int*)column = f;
    }

    internal static unsafe int LegendColumnGetFlags(CEAWS_LegendeSpalte* column)
    {
        int flags = *(int*)column;
        return flags;
    }

    /// <summary>
    /// Registers quw with _atexit_m for exit processing.
    /// </summary>
    internal static unsafe void RegisterLegendFieldCleanup()
    {
        _atexit_m((delegate*<void>)(&quw));
    }

    /// <summary>
    /// Returns 3 for any field.
    /// </summary>
    internal static unsafe int PlantLegendFieldGetType(CEAWS_PLegendeFeld* field)
    {
        int type = 3;
        return type;
    }

    internal static unsafe void PlantDbSetDatabasePath(IPlantDb* database, char* DatabasePath)
    {
    }

    /// <summary>
    /// Initialises the wrapper by calling uqz with only its base-class pointer. The two-argument
    /// form is the one used for assignment.
    /// </summary>
    internal static unsafe IPlantusAutomat* ConstructPlantusAutomat(IPlantusAutomat* automat)
    {
        uqz((COleDispatchDriver*)automat);
        return automat;
    }

    internal static unsafe IPlantusPickliste* ConstructPlantusPickliste(IPlantusPickliste* pickList)
    {
        uqz((COleDispatchDriver*)pickList);
        return pickList;
    }

    /// <summary>
    /// Tears down the wrapper with ura but does not free its memory.
    /// </summary>
    internal static unsafe void DestroyPlantusPickliste(IPlantusPickliste* pickList)
    {
        ura((COleDispatchDriver*)pickList);
    }

    /// <summary>
    /// Uses the same pattern as DeleteRow: ura always runs, and the memory is freed only when bit 0
    /// of flags is set.
    /// </summary>
    internal static unsafe void* DeletePlantusAutomat(IPlantusAutomat* automat, uint flags)
    {
        ura((COleDispatchDriver*)automat);
        if ((flags & 1u) != 0u)
        {
            delete((void*)automat);
        }
        void* result = automat;
        return result;
    }

    internal static unsafe void DestroyPlantusAutomat(IPlantusAutomat* automat)
    {
        ura((COleDispatchDriver*)automat);
    }

    /// <summary>
    /// Returns true for every Group and Param combination.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool PlantusSupportsParam(int Group, int Param)
    {
        bool result;
        bool supported = true;
        result = supported;
        return result;
    }

    internal static unsafe IPlantDb.PlantDbType PlantusGetType(CPlantDbPlantus* database)
    {
        IPlantDb.PlantDbType type = IPlantDb.PlantDbType.Plantus;
        return type;
    }

    internal static unsafe char* wcsstr(char* _Str, char* _SubStr)
    {
        char* found = zml(_Str, _SubStr);
        return found;
    }

    internal static unsafe void* AllocateMemory(ulong sz)
    {
        void* memory = @new(sz);
        return memory;
    }

    /// <summary>
    /// A Data_t begins with its wide-string pointer, so the data address doubles as the address of
    /// that pointer.
    /// </summary>
    internal static unsafe char** BstrDataWidePointer(_bstr_t.Data_t* data)
    {
        char** text = (char**)data;
        return text;
    }

    /// <summary>
    /// Calls qyb with 0 first, then reads the Data_t pointer from the first 8 bytes of the wrapper.
    /// Because of the layout shown by BstrDataWidePointer, that pointer is the address of the
    /// wide-string pointer. If the slot is still zero after qyb, the result is null.
    /// </summary>
    internal static unsafe char** BstrGetAddress(_bstr_t* bstr)
    {
        qyb(bstr, 0L);
        char** address = (char**)(*(long*)bstr);
        return address;
    }

    /// <summary>
    /// A zero slot is the empty state that ConstructBstr sets up. Only a nonzero pointer is passed
    /// to qyh, and the slot is zeroed afterwards, so a second call does nothing.
    /// </summary>
    internal static unsafe void BstrRelease(_bstr_t* bstr)
    {
        if (*(long*)bstr != 0L)
        {
            qyh((_bstr_t.Data_t*)(*(long*)bstr));
            *(long*)bstr = 0L;
        }
    }

    /// <summary>
    /// Follows the same release-and-zero steps as BstrRelease.
    /// </summary>
    internal static unsafe void BstrDestroy(_bstr_t* bstr)
    {
        if (*(long*)bstr != 0L)
        {
            qyh((_bstr_t.Data_t*)(*(long*)bstr));
            *(long*)bstr = 0L;
        }
    }

    internal static unsafe _bstr_t* ConstructBstr(_bstr_t* bstr)
    {
        *(long*)bstr = 0L;
        return bstr;
    }

    /// <summary>
    /// Constructs the server wrapper through the one-argument uqz call.
    /// </summary>
    internal static unsafe CWsPlantServer* ConstructWsPlantServer(CWsPlantServer* server)
    {
        uqz((COleDispatchDriver*)server);
        return server;
    }

    /// <summary>
    /// Always runs ura, and frees the memory only when bit 0 of flags is set. The pointer is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DeleteWsPlantServer(CWsPlantServer* server, uint flags)
    {
        ura((COleDispatchDriver*)server);
        if ((flags & 1u) != 0u)
        {
            delete((void*)server);
        }
        void* result = server;
        return result;
    }

    internal static unsafe void DestroyWsPlantServer(CWsPlantServer* server)
    {
        ura((COleDispatchDriver*)server);
    }

    /// <summary>
    /// Lists supported pairs explicitly. For example, Group 2 with Param 9 gives true, while Group
    /// 2 with Param 3 gives false. Any group other than 1, 2, 8 and 14 gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool WsSupportsParam(int Group, int Param)
    {
        bool supported = (Group == 1 && Param == 1)
            || (Group == 2 && (Param == 1 || Param == 9))
            || (Group == 8 && Param == 3)
            || (Group == 14 && Param == 7);
        return supported;
    }

    internal static unsafe IPlantDb.PlantDbType WsGetType(CPlantDbWs* database)
    {
        IPlantDb.PlantDbType type = IPlantDb.PlantDbType.WebService;
        return type;
    }

    /// <summary>
    /// Always returns null, whatever file name is passed, so callers must handle a missing pick
    /// list.
    /// </summary>
    internal static unsafe IPlantDbPickList* WsOpenPickList(CPlantDbWs* database, char* FileName)
    {
        IPlantDbPickList* pickList = null;
        return pickList;
    }

    /// <summary>
    /// Returns null for every handle.
    /// </summary>
    internal static unsafe IPlantDbPickList* WsGetPickList(CPlantDbWs* database, int PickHandle)
    {
        IPlantDbPickList* pickList = null;
        return pickList;
    }

    internal static unsafe void RegisterPlantDbCleanup()
    {
        _atexit_m((delegate*<void>)(&reb));
    }

    /// <summary>
    /// The container begins with its list, so it is passed as that list to rij.
    /// </summary>
    internal static unsafe void PositionContainerDestroy(CEAWS_PositionContainer* container)
    {
        rij((std.dh*)container);
    }

    /// <summary>
    /// Passes the list view of copy and ren's value for copy to rel, then returns the container for
    /// chained assignment. Both arguments come from the same copy object.
    /// </summary>
    internal static unsafe CEAWS_PositionContainer* PositionContainerAssign(CEAWS_PositionContainer* container, CEAWS_PositionContainer* copy)
    {
        rel(container, PositionContainerGetList(copy), ren(copy));
        CEAWS_PositionContainer* result = container;
        return result;
    }

    /// <summary>
    /// Reinterprets the container's address as the list at offset zero.
    /// </summary>
    internal static unsafe std.dh* PositionContainerGetList(CEAWS_PositionContainer* container)
    {
        std.dh* list = (std.dh*)container;
        return list;
    }

    /// <summary>
    /// The pair's first member is a string at offset zero, and ujy is applied to it. The overload
    /// below does the same for the other pair type.
    /// </summary>
    internal static unsafe void DestroyStringPair(std.vd* pair)
    {
        ujy((ATL.em*)pair);
    }

    internal static unsafe void DestroyStringPair(std.ve* pair)
    {
        ujy((ATL.em*)pair);
    }

    /// <summary>
    /// Runs pix on the info first, and frees the memory only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeletePsdInfo(CSybeto_PltGetPsdInfo* info, uint flags)
    {
        pix(info);
        if ((flags & 1u) != 0u)
        {
            delete((void*)info);
        }
        void* result = info;
        return result;
    }

    /// <summary>
    /// The legend argument is not read; the id is whatever svm returns for Position.
    /// </summary>
    internal static unsafe int PlantLegendGetPositionId(CEAWS_PflanzLegende* legend, CEAWS_Position* Position)
    {
        int id;
        int value = svm(Position);
        id = value;
        return id;
    }

    /// <summary>
    /// Returns the negation of rsw.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PositionIteratorNotEquals(std.dh.di* iterator, std.dh.di* _Right)
    {
        int result;
        if (!rsw(iterator, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool notEqual = result != 0;
        return notEqual;
    }

    internal static unsafe CEAWS_LegendeEintrag* LegendEntryIteratorDereference(std.dk* iterator)
    {
        CEAWS_LegendeEintrag* entry = rku(iterator);
        return entry;
    }

    /// <summary>
    /// Returns the negation of rsy.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LegendEntryIteratorNotEquals(std.dk* iterator, std.dk* _Right)
    {
        int result;
        if (!rsy(iterator, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool notEqual = result != 0;
        return notEqual;
    }

    internal static unsafe ATL.em* StringIteratorDereference(std.un.up* iterator)
    {
        ATL.em* text = rlc((std.un.uo*)iterator);
        return text;
    }

    /// <summary>
    /// Returns the negation of rsz.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringIteratorNotEquals(std.un.uo* iterator, std.un.uo* _Right)
    {
        int result;
        if (!rsz(iterator, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool notEqual = result != 0;
        return notEqual;
    }

    /// <summary>
    /// Casts to const_iterator so that the const and non-const paths share rtc.
    /// </summary>
    internal static unsafe std.vc* MapIteratorDereference(std.ut.iterator* iterator)
    {
        std.vc* entry = rtc((std.ut.const_iterator*)iterator);
        return entry;
    }

    internal static unsafe std.vc* MapConstIteratorDereference(std.ut.const_iterator* iterator)
    {
        std.vc* entry = rtc(iterator);
        return entry;
    }

    /// <summary>
    /// Returns the negation of rtd.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool MapConstIteratorNotEquals(std.ut.const_iterator* iterator, std.ut.const_iterator* _Right)
    {
        int result;
        if (!rtd(iterator, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool notEqual = result != 0;
        return notEqual;
    }

    /// <summary>
    /// Casts the iterator to the di form and dereferences it through rkq. PositionIteratorArrow is
    /// identical.
    /// </summary>
    internal static unsafe CEAWS_Position* PositionIteratorDereference(std.dh.dj* iterator)
    {
        CEAWS_Position* position = rkq((std.dh.di*)iterator);
        return position;
    }

    internal static unsafe CEAWS_Position* PositionIteratorArrow(std.dh.dj* iterator)
    {
        CEAWS_Position* position = rkq((std.dh.di*)iterator);
        return position;
    }

    /// <summary>
    /// Casts to const_iterator and dereferences it through ryt.
    /// </summary>
    internal static unsafe std.vk* SecondMapIteratorDereference(std.um.iterator* iterator)
    {
        std.vk* entry = ryt((std.um.const_iterator*)iterator);
        return entry;
    }

    /// <summary>
    /// Returns the negation of rth.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SecondMapConstIteratorNotEquals(std.um.const_iterator* iterator, std.um.const_iterator* _Right)
    {
        int result;
        if (!rth(iterator, _Right))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        bool notEqual = result != 0;
        return notEqual;
    }
}
