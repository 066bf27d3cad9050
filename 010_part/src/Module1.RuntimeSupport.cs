internal partial class Module1
{
    /// <summary>
    /// Stores the node pointer that _Val points to into the slot at _Ptr. A null _Ptr is skipped,
    /// so the call does nothing rather than write through a null address. The overloads at 17, 35,
    /// 626 and 671 follow the same rule for other node types.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.wl._Node** _Ptr, std.wl._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Allocator conversion from another element type. It returns _this unchanged and never reads
    /// _Right, so nothing is copied. Every RebindAllocator overload below works the same way.
    /// </summary>
    internal static unsafe std.zg* RebindAllocator(std.zg* _this, std.yd* _Right)
    {
        return _this;
    }

    internal static unsafe void ConstructNodePointer(std.wn._Node** _Ptr, std.wn._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    internal static unsafe std.nq* RebindAllocator(std.nq* _this, std.nu* _Right)
    {
        return _this;
    }

    internal static unsafe std.np* RebindAllocator(std.np* _this, std.nu* _Right)
    {
        return _this;
    }

    internal static unsafe void ConstructNodePointer(std.nj._Node** _Ptr, std.nj._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* _this, std.wv* _Right)
    {
        return _this;
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* _this, std.xd* _Right)
    {
        return _this;
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* _this, std.xm* _Right)
    {
        return _this;
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* _this, std.xu* _Right)
    {
        return _this;
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* _this, std.yd* _Right)
    {
        return _this;
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* _this, std.nu* _Right)
    {
        return _this;
    }

    /// <summary>
    /// Returns a default-constructed tag value. Callers use only its type, to choose an overload;
    /// its contents carry nothing.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(CEAWS_LegendeSpalte** _First, CEAWS_LegendeSpalte** _Dest)
    {
        std._Nonscalar_ptr_iterator_tag _L1 = default(std._Nonscalar_ptr_iterator_tag);
        return _L1;
    }

    /// <summary>
    /// Returns the tag pointer it was given and ignores _Other. The iterator's category is set by
    /// the type of _this alone.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* IteratorTag(std.bidirectional_iterator_tag* _this, std.dh.di* _Other)
    {
        std.bidirectional_iterator_tag* _L1 = _this;
        return _L1;
    }

    /// <summary>
    /// Dereferences the iterator slot and returns the element pointer it holds. The caller must
    /// pass a valid, non-null slot, because no check is made.
    /// </summary>
    internal static unsafe CEAWS_LegendeEintrag* UncheckedBase(CEAWS_LegendeEintrag** _It)
    {
        CEAWS_LegendeEintrag* _0 = *_It;
        return _0;
    }

    /// <summary>
    /// The first and last pointers are never read. Raw element pointers are tagged random-access
    /// just by this overload's parameter type.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IteratorTag(std.random_access_iterator_tag* _this, CEAWS_LegendeEintrag** _First, CEAWS_LegendeEintrag** _Last)
    {
        std.random_access_iterator_tag* _L1 = _this;
        return _L1;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(CEAWS_LegendeEintrag** _First, CEAWS_LegendeEintrag** _Dest)
    {
        std._Nonscalar_ptr_iterator_tag _L1 = default(std._Nonscalar_ptr_iterator_tag);
        return _L1;
    }

    internal static unsafe std.bidirectional_iterator_tag* IteratorTag(std.bidirectional_iterator_tag* _this, std.un.uo* _Other)
    {
        std.bidirectional_iterator_tag* _L1 = _this;
        return _L1;
    }

    internal static unsafe CEAWS_SpVector* UncheckedBase(CEAWS_SpVector** _It)
    {
        CEAWS_SpVector* _0 = *_It;
        return _0;
    }

    internal static unsafe std.random_access_iterator_tag* IteratorTag(std.random_access_iterator_tag* _this, CEAWS_SpVector** _First, CEAWS_SpVector** _Last)
    {
        std.random_access_iterator_tag* _L1 = _this;
        return _L1;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(CEAWS_SpVector** _First, CEAWS_SpVector** _Dest)
    {
        std._Nonscalar_ptr_iterator_tag _L1 = default(std._Nonscalar_ptr_iterator_tag);
        return _L1;
    }

    internal static unsafe std.bidirectional_iterator_tag* IteratorTag(std.bidirectional_iterator_tag* _this, std.ne.iterator* _Other)
    {
        std.bidirectional_iterator_tag* _L1 = _this;
        return _L1;
    }

    internal static unsafe CEAWS_LegendeSpalte* UncheckedBase(CEAWS_LegendeSpalte** _It)
    {
        CEAWS_LegendeSpalte* _0 = *_It;
        return _0;
    }

    internal static unsafe std.random_access_iterator_tag* IteratorTag(std.random_access_iterator_tag* _this, CEAWS_LegendeSpalte** _First, CEAWS_LegendeSpalte** _Last)
    {
        std.random_access_iterator_tag* _L1 = _this;
        return _L1;
    }

    /// <summary>
    /// Each MoveCategory overload returns a default _Undefined_move_tag. That tag is the one
    /// UninitializedMove expects as its fifth argument.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CEAWS_LegendeSpalte** _It)
    {
        std._Undefined_move_tag _L1 = default(std._Undefined_move_tag);
        return _L1;
    }

    internal static unsafe std._Undefined_move_tag MoveCategory(CEAWS_LegendeEintrag** _It)
    {
        std._Undefined_move_tag _L1 = default(std._Undefined_move_tag);
        return _L1;
    }

    internal static unsafe std._Undefined_move_tag MoveCategory(CEAWS_SpVector** _It)
    {
        std._Undefined_move_tag _L1 = default(std._Undefined_move_tag);
        return _L1;
    }

    /// <summary>
    /// Destroys one element in place by calling qtw. The allocator pointer is not used, and no
    /// memory is freed here.
    /// </summary>
    internal static unsafe void DestroyElement(std.zi* _this, CEAWS_LegendeSpalte* _Ptr)
    {
        qtw(_Ptr);
    }

    internal static unsafe void DestroyElement(std.vt* _this, CEAWS_SpVector* _Ptr)
    {
        sxo(_Ptr);
    }

    /// <summary>
    /// Advances the iterator in place through the const_iterator routine, then returns the same
    /// pointer. This lets the result be chained or compared.
    /// </summary>
    internal static unsafe std.ne.iterator* IncrementIterator(std.ne.iterator* _this)
    {
        pnm((std.ne.const_iterator*)_this);
        std.ne.iterator* _L1 = _this;
        return _L1;
    }

    /// <summary>
    /// Same dereference as the one-argument overload. The _Unchanged_checked_iterator_base_type_tag
    /// argument only selects this overload and is not read.
    /// </summary>
    internal static unsafe CEAWS_LegendeEintrag* UncheckedBase(CEAWS_LegendeEintrag** _It, std._Unchanged_checked_iterator_base_type_tag _Tag)
    {
        CEAWS_LegendeEintrag* _0 = *_It;
        return _0;
    }

    internal static unsafe CEAWS_SpVector* UncheckedBase(CEAWS_SpVector** _It, std._Unchanged_checked_iterator_base_type_tag _Tag)
    {
        CEAWS_SpVector* _0 = *_It;
        return _0;
    }

    /// <summary>
    /// Moves [_First, _Last) into the uninitialized storage at _Dest by delegating to sks with the
    /// allocator. The two tag arguments only select this overload. The returned pointer comes
    /// straight from sks.
    /// </summary>
    internal static unsafe CEAWS_LegendeSpalte* UninitializedMove(CEAWS_LegendeSpalte* _First, CEAWS_LegendeSpalte* _Last, CEAWS_LegendeSpalte* _Dest, std.zi* _Al, std._Undefined_move_tag _MoveTag, std._Range_checked_iterator_tag _RangeTag)
    {
        CEAWS_LegendeSpalte* _0 = sks(_First, _Last, _Dest, _Al);
        return _0;
    }

    internal static unsafe CEAWS_LegendeSpalte* UncheckedBase(CEAWS_LegendeSpalte** _It, std._Unchanged_checked_iterator_base_type_tag _Tag)
    {
        CEAWS_LegendeSpalte* _0 = *_It;
        return _0;
    }

    /// <summary>
    /// Same pattern for legend entries, delegating to sku with allocator type std.gj.
    /// </summary>
    internal static unsafe CEAWS_LegendeEintrag* UninitializedMove(CEAWS_LegendeEintrag* _First, CEAWS_LegendeEintrag* _Last, CEAWS_LegendeEintrag* _Dest, std.gj* _Al, std._Undefined_move_tag _MoveTag, std._Range_checked_iterator_tag _RangeTag)
    {
        CEAWS_LegendeEintrag* _0 = sku(_First, _Last, _Dest, _Al);
        return _0;
    }

    /// <summary>
    /// Same pattern for vector elements, delegating to skw.
    /// </summary>
    internal static unsafe CEAWS_SpVector* UninitializedMove(CEAWS_SpVector* _First, CEAWS_SpVector* _Last, CEAWS_SpVector* _Dest, std.vt* _Al, std._Undefined_move_tag _MoveTag, std._Range_checked_iterator_tag _RangeTag)
    {
        CEAWS_SpVector* _0 = skw(_First, _Last, _Dest, _Al);
        return _0;
    }

    internal static unsafe void DestroyElement(CEAWS_LegendeSpalte* _Ptr)
    {
        qtw(_Ptr);
    }

    internal static unsafe void DestroyElement(CEAWS_SpVector* _Ptr)
    {
        sxo(_Ptr);
    }

    /// <summary>
    /// Runs the element teardown (qtw) first, then frees the memory only when bit 0 of _Flags is
    /// set. With _Flags 0 the object is torn down but its storage is kept, for objects the caller
    /// owns elsewhere. The same address is returned either way.
    /// </summary>
    internal static unsafe void* DeletingDestructor(CEAWS_LegendeSpalte* _Ptr, uint _Flags)
    {
        qtw(_Ptr);
        uint _0 = _Flags & 1u;
        if (_0 != 0u)
        {
            delete(_Ptr);
        }
        void* _L1 = _Ptr;
        return _L1;
    }

    /// <summary>
    /// Same flag rule as the overload above, with sxo as the teardown step. For example, _Flags 3
    /// has bit 0 set, so the memory is freed, while _Flags 2 leaves it allocated.
    /// </summary>
    internal static unsafe void* DeletingDestructor(CEAWS_SpVector* _Ptr, uint _Flags)
    {
        sxo(_Ptr);
        uint _0 = _Flags & 1u;
        if (_0 != 0u)
        {
            delete(_Ptr);
        }
        void* _L1 = _Ptr;
        return _L1;
    }

    internal static unsafe void DestroyReactor(AcApDocManagerReactor* _this)
    {
    }

    internal static unsafe void DestroyRxObject(AcRxObject* _this)
    {
    }

    /// <summary>
    /// Registers slf to run at process exit through _atexit_m. Each RegisterCleanup method
    /// registers exactly one function, and that function is not run here.
    /// </summary>
    internal static unsafe void RegisterCleanup1()
    {
        _atexit_m(&slf);
    }

    /// <summary>
    /// Releases memory through GdipFree, so the pointer must come from the matching GDI+ allocator
    /// rather than malloc or new.
    /// </summary>
    internal static unsafe void GdiplusDelete(void* in_pVoid)
    {
        GdipFree(in_pVoid);
    }

    /// <summary>
    /// Writes the native path handle into the first pointer-sized field of the wrapper. The
    /// previous handle there is overwritten without being released.
    /// </summary>
    internal static unsafe void SetNativePath(Gdiplus.GraphicsPath* _this, Gdiplus.GpPath* nativePath)
    {
        *(Gdiplus.GpPath**)_this = nativePath;
    }

    /// <summary>
    /// Thin wrapper over GdipGetImageEncodersSize. It returns the GDI+ status unchanged, so callers
    /// must check it before using the counts.
    /// </summary>
    internal static unsafe Gdiplus.Status GetImageEncodersSize(uint* numEncoders, uint* size)
    {
        Gdiplus.Status _0 = GdipGetImageEncodersSize(numEncoders, size);
        return _0;
    }

    /// <summary>
    /// The caller must first get numEncoders and size from GetImageEncodersSize and give a buffer
    /// of at least size bytes. The status from GDI+ is passed back unchanged.
    /// </summary>
    internal static unsafe Gdiplus.Status GetImageEncoders(uint numEncoders, uint size, Gdiplus.ImageCodecInfo* encoders)
    {
        Gdiplus.Status _0 = GdipGetImageEncoders(numEncoders, size, encoders);
        return _0;
    }

    /// <summary>
    /// Computes a bitmap row length in bytes, rounded up to a multiple of 4. The bit count is
    /// rounded up to whole 32-bit units, then multiplied by 4. For example, width 10 at 24 bits
    /// gives 240 + 31 = 271; 271 / 32 = 8; 8 * 4 = 32 bytes. The product nWidth * nBPP is plain int
    /// arithmetic with no overflow check.
    /// </summary>
    internal static int GetStride(int nWidth, int nBPP)
    {
        int _0 = nWidth * nBPP;
        int _1 = _0 + 31;
        int _2 = _1 / 32;
        int _3 = _2 * 4;
        return _3;
    }

    /// <summary>
    /// Runs reu on the object, then deletes it only when bit 0 of _Flags is set. The pointer is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DeletingDestructor(CEAWS_PflanzLegende* _this, uint _Flags)
    {
        reu(_this);
        uint _0 = _Flags & 1u;
        if (_0 != 0u)
        {
            delete(_this);
        }
        void* _L1 = _this;
        return _L1;
    }

    /// <summary>
    /// Keeps the caller's string pointer in the first field without copying the text. The caller
    /// keeps ownership, which is why ReleaseStringPointer is empty.
    /// </summary>
    internal static unsafe ATL.zt* InitStringPointer(ATL.zt* _this, char* psz)
    {
        *(char**)_this = psz;
        return _this;
    }

    internal static unsafe void ReleaseStringPointer(ATL.zt* _this)
    {
    }

    /// <summary>
    /// Returns the pointer stored by InitStringPointer. It stays valid only as long as the caller's
    /// string does.
    /// </summary>
    internal static unsafe char* GetStringPointer(ATL.zt* _this)
    {
        char* _L1 = *(char**)_this;
        return _L1;
    }

    /// <summary>
    /// Routes through labs. The int argument is widened and the result narrowed back.
    /// </summary>
    internal static int abs(int _X)
    {
        int _L1 = labs(_X);
        return _L1;
    }

    internal static unsafe int GetObject(void* h, int c, void* pv)
    {
        int _L1 = GetObjectW(h, c, pv);
        return _L1;
    }

    /// <summary>
    /// Returns lp as is. _Size is not used, and no conversion or copy takes place.
    /// </summary>
    internal static unsafe char* T2CW_EX(char* lp, uint _Size)
    {
        char* _L1 = lp;
        return _L1;
    }

    /// <summary>
    /// Compares the two GUIDs byte for byte over their full 16 bytes. It returns 1 when every byte
    /// matches and 0 otherwise.
    /// </summary>
    internal static unsafe int InlineIsEqualGUID(_GUID* guidOne, _GUID* guidOther)
    {
        int _1;
        if (memcmp(guidOne, guidOther, 16ul) == 0)
        {
            _1 = 1;
        }
        else
        {
            _1 = 0;
        }
        int _L1 = _1;
        return _L1;
    }

    /// <summary>
    /// Plain malloc. A null result is passed back to the caller without any check, and FreeBytes is
    /// the matching release.
    /// </summary>
    internal static unsafe void* AllocateBytes(ulong nBytes)
    {
        void* _L1 = malloc(nBytes);
        return _L1;
    }

    /// <summary>
    /// Adds two unsigned 64-bit values and throws instead of wrapping on overflow. The test
    /// ulong.MaxValue - tLeft &lt; tRight detects overflow without ever computing the sum. For
    /// example, tLeft = MaxValue - 5 and tRight = 6 gives 5 &lt; 6, so the error code is passed to
    /// ThrowHResult.
    /// </summary>
    internal static ulong AddOrThrow(ulong tLeft, ulong tRight)
    {
        int _2;
        ulong tResult = 0ul;
        if (ulong.MaxValue - tLeft < tRight)
        {
            _2 = -2147024809;
        }
        else
        {
            tResult = tLeft + tRight;
            _2 = 0;
        }
        if (_2 < 0)
        {
            // ThrowHResult does not return, so tResult is returned only after a successful
            // addition.
            ThrowHResult(_2);
        }
        ulong _L8 = tResult;
        return _L8;
    }

    /// <summary>
    /// Uses the same overflow test as AddOrThrow but returns the code instead of throwing.
    /// *ptResult is written only on success and stays untouched on overflow. The return value is 0
    /// on success and negative on overflow.
    /// </summary>
    internal static unsafe int SafeAdd(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        int _1;
        if (ulong.MaxValue - tLeft < tRight)
        {
            _1 = -2147024809;
        }
        else
        {
            *ptResult = tLeft + tRight;
            _1 = 0;
        }
        int _L0 = _1;
        return _L0;
    }

    /// <summary>
    /// Same 16-byte comparison as InlineIsEqualGUID, with the same 1/0 result.
    /// </summary>
    internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        int _1;
        if (memcmp(rguid1, rguid2, 16ul) == 0)
        {
            _1 = 1;
        }
        else
        {
            _1 = 0;
        }
        int _L1 = _1;
        return _L1;
    }

    /// <summary>
    /// Maps an integer error code onto MFC exceptions. 0 and 80 pass through quietly. 12 is the
    /// only value that raises the memory exception. 22, 34 and any unlisted value raise the
    /// invalid-argument exception. The input is returned only when nothing was thrown.
    /// </summary>
    internal static int AfxCrtErrorCheck(int error)
    {
        int _L1 = error;
        switch (_L1)
        {
            case 0:
            case 80:
            {
                break;
            }
            case 12:
            {
                AfxThrowMemoryException();
                break;
            }
            case 22:
            case 34:
            {
                AfxThrowInvalidArgException();
                break;
            }
            default:
            {
                AfxThrowInvalidArgException();
                break;
            }
        }
        int _L2 = error;
        return _L2;
    }

    /// <summary>
    /// Copies through memcpy_s, which checks _N against the destination capacity _S1max. Its result
    /// is then mapped with the same table as AfxCrtErrorCheck. No result is returned, so any
    /// failure surfaces only as an exception.
    /// </summary>
    internal static unsafe void CheckedMemCopy(void* _S1, ulong _S1max, void* _S2, ulong _N)
    {
        int _0 = memcpy_s(_S1, _S1max, _S2, _N);
        int _L1 = _0;
        switch (_L1)
        {
            case 0:
            case 80:
            {
                break;
            }
            case 12:
            {
                AfxThrowMemoryException();
                break;
            }
            case 22:
            case 34:
            {
                AfxThrowInvalidArgException();
                break;
            }
            default:
            {
                AfxThrowInvalidArgException();
                break;
            }
        }
    }

    /// <summary>
    /// Always throws. The one code checked here becomes the MFC memory exception, and any other
    /// value is wrapped in an OLE exception that carries hr.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        else
        {
            AfxThrowOleException(hr);
        }
    }

    internal static unsafe void FreeBytes(void* p)
    {
        free(p);
    }

    /// <summary>
    /// Clears the first 8 bytes of the object to zero and returns it for chaining. The other
    /// ZeroInit overloads do the same.
    /// </summary>
    internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.kw* ZeroInit(ATL._ATL_SAFE_ALLOCA_IMPL.kw* _this)
    {
        *(long*)_this = 0L;
        return _this;
    }

    /// <summary>
    /// Always returns the constant 3.
    /// </summary>
    internal static uint DefaultValue()
    {
        uint _L1 = 3u;
        return _L1;
    }

    internal static unsafe void RegisterCleanup2()
    {
        _atexit_m(&sou);
    }

    /// <summary>
    /// Returns the window handle reported by adsw_acadDocWnd, with no caching.
    /// </summary>
    internal static unsafe HWND__* Manager_CB_GetDocHWnd()
    {
        HWND__* _L1 = adsw_acadDocWnd();
        return _L1;
    }

    /// <summary>
    /// Calls sql with the hint and key, then returns the hint iterator _Left whatever sql did.
    /// </summary>
    internal static unsafe std.abe* EmplaceHint(std.aaq* _this, std.abe* _Left, AcApDocument** _Keyval)
    {
        sql(_this, _Left, _Keyval);
        std.abe* _L1 = _Left;
        return _L1;
    }

    internal static unsafe std.aax* InitAllocator(std.aax* _this)
    {
        return _this;
    }

    /// <summary>
    /// Reinterprets the node address itself as the address of its value slot. This relies on the
    /// value being the node's first field.
    /// </summary>
    internal static unsafe std.aav._Node** NodeValuePointer(std.aav._Node* _Pnode)
    {
        std.aav._Node** _L1 = (std.aav._Node**)_Pnode;
        return _L1;
    }

    internal static unsafe std.aax* RebindAllocator(std.aax* _this, std.aax* _Right)
    {
        return _this;
    }

    /// <summary>
    /// Frees the node with delete. _Count is not read, so the call frees one node whatever count is
    /// passed.
    /// </summary>
    internal static unsafe void DeallocateNode(std.abh* _this, std.aav._Node* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe void DestroyNodePointer(std.abi* _this, std.aav._Node** _Ptr)
    {
    }

    /// <summary>
    /// Returns true exactly when sqr reports the two iterators as not equal.
    /// </summary>
    internal static unsafe bool IteratorsDiffer(std.aaq.const_iterator* _this, std.aaq.const_iterator* _Right)
    {
        int _2;
        if (!sqr(_this, _Right))
        {
            _2 = 1;
        }
        else
        {
            _2 = 0;
        }
        bool _L1 = _2 != 0;
        return _L1;
    }

    internal static unsafe std.abg* UncheckedIterator(std.aaq.iterator* _this)
    {
        std.abg* _L1 = srq((std.aaq.const_iterator*)_this);
        return _L1;
    }

    /// <summary>
    /// Reinterprets the unchecked iterator as a pointer to document pointers. The two must share
    /// the same layout.
    /// </summary>
    internal static unsafe AcApDocument** UncheckedPointer(std.abg* _Val)
    {
        AcApDocument** _L1 = (AcApDocument**)_Val;
        return _L1;
    }

    internal static unsafe void DestroyNode(std.abh* _this, std.aav._Node* _Ptr)
    {
        ssl(_Ptr);
    }

    /// <summary>
    /// Steps the iterator back with ssa or forward with ssb, in place, and returns the same
    /// iterator. The mutable-iterator overloads at 634 and 690 cast and reuse these routines.
    /// </summary>
    internal static unsafe std.aaq.const_iterator* IncrementIterator(std.aaq.const_iterator* _this)
    {
        ssb(_this);
        std.aaq.const_iterator* _L1 = _this;
        return _L1;
    }

    internal static unsafe std.aaq.const_iterator* DecrementIterator(std.aaq.const_iterator* _this)
    {
        ssa(_this);
        std.aaq.const_iterator* _L1 = _this;
        return _L1;
    }

    internal static unsafe std.abk* ZeroInit(std.abk* _this)
    {
        *(long*)_this = 0L;
        return _this;
    }

    internal static unsafe std.abl* ZeroInit(std.abl* _this)
    {
        *(long*)_this = 0L;
        return _this;
    }

    /// <summary>
    /// The constant is positive, so the comparison always holds and the constant is returned. The
    /// overload at 641 is identical.
    /// </summary>
    internal static unsafe ulong MaxSize(std.aaq* _this)
    {
        ulong _0 = 768614336404564650ul;
        ulong _1;
        if (0ul < _0)
        {
            _1 = _0;
        }
        else
        {
            _1 = 1ul;
        }
        ulong _L1 = _1;
        return _L1;
    }

    /// <summary>
    /// Allocates _Count nodes through ssn, passing null as the second argument.
    /// </summary>
    internal static unsafe std.aav._Node* AllocateNodes(std.abh* _this, ulong _Count)
    {
        std.aav._Node* _L1 = ssn(_Count, null);
        return _L1;
    }

    internal static unsafe void ConstructNodePointer(std.abi* _this, std.aav._Node** _Ptr, std.aav._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    internal static unsafe std.aaq.iterator* DecrementIterator(std.aaq.iterator* _this)
    {
        ssa((std.aaq.const_iterator*)_this);
        std.aaq.iterator* _L1 = _this;
        return _L1;
    }

    internal static unsafe ulong MaxSize(std.aax* _this)
    {
        ulong _0 = 768614336404564650ul;
        ulong _1;
        if (0ul < _0)
        {
            _1 = _0;
        }
        else
        {
            _1 = 1ul;
        }
        ulong _L1 = _1;
        return _L1;
    }

    internal static unsafe void DestroyNodePointer(std.aav._Node** _Ptr)
    {
    }

    internal static unsafe std.abi* RebindAllocator(std.abi* _this, std.aax* _Right)
    {
        return _this;
    }

    internal static unsafe std.abh* RebindAllocator(std.abh* _this, std.aax* _Al)
    {
        return _this;
    }

    internal static unsafe void ConstructNodePointer(std.aav._Node** _Ptr, std.aav._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* _this, std.aax* _Right)
    {
        return _this;
    }

    internal static unsafe std.bidirectional_iterator_tag* IteratorTag(std.bidirectional_iterator_tag* _this, std.aaq.iterator* _Other)
    {
        std.bidirectional_iterator_tag* _L1 = _this;
        return _L1;
    }

    internal static unsafe std.aaq.iterator* IncrementIterator(std.aaq.iterator* _this)
    {
        ssb((std.aaq.const_iterator*)_this);
        std.aaq.iterator* _L1 = _this;
        return _L1;
    }

    internal static void EmptyInitializer()
    {
    }

    internal static unsafe void DestroyExtensionModule(CAcExtensionModule* _this)
    {
    }

    internal static unsafe void RegisterCleanup3()
    {
        _atexit_m(&sti);
    }

    /// <summary>
    /// Reads the handle pointer stored in the object's first field.
    /// </summary>
    internal static unsafe cHdls* GetHandles(CEAWS_Position* _this)
    {
        cHdls* _L1 = *(cHdls**)_this;
        return _L1;
    }

    /// <summary>
    /// Delegates the comparison to zmn and returns its int result unchanged.
    /// </summary>
    internal static unsafe int ComparePositions(CEAWS_Position* _this, CEAWS_Position* second)
    {
        int _L1 = zmn(_this, second);
        return _L1;
    }

    internal static unsafe void RegisterCleanup4()
    {
        _atexit_m(&swj);
    }

    internal static unsafe void RegisterCleanup5()
    {
        _atexit_m(&sww);
    }

    internal static unsafe void RegisterCleanup6()
    {
        _atexit_m(&sxh);
    }

    internal static unsafe std.zi* InitAllocator(std.zi* _this)
    {
        return _this;
    }

    internal static unsafe std.zi* RebindAllocator(std.zi* _this, std.zi* _Right)
    {
        return _this;
    }

    /// <summary>
    /// Initializes the list base by running sye on it viewed as std.tf. This depends on the two
    /// types sharing a layout.
    /// </summary>
    internal static unsafe std.td* InitListBase(std.td* _this)
    {
        sye((std.tf*)_this);
        std.td* _L1 = _this;
        return _L1;
    }

    internal static unsafe std.hq* RebindAllocator(std.hq* _this, std.zi* _Right)
    {
        return _this;
    }

    /// <summary>
    /// Copy-constructs a BSTR wrapper by allocating its own copy of the source string. A null
    /// source gives a null copy with no error. A non-null source that yields a null copy can only
    /// be a failed allocation, so that case is sent to ThrowHResult's memory path.
    /// </summary>
    internal static unsafe ATL.CComBSTR* CopyBstr(ATL.CComBSTR* _this, ATL.CComBSTR* src)
    {
        *(char**)_this = CopyBstrValue(src);
        if (*(char**)src != null)
        {
            if (*(char**)_this == null)
            {
                ThrowHResult(-2147024882);
            }
        }
        ATL.CComBSTR* _L1 = _this;
        return _L1;
    }

    /// <summary>
    /// Copies by byte length rather than by terminator, so any embedded null characters and the
    /// exact length are kept. A null source returns null without allocating.
    /// </summary>
    internal static unsafe char* CopyBstrValue(ATL.CComBSTR* _this)
    {
        char* _Str = *(char**)_this;
        char* _L1;
        if (_Str == null)
        {
            _L1 = null;
        }
        else
        {
            _L1 = SysAllocStringByteLen((sbyte*)_Str, SysStringByteLen(_Str));
        }
        return _L1;
    }

    /// <summary>
    /// True only for a null pointer. A non-null BSTR of length zero counts as not empty here.
    /// </summary>
    internal static unsafe bool IsBstrEmpty(ATL.CComBSTR* _this)
    {
        bool _L1 = *(char**)_this == null;
        return _L1;
    }

    /// <summary>
    /// Returns the HRESULT from VariantCopy without throwing. VariantCopy clears the destination
    /// first, so _this must already hold a valid VARIANT.
    /// </summary>
    internal static unsafe int CopyVariant(ATL.CComVariant* _this, tagVARIANT* pSrc)
    {
        int _L1 = VariantCopy((tagVARIANT*)_this, pSrc);
        return _L1;
    }

    /// <summary>
    /// Copies the 64-bit span value in a single 8-byte write.
    /// </summary>
    internal static unsafe ATL.CFileTimeSpan* CopyFileTimeSpan(ATL.CFileTimeSpan* _this, ATL.CFileTimeSpan* span)
    {
        *(long*)_this = *(long*)span;
        return _this;
    }

    internal static int _AfxInitManaged()
    {
        int _L1 = 0;
        return _L1;
    }

    /// <summary>
    /// Reads through urx and throws an archive exception with cause 3 when fewer than nCount bytes
    /// arrive. A short read therefore never returns normally.
    /// </summary>
    internal static unsafe void EnsureRead(CArchive* _this, void* lpBuf, uint nCount)
    {
        uint _L1 = urx(_this, lpBuf, nCount);
        if (_L1 != nCount)
        {
            AfxThrowArchiveException(3, null);
        }
    }

    /// <summary>
    /// Returns _this without copying anything from dcSrc.
    /// </summary>
    internal static unsafe CDumpContext* CopyDumpContext(CDumpContext* _this, CDumpContext* dcSrc)
    {
        return _this;
    }

    /// <summary>
    /// Converts the SYSTEMTIME into the date value stored at the start of _this through syl. Its
    /// int result is returned unchanged.
    /// </summary>
    internal static unsafe int SetFromSystemTime(ATL.COleDateTime* _this, _SYSTEMTIME* systimeSrc)
    {
        int _L1 = syl(systimeSrc, (double*)_this);
        return _L1;
    }

    /// <summary>
    /// Copies the color as one 32-bit value. AssignEntityColor and CopyTransparency below use the
    /// same single-int copy.
    /// </summary>
    internal static unsafe AcCmEntityColor* CopyEntityColor(AcCmEntityColor* _this, AcCmEntityColor* color)
    {
        *(int*)_this = *(int*)color;
        return _this;
    }

    internal static unsafe AcCmEntityColor* AssignEntityColor(AcCmEntityColor* _this, AcCmEntityColor* color)
    {
        *(int*)_this = *(int*)color;
        AcCmEntityColor* _L1 = _this;
        return _L1;
    }

    internal static unsafe AcCmTransparency* CopyTransparency(AcCmTransparency* _this, AcCmTransparency* other)
    {
        *(int*)_this = *(int*)other;
        return _this;
    }

    internal static unsafe AcDbDimension* GetDimension(AcDbDimData* _this)
    {
        AcDbDimension* _L1 = *(AcDbDimension**)_this;
        return _L1;
    }

    /// <summary>
    /// Negative HRESULTs are raised through _com_issue_error. Zero and positive codes return
    /// quietly.
    /// </summary>
    internal static void CheckComError(int hr)
    {
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    /// <summary>
    /// The destination is initialized with VariantInit first, because VariantCopy clears the
    /// destination before copying and would otherwise act on uninitialized memory. A failed copy is
    /// raised as a COM error.
    /// </summary>
    internal static unsafe _variant_t* CopyVariantT(_variant_t* _this, _variant_t* varSrc)
    {
        VariantInit((tagVARIANT*)_this);
        int _L1 = VariantCopy((tagVARIANT*)_this, (tagVARIANT*)varSrc);
        if (_L1 < 0)
        {
            _com_issue_error(_L1);
        }
        _variant_t* _L2 = _this;
        return _L2;
    }

    /// <summary>
    /// Stores the message id from RegisterWindowMessageW in a static field. That field holds 0
    /// until this runs, or if registration fails. The same string gives the same id in every
    /// process for the session.
    /// </summary>
    internal static unsafe void RegisterMessage1()
    {
        lpi = RegisterWindowMessageW(lvq);
    }

    internal static unsafe void RegisterMessage2()
    {
        loi = RegisterWindowMessageW(lrp);
    }

    internal static unsafe void RegisterMessage3()
    {
        lpy = RegisterWindowMessageW(lrk);
    }

    /// <summary>
    /// Shifting right by 4 drops the low bits, so keys that differ only in their lowest 4 bits
    /// share a bucket. For example, 0x1230 and 0x123F both hash to 0x123.
    /// </summary>
    internal static uint HashKey(uint key)
    {
        uint _L1 = key >> 4;
        return _L1;
    }

    /// <summary>
    /// Throws the invalid-argument exception if either pointer is null. Otherwise it returns 1 for
    /// equal values and 0 for different ones.
    /// </summary>
    internal static unsafe int CompareElements(uint* pElement1, uint* pElement2)
    {
        int _0;
        if (pElement1 != null && pElement2 != null)
        {
            _0 = 1;
        }
        else
        {
            _0 = 0;
        }
        if (_0 == 0)
        {
            AfxThrowInvalidArgException();
        }
        int _L1;
        if (*pElement1 == *pElement2)
        {
            _L1 = 1;
        }
        else
        {
            _L1 = 0;
        }
        return _L1;
    }

    /// <summary>
    /// Stores the key in the first 32-bit field of the association. InitPair does the same for the
    /// pair's key.
    /// </summary>
    internal static unsafe aiz.CAssoc* InitAssoc(aiz.CAssoc* _this, uint key)
    {
        *(uint*)_this = key;
        return _this;
    }

    internal static unsafe aiz.CPair* InitPair(aiz.CPair* _this, uint keyval)
    {
        *(uint*)_this = keyval;
        return _this;
    }

    internal static unsafe void DestroyPoint(WMPoint* _this)
    {
    }

    internal static unsafe void DestroyPoint(WMEntityPoint* _this)
    {
    }

    internal static unsafe void RegisterCleanup7()
    {
        _atexit_m(&tdv);
    }

    /// <summary>
    /// Each GetFieldType overload returns a fixed code for its field class. The values are not
    /// unique: both CEAWS_KurzTextfeld and CEAWS_Kuerzelfeld return 6.
    /// </summary>
    internal static unsafe int GetFieldType(CEAWS_Zaehlfeld* _this)
    {
        int _L1 = 4;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_PosNofeld* _this)
    {
        int _L1 = 5;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_KurzTextfeld* _this)
    {
        int _L1 = 6;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_Kuerzelfeld* _this)
    {
        int _L1 = 6;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_PflanzdichteFeld* _this)
    {
        int _L1 = 12;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_Qualitaetsfeld* _this)
    {
        int _L1 = 8;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_Preisfeld* _this)
    {
        int _L1 = 9;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_Pflanzungsartfeld* _this)
    {
        int _L1 = 10;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_PflanzungsTyp* _this)
    {
        int _L1 = 11;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_UeberSchrift* _this)
    {
        int _L1 = 13;
        return _L1;
    }

    internal static unsafe int GetFieldType(CEAWS_MixRatioField* _this)
    {
        int _L1 = 14;
        return _L1;
    }

    internal static unsafe void DestroyAmount(cAmount* _this)
    {
        ujy((ATL.em*)_this);
    }

    /// <summary>
    /// Runs use and then uln on the embedded string object. This order is kept from the code as
    /// written.
    /// </summary>
    internal static unsafe WMString* InitString(WMString* _this)
    {
        use((ATL.em*)_this);
        uln((ATL.em*)_this);
        WMString* _L1 = _this;
        return _L1;
    }

    /// <summary>
    /// The pattern pointer is cleared before tif runs, so tif and DestroyPattern never see a
    /// leftover address. The copy overload at 1036 follows the same steps and does not read copy.
    /// </summary>
    internal static unsafe AcadPatMuster* InitPattern(AcadPatMuster* _this)
    {
        *(lx**)_this = null;
        tif(_this);
        return _this;
    }

    internal static unsafe AcadPatMuster* InitPattern(AcadPatMuster* _this, AcadPatMuster* copy)
    {
        *(lx**)_this = null;
        tif(_this);
        return _this;
    }

    /// <summary>
    /// When a pattern object exists, runs tim on it and then deletes it. A null pointer is skipped.
    /// </summary>
    internal static unsafe void DestroyPattern(AcadPatMuster* _this)
    {
        lx* _L1 = *(lx**)_this;
        if (_L1 != null)
        {
            tim(_L1);
            delete(_L1);
        }
    }

    /// <summary>
    /// Same flag rule as the other deleting destructors: tim always runs, and delete runs only when
    /// bit 0 of _Flags is set.
    /// </summary>
    internal static unsafe void* DeletingDestructor(lx* _this, uint _Flags)
    {
        tim(_this);
        uint _0 = _Flags & 1u;
        if (_0 != 0u)
        {
            delete(_this);
        }
        void* _L1 = _this;
        return _L1;
    }

    internal static unsafe int GetCount(lx* _this)
    {
        int _L1 = *(int*)_this;
        return _L1;
    }

    internal static unsafe char* GetText(WMString* _this)
    {
        char* _L1 = ujz((ATL.ju*)_this);
        return _L1;
    }

    /// <summary>
    /// Runs unh on SDir, then ujw with SDir and this object. It returns the result of uey on this
    /// object viewed as a string.
    /// </summary>
    internal static unsafe int GetDirectory(CEAWS_WslcBibPfad* _this, ATL.em* SDir)
    {
        unh((ATL.ju*)SDir);
        ujw(SDir, (ATL.em*)_this);
        int _L1 = uey((WMString*)_this);
        return _L1;
    }

    internal static unsafe void RegisterCleanup8()
    {
        _atexit_m(&tjl);
    }

    internal static unsafe void FreeStringDispid(ATL.CComTypeInfoHolder.stringdispid* _this)
    {
        SysFreeString(*(char**)_this);
    }

    internal static unsafe void ShowHelp(CEAWSHelp* _this, WMString* STopic, HWND__* hWnd)
    {
        tki(_this, ujz((ATL.ju*)STopic), hWnd);
    }

    internal static unsafe sbyte* GetBuffer(ATL.beo* _this)
    {
        sbyte* _L1 = *(sbyte**)_this;
        return _L1;
    }

    /// <summary>
    /// Frees pBuff only when it differs from the fixed buffer, so a buffer that never grew past its
    /// inline storage is not passed to free.
    /// </summary>
    internal static unsafe void FreeHeapBuffer(sbyte* pBuff, sbyte* pszFixedBuffer, int nFixedBufferLength)
    {
        if (pBuff != pszFixedBuffer)
        {
            free(pBuff);
        }
    }

    /// <summary>
    /// Converts the thread's last error into an HRESULT and throws it. Values that read as zero or
    /// negative as int are passed on unchanged. Others keep their low 16 bits and gain the Win32
    /// facility and failure bit; for example, 5 becomes 0x80070005.
    /// </summary>
    internal static void ThrowLastError()
    {
        uint _0 = GetLastError();
        uint _1;
        if ((int)_0 <= 0)
        {
            _1 = _0;
        }
        else
        {
            _1 = _0 & 65535u | 458752u | 2147483648u;
        }
        ThrowHResult((int)_1);
    }

    internal static unsafe void FreeBstr(ATL.CComBSTR* _this)
    {
        SysFreeString(*(char**)_this);
    }

    /// <summary>
    /// Same conversion without the throw. For example, x = 5 gives 5 | 0x70000 | 0x80000000 =
    /// 0x80070005, which is -2147024891 as int. A zero input stays 0.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint _1;
        if ((int)x <= 0)
        {
            _1 = x;
        }
        else
        {
            _1 = x & 65535u | 458752u | 2147483648u;
        }
        int _L1 = (int)_1;
        return _L1;
    }

    /// <summary>
    /// All three InitDebug overloads run only ujv on the object and ignore their second argument.
    /// </summary>
    internal static unsafe CEAWS_SSDebug* InitDebug(CEAWS_SSDebug* _this, ATL.em* SFunctionName)
    {
        ujv((ATL.em*)_this);
        return _this;
    }

    internal static unsafe CEAWS_SSDebug* InitDebug(CEAWS_SSDebug* _this, char* pszFunctionName)
    {
        ujv((ATL.em*)_this);
        return _this;
    }

    internal static unsafe CEAWS_SSDebug* InitDebug(CEAWS_SSDebug* _this, CEAWS_SSDebug* css)
    {
        ujv((ATL.em*)_this);
        return _this;
    }

    internal static unsafe void TraceFunction(CEAWS_SSDebug* _this, ATL.em* SFunctionName)
    {
    }

    internal static unsafe void DestroyDebug(CEAWS_SSDebug* _this)
    {
        ujy((ATL.em*)_this);
    }

    internal static unsafe int DebugLevel(CEAWS_SSDebug* _this)
    {
        int _L1 = 0;
        return _L1;
    }

    internal static unsafe void DestroyResourceHandle(cResHdl* _this)
    {
    }

    internal static void EmptyTerminator()
    {
    }

    internal static unsafe void TraceComment(cResHdl* _this, char* pszComment)
    {
    }

    internal static unsafe void TraceDetail(cResHdl* _this, char* pszComment)
    {
    }

    /// <summary>
    /// Turns the numeric id into a resource pointer, as MAKEINTRESOURCE does. Only the low 16 bits
    /// are kept, so an id of 65537 would load resource 1.
    /// </summary>
    internal static unsafe HICON__* LoadIconResource(cResHdl* _this, uint uiIconId, int nIconWidth, int nIconHeight)
    {
        HICON__* _L1 = LoadIconResource(_this, (char*)(ulong)(ushort)uiIconId, nIconWidth, nIconHeight);
        return _L1;
    }

    internal static unsafe HBITMAP__* LoadBitmapResource(cResHdl* _this, uint uiBitmapId)
    {
        HBITMAP__* _L1 = LoadBitmapResource(_this, (char*)(ulong)(ushort)uiBitmapId);
        return _L1;
    }

    /// <summary>
    /// A width or height of zero or less loads the icon at its default size through LoadIconW.
    /// Otherwise LoadImageW loads it as an icon at the requested size with no flags. Both use the
    /// instance handle stored first in the object.
    /// </summary>
    internal static unsafe HICON__* LoadIconResource(cResHdl* _this, char* pszIcon, int nIconWidth, int nIconHeight)
    {
        HICON__* _L1;
        if (nIconWidth <= 0 || nIconHeight <= 0)
        {
            _L1 = LoadIconW(*(HINSTANCE__**)_this, pszIcon);
        }
        else
        {
            _L1 = (HICON__*)LoadImageW(*(HINSTANCE__**)_this, pszIcon, 1u, nIconWidth, nIconHeight, 0u);
        }
        HICON__* _L2 = _L1;
        return _L2;
    }

    internal static unsafe HBITMAP__* LoadBitmapResource(cResHdl* _this, char* pszBitmap)
    {
        HBITMAP__* _L1 = LoadBitmapW(*(HINSTANCE__**)_this, pszBitmap);
        return _L1;
    }

    internal static unsafe HINSTANCE__* GetInstance(cResHdl* _this)
    {
        HINSTANCE__* _L1 = *(HINSTANCE__**)_this;
        return _L1;
    }

    internal static unsafe int CreateDirectory(char* lpPathName, _SECURITY_ATTRIBUTES* lpSecurityAttributes)
    {
        int _L1 = CreateDirectoryW(lpPathName, lpSecurityAttributes);
        return _L1;
    }

    /// <summary>
    /// Compares the two colors by the values that tot returns for each. ColorsDiffer is its exact
    /// negation.
    /// </summary>
    internal static unsafe int ColorsEqual(cWslcColor* c1, cWslcColor* c2)
    {
        int _1;
        if (tot(c1) == tot(c2))
        {
            _1 = 1;
        }
        else
        {
            _1 = 0;
        }
        int _L1 = _1;
        return _L1;
    }

    internal static unsafe int ColorsDiffer(cWslcColor* c1, cWslcColor* c2)
    {
        int _1;
        if (tot(c1) != tot(c2))
        {
            _1 = 1;
        }
        else
        {
            _1 = 0;
        }
        int _L1 = _1;
        return _L1;
    }

    /// <summary>
    /// Stores the bool returned by tor, which receives tot of the source, into the first byte of
    /// _this.
    /// </summary>
    internal static unsafe cWslcColor* AssignColor(cWslcColor* _this, cWslcColor* cColor)
    {
        *(bool*)_this = tor(_this, tot(cColor));
        cWslcColor* _L1 = _this;
        return _L1;
    }

    /// <summary>
    /// Passes the open request to uoo and returns its error status unchanged, so callers must check
    /// it before using *pTable.
    /// </summary>
    internal static unsafe Acad.ErrorStatus GetLayerTable(AcDbDatabase* _this, AcDbLayerTable** pTable, AcDb.OpenMode mode)
    {
        Acad.ErrorStatus _L1 = uoo(_this, pTable, mode);
        return _L1;
    }
}
