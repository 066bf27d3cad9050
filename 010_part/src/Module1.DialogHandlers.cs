/*
 * Static helpers on Module1 that work on raw native memory through pointers. Many of them read,
 * write or clear the first 8-byte slot of the object they are given, or hand the pointer back
 * unchanged so calls can be chained. A recurring shape runs a per-type cleanup routine, frees the
 * object's memory only when bit 0 of a flags argument is set, and returns the pointer either way.
 * Others forward dialog, window, menu, string and drawing-database calls to routines elsewhere in
 * the class, often after casting to a base type. Several register a routine with _atexit_m so it
 * runs at shutdown.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Stores the container address in the first 8-byte slot of self. ooy reads that same slot
    /// back, so both methods depend on the address living at offset zero.
    /// </summary>
    internal static unsafe std._Aux_cont* oox(std._Aux_cont* self, std._Container_base_aux* _Pcont)
    {
        *(long*)self = (long)_Pcont;
        return self;
    }

    internal static unsafe std._Container_base_aux* ooy(std._Aux_cont* self)
    {
        std._Container_base_aux* container = (std._Container_base_aux*)*(long*)self;
        return container;
    }

    /// <summary>
    /// Returns self unchanged. The two-argument overload below also returns self without reading
    /// other, so assigning through it copies no data.
    /// </summary>
    internal static unsafe std._Container_base_aux* ooz(std._Container_base_aux* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std._Container_base_aux* ooz(std._Container_base_aux* self, std._Container_base_aux* other)
    {
        return self;
    }

    internal static unsafe void opa(std._Container_base_aux* self)
    {
    }

    /// <summary>
    /// Clears the iterator's slot to zero. opf then reports false for it, because opf is true only
    /// for a nonzero slot.
    /// </summary>
    internal static unsafe std._Iterator_base_aux* opb(std._Iterator_base_aux* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Copies the value held in the container's first slot, not the container's own address. For
    /// example, if the container's slot holds address A, the iterator's slot becomes A.
    /// </summary>
    internal static unsafe void opc(std._Iterator_base_aux* self, std._Container_base_aux* _Pcont)
    {
        *(long*)self = *(long*)_Pcont;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ope(std._Iterator_base_aux* self, std._Iterator_base_aux* _Other)
    {
        // Equality compares only the stored 8-byte values. Two iterators whose slots are both zero
        // therefore compare equal.
        return *(long*)self == *(long*)_Other;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool opf(std._Iterator_base_aux* self)
    {
        return *(long*)self != 0L;
    }

    /// <summary>
    /// Casts both strings to ATL.em, hands them to ujw and returns self so the call can be chained.
    /// </summary>
    internal static unsafe WMString* opx(WMString* self, WMString* other)
    {
        ujw((ATL.em*)self, (ATL.em*)other);
        return self;
    }

    /// <summary>
    /// Transfers the stored handle from h to self. The value in h is read before h is zeroed, so
    /// afterwards only self holds the handle.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.CHandle* oqc(ATL.CHandle* self, ATL.CHandle* h)
    {
        *(long*)self = 0L;
        void* handle = (void*)*(long*)h;
        *(long*)h = 0L;
        *(long*)self = (long)handle;
        return self;
    }

    /// <summary>
    /// Writes h straight into self's slot without reading what was there before.
    /// </summary>
    internal static unsafe void oqd(ATL.CHandle* self, void* h)
    {
        *(long*)self = (long)h;
    }

    /// <summary>
    /// Detaches the handle: the caller gets the stored value and self's slot is left at zero. An
    /// empty holder yields a null pointer.
    /// </summary>
    internal static unsafe void* oqe(ATL.CHandle* self)
    {
        void* handle = (void*)*(long*)self;
        *(long*)self = 0L;
        return handle;
    }

    internal static unsafe ATL.CAtlReleaseManagedClassFactories* oqg(ATL.CAtlReleaseManagedClassFactories* self)
    {
        return self;
    }

    /// <summary>
    /// Hands oqj to _atexit_m so that it runs when the module shuts down. otz, pkg, ppo, ptx, pwc
    /// and pxo do the same for their own routines.
    /// </summary>
    internal static unsafe void oqi()
    {
        _atexit_m((delegate*<void>)(&oqj));
    }

    /// <summary>
    /// Copies 24 bytes, three 8-byte doubles, from the point into p, and always reports 1. The
    /// buffer at p must hold at least three doubles; oqo below copies in the opposite direction.
    /// </summary>
    internal static unsafe int oqn(WMPoint* self, double* p)
    {
        memmove((void*)p, (void*)self, 24ul);
        return 1;
    }

    internal static unsafe int oqo(WMPoint* self, double* p)
    {
        memmove((void*)self, (void*)p, 24ul);
        return 1;
    }

    /// <summary>
    /// Reinterprets the pointer as j.ek* without converting any data; oqt does the same.
    /// </summary>
    internal static unsafe j.ek* oqr(hfUcs2Wcs* self)
    {
        return (j.ek*)self;
    }

    internal static unsafe j.ek* oqt(hfWcs2Ucs* self)
    {
        return (j.ek*)self;
    }

    /// <summary>
    /// self is not read; block and pt go straight to GetEinfuegePunkt and its result is returned.
    /// </summary>
    internal static unsafe int oqz(CEAWS_Beschriftung* self, long* block, double* pt)
    {
        return GetEinfuegePunkt(block, pt);
    }

    /// <summary>
    /// Runs twj on the object, then frees its memory only when bit 0 of flags is set. For example,
    /// flags 1 or 3 free it and flags 0 or 2 do not. Once freed, the returned pointer must not be
    /// dereferenced. The later methods with a flags argument follow this same pattern with their
    /// own cleanup routine.
    /// </summary>
    internal static unsafe void* orc(fsSetvar* self, uint flags)
    {
        twj(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    /// <summary>
    /// Passes both strings as ATL.em to ujv and returns self for chaining.
    /// </summary>
    [SpecialName]
    internal static unsafe WMString* ore(WMString* self, WMString* other)
    {
        ujv((ATL.em*)self, (ATL.em*)other);
        return self;
    }

    /// <summary>
    /// Casts to std.dl.dm and returns osv's result. osj below is identical.
    /// </summary>
    internal static unsafe WMEntityPoint* orr(std.dl.dn* self)
    {
        return osv((std.dl.dm*)self);
    }

    /// <summary>
    /// The result is the negation of osm for the same two operands.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ort(std.dl.dm* self, std.dl.dm* _Right)
    {
        return !osm(self, _Right);
    }

    [SpecialName]
    internal static unsafe std.gd* orx(std.gd* self, std.gd* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.gj* ory(std.gj* self, std.gj* other)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets the node pointer as a pointer to a node pointer, so the node's first field is
    /// read as a link.
    /// </summary>
    internal static unsafe std.gw._Node** orz(std.gw._Node* _Pnode)
    {
        return (std.gw._Node**)_Pnode;
    }

    internal static unsafe std.gn* osg(std.gn* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.gn* osg(std.gn* self, std.gn* other)
    {
        return self;
    }

    /// <summary>
    /// Frees the node with delete and does not read the count argument.
    /// </summary>
    internal static unsafe void osh(std.hh* self, std.gw._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe WMEntityPoint* osj(std.dl.dn* self)
    {
        return osv((std.dl.dm*)self);
    }

    /// <summary>
    /// Calls osw on the same object viewed as std.dl.dm, then returns self so calls can be chained.
    /// osk does the same with osx.
    /// </summary>
    internal static unsafe std.dl.dn* ors(std.dl.dn* self)
    {
        osw((std.dl.dm*)self);
        return self;
    }

    internal static unsafe std.dl.dn* osk(std.dl.dn* self)
    {
        osx((std.dl.dm*)self);
        return self;
    }

    /// <summary>
    /// Zeroes the first slot and returns self; oso does the same for std.ho.
    /// </summary>
    internal static unsafe std.hn* osn(std.hn* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.ho* oso(std.ho* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe void osp(std.hq* self, std._Aux_cont* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes the count to oti with a null second argument and returns the new block; osz does the
    /// same through otl.
    /// </summary>
    internal static unsafe std.gw._Node* oss(std.hh* self, ulong _Count)
    {
        return oti(_Count, null);
    }

    /// <summary>
    /// Copies the pointer value from _Val into _Ptr only when _Ptr is non-null. A null destination
    /// is skipped without error. otj does the same without a self argument.
    /// </summary>
    internal static unsafe void ost(std.hw* self, std.gw._Node** _Ptr, std.gw._Node** _Val)
    {
        std.gw._Node** target = (std.gw._Node**)(void*)_Ptr;
        if (target != null)
            *(long*)target = *(long*)_Val;
    }

    internal static unsafe void osu(std.hw* self, std.gw._Node** _Ptr)
    {
    }

    internal static unsafe std._Aux_cont* osz(std.hq* self, ulong _Count)
    {
        return otl(_Count, null);
    }

    /// <summary>
    /// The constant is nonzero, so the comparison always selects it and the fallback of 1 is never
    /// reached. otf, pnj, pnp, pzf and pzo use the same structure.
    /// </summary>
    internal static unsafe ulong otb(std.dl* self)
    {
        ulong maxCount = 461168601842738790ul;
        return 0ul < maxCount ? maxCount : 1ul;
    }

    internal static unsafe ulong otf(std.gn* self)
    {
        ulong maxCount = 461168601842738790ul;
        return 0ul < maxCount ? maxCount : 1ul;
    }

    internal static unsafe std.hw* oth(std.hw* self, std.gn* other)
    {
        return self;
    }

    internal static unsafe void otj(std.gw._Node** _Ptr, std.gw._Node** _Val)
    {
        std.gw._Node** target = (std.gw._Node**)(void*)_Ptr;
        if (target != null)
            *(long*)target = *(long*)_Val;
    }

    internal static unsafe void otk(std.gw._Node** _Ptr)
    {
    }

    internal static unsafe std.hh* otm(std.hh* self, std.gn* other)
    {
        return self;
    }

    internal static unsafe std.hq* oto(std.hq* self, std.gn* other)
    {
        return self;
    }

    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Deletes the Win32 critical section and reports 0. The section must have been initialized
    /// before this call and must not be entered afterwards.
    /// </summary>
    internal static unsafe int otr(ATL.CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    internal static unsafe void otz()
    {
        _atexit_m((delegate*<void>)(&oua));
    }

    /// <summary>
    /// Reinterprets the vector as a double array, so its components are read in memory order with
    /// no copy.
    /// </summary>
    internal static unsafe double* asDblArray(AcGeVector3d* vec)
    {
        return (double*)vec;
    }

    internal static unsafe int ovk(CEAWS_BildFeld* self)
    {
        return 1;
    }

    /// <summary>
    /// Reads a base address from self's first slot and adds index times 8, one 8-byte id per
    /// element. For example, index 3 yields base plus 24. The caller must keep index within the
    /// array and must not pass a negative index.
    /// </summary>
    internal static unsafe AcDbObjectId* ovz(ly* self, int index)
    {
        AcDbObjectId* item = (AcDbObjectId*)(*(long*)self + index * 8L);
        return item;
    }

    /// <summary>
    /// Copies nCount times 8 bytes; for example, nCount 4 copies 32 bytes. Zero or negative counts
    /// copy nothing. Because memcpy is used, the source and destination must not overlap.
    /// </summary>
    internal static unsafe void owe(AcDbObjectId* pCopy, AcDbObjectId* pSource, int nCount)
    {
        if (nCount > 0)
            memcpy((void*)pCopy, (void*)pSource, (ulong)nCount * 8ul);
    }

    /// <summary>
    /// Copies the 8-byte id value from other into self and returns self.
    /// </summary>
    internal static unsafe AcDbObjectId* owf(AcDbObjectId* self, AcDbObjectId* other)
    {
        *(long*)self = *(long*)other;
        return self;
    }

    /// <summary>
    /// Hands the stored pointer to ukb only when the slot is nonzero.
    /// </summary>
    internal static unsafe void owh(ly* self)
    {
        if (*(long*)self != 0L)
            ukb((void*)*(long*)self);
    }

    /// <summary>
    /// The null check means uld is reached only with a real pointer.
    /// </summary>
    internal static unsafe void owj(void* p)
    {
        if (p != null)
            uld(p);
    }

    /// <summary>
    /// Returns whatever block ule gives for the requested size.
    /// </summary>
    internal static unsafe void* owk(ulong size)
    {
        void* block = ule(size);
        return block;
    }

    /// <summary>
    /// Forwards with openErased set to false. Erased entities can be opened only through the
    /// four-argument overload.
    /// </summary>
    internal static unsafe Acad.ErrorStatus acdbOpenObject(AcDbEntity** pEnt, AcDbObjectId id, AcDb.OpenMode mode)
    {
        return acdbOpenAcDbEntity(pEnt, id, mode, false);
    }

    /// <summary>
    /// Resets the id to zero and returns self.
    /// </summary>
    internal static unsafe AcDbObjectId* owl(AcDbObjectId* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe void oxf(cAreaChgdDlg* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Returns the message map that oxh provides. oyl, pbk, pky, pod, pvc, pvv, pwi and pxt follow
    /// the same pattern with their own routines.
    /// </summary>
    internal static unsafe AFX_MSGMAP* oxg(cAreaChgdDlg* self)
    {
        return oxh();
    }

    /// <summary>
    /// Reports 0 for help requests, as oyy and pvk also do. plj returns 1 instead.
    /// </summary>
    internal static unsafe int oxj(cAreaChgdDlg* self, tagHELPINFO* pHelpInfo)
    {
        return 0;
    }

    internal static unsafe void oxk(cAreaChgdDlg* self, uint dwData, uint nCmd)
    {
    }

    internal static unsafe void oxl(cAreaChgdDlg* self, CWnd* pWnd, CPoint point)
    {
    }

    /// <summary>
    /// Narrows the template id to 16 bits before widening it to ulong for the other overload. For
    /// example, 0x10065 is passed on as 0x65.
    /// </summary>
    internal static unsafe int oxo(CDialog* self, uint nIDTemplate, CWnd* pParentWnd)
    {
        return oxo(self, (ulong)(uint)(ushort)nIDTemplate, pParentWnd);
    }

    internal static unsafe void oxr(CObject* self, CDumpContext* dc)
    {
    }

    internal static unsafe void oxs(CObject* self)
    {
    }

    internal static unsafe void oxt(CObject* self, CArchive* ar)
    {
    }

    internal static unsafe void oxu(CWnd* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Runs oxv as the cleanup step, then frees only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* oya(cAreaInfo* self, uint flags)
    {
        oxv(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe AFX_MSGMAP* oyl(cAreaInfoDlg* self)
    {
        return oym();
    }

    /// <summary>
    /// Looks up the child control through umr and, when it is found, passes 1 or 0 to umq. An id
    /// with no control is skipped without error. pla behaves the same way.
    /// </summary>
    internal static unsafe void oyn(cAreaInfoDlg* self, uint iCtrlId, [MarshalAs(UnmanagedType.U1)] bool bMode)
    {
        CWnd* control = umr((CWnd*)self, (int)iCtrlId);
        if (control != null)
            umq(control, bMode ? 1 : 0);
    }

    internal static unsafe void oyx(cAreaInfoDlg* self, uint dwData, uint nCmd)
    {
    }

    internal static unsafe int oyy(cAreaInfoDlg* self, tagHELPINFO* pHelpInfo)
    {
        return 0;
    }

    internal static unsafe void ozb(cAreaInfoDlg* self)
    {
        ozk(self);
    }

    internal static unsafe void ozc(cAreaInfoDlg* self)
    {
        ozl(self);
    }

    internal static unsafe void ozf(cAreaInfoDlg* self)
    {
        // Passes the dialog, viewed as a CDialog, to umf. ozg and pol use ume instead.
        umf((CDialog*)self);
    }

    internal static unsafe void ozg(cAreaInfoDlg* self)
    {
        ume((CDialog*)self);
    }

    /// <summary>
    /// Reports true when the stored function slot is still zero. qav and qbb apply the same test to
    /// other slot types.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ozq(CComCtlWrapper.ImageList_Draw_Type* self)
    {
        return *(long*)self == 0L;
    }

    internal static unsafe CSize* ozo(CSize* self)
    {
        return self;
    }

    /// <summary>
    /// Creates a Win32 popup menu and hands the new handle to umj, returning umj's result.
    /// </summary>
    internal static unsafe int pab(CMenu* self)
    {
        return umj(self, CreatePopupMenu());
    }

    internal static unsafe CObject* pac(CObject* self)
    {
        return self;
    }

    internal static unsafe void pad(CObject* self)
    {
    }

    internal static unsafe void* pah(ulong nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// Always forwards to SendMessageW, the wide-character variant.
    /// </summary>
    internal static unsafe long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam)
    {
        return SendMessageW(hWnd, Msg, wParam, lParam);
    }

    internal static unsafe void pap(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// Passes the dialog, viewed as a CDialog, to ulw; pvt does the same for the wait dialog.
    /// </summary>
    internal static unsafe void pbi(cDlgNoPltIf* self)
    {
        ulw((CDialog*)self);
    }

    internal static unsafe void pbj(cDlgNoPltIf* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* pbk(cDlgNoPltIf* self)
    {
        return pbl();
    }

    internal static unsafe void pbn(cDlgNoPltIf* self)
    {
    }

    /// <summary>
    /// Releases a chain linked through each object's first slot, starting at the far end. For
    /// example, with A linking to B and B to C, pca(A) calls pca(B), which destroys C and clears
    /// B's link; then pca(A) destroys B and clears A's link. A itself is not freed. Recursion depth
    /// grows with the chain length.
    /// </summary>
    internal static unsafe void pca(cHdls* self)
    {
        if (*(long*)self != 0L)
        {
            pca((cHdls*)*(long*)self);
            cHdls* handles = (cHdls*)*(long*)self;
            if (handles != null)
            {
                pby(handles);
                delete((void*)handles);
            }
            *(long*)self = 0L;
        }
    }

    internal static unsafe void* pcb(cHdls* self, uint flags)
    {
        pby(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe void* pcv(cPos* self, uint flags)
    {
        pce(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe void* pcw(cPltMix* self, uint flags)
    {
        psq(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe void* pdv(cDomain* self, uint flags)
    {
        pcu(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe void pej(cDomainList* self)
    {
    }

    internal static unsafe void pek(cDomainList* self)
    {
    }

    internal static unsafe void pev(cDomainList* self)
    {
    }

    /// <summary>
    /// Follows first-slot links until it reaches a node whose link is zero, and returns that node.
    /// For example, A to B to null returns B. A null start returns null.
    /// </summary>
    internal static unsafe resbuf* GetLastRb(resbuf* pRbFrst)
    {
        resbuf* current = pRbFrst;
        while (current != null)
        {
            if (*(long*)current == 0L)
                return current;
            current = (resbuf*)*(long*)current;
        }
        return null;
    }

    internal static unsafe void pfn(cEedList* self)
    {
        pfo(self);
    }

    internal static unsafe void* pfp(cEedBlock* self, uint flags)
    {
        pfl(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pft(ATL.em* str1, ATL.em* str2)
    {
        // A zero result from unf counts as a match, so pft returns true on zero and pfu on
        // nonzero. In the overloads taking two strings, str2 is first converted through ujz.
        return unf(str1, ujz((ATL.ju*)str2)) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pfu(ATL.em* str1, char* psz2)
    {
        return unf(str1, psz2) != 0;
    }

    /// <summary>
    /// Passes openErased through unchanged to acdbOpenAcDbEntity.
    /// </summary>
    internal static unsafe Acad.ErrorStatus acdbOpenObject(AcDbEntity** pEnt, AcDbObjectId id, AcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
    {
        return acdbOpenAcDbEntity(pEnt, id, mode, openErased);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pfu(ATL.em* str1, ATL.em* str2)
    {
        return unf(str1, ujz((ATL.ju*)str2)) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pft(ATL.em* str1, char* psz2)
    {
        return unf(str1, psz2) == 0;
    }

    internal static unsafe void pgk(cVolBlkList* self)
    {
        pgl(self);
    }

    internal static unsafe void* pgm(cVolBlk* self, uint flags)
    {
        pgc(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe void pgy(cLtxBlk* self)
    {
        pgz(self);
    }

    internal static unsafe void phd(cLtxBlkList* self)
    {
        phe(self);
    }

    internal static unsafe void* phf(cLtxBlk* self, uint flags)
    {
        pgy(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    /// <summary>
    /// Runs phr on the tile, then returns self.
    /// </summary>
    internal static unsafe CSybeto_PltDrawTile* php(CSybeto_PltDrawTile* self)
    {
        phr(self);
        return self;
    }

    internal static unsafe void phq(CSybeto_PltDrawTile* self)
    {
    }

    internal static unsafe void pkg()
    {
        _atexit_m((delegate*<void>)(&pkh));
    }

    internal static unsafe AFX_MSGMAP* pky(cIblkInfoDlg* self)
    {
        return pkz();
    }

    internal static unsafe void pla(cIblkInfoDlg* self, uint iCtrlId, [MarshalAs(UnmanagedType.U1)] bool bMode)
    {
        CWnd* control = umr((CWnd*)self, (int)iCtrlId);
        if (control != null)
            umq(control, bMode ? 1 : 0);
    }

    internal static unsafe void pli(cIblkInfoDlg* self, uint dwData, uint nCmd)
    {
    }

    internal static unsafe int plj(cIblkInfoDlg* self, tagHELPINFO* pHelpInfo)
    {
        return 1;
    }

    internal static unsafe void pls(cIblkInfoDlg* self)
    {
        plm(self);
    }

    internal static unsafe void plt(cIblkInfoDlg* self)
    {
        pln(self);
    }

    internal static unsafe void plv(cIblkInfoDlg* self, int x, int y)
    {
        uni((CWnd*)self);
    }

    internal static unsafe void plw(cIblkInfoDlg* self, uint nType, int cx, int cy)
    {
        uni((CWnd*)self);
    }

    /// <summary>
    /// Same reinterpretation as orz: the node's first field is treated as a link.
    /// </summary>
    internal static unsafe std.nj._Node** pmb(std.nj._Node* _Pnode)
    {
        return (std.nj._Node**)_Pnode;
    }

    /// <summary>
    /// Orders documents by pointer value compared as unsigned 64-bit numbers, not by content. For
    /// example, address 0x1000 sorts before 0x2000.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pmi(std.no* self, AcApDocument** _Left, AcApDocument** _Right)
    {
        return (ulong)*(long*)_Left < (ulong)*(long*)_Right;
    }

    internal static unsafe void pmj(std.np* self, std.nj._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Views the iterator as a const_iterator and returns pnd's result.
    /// </summary>
    internal static unsafe std.nn* pmm(std.ne.iterator* self)
    {
        std.nn* result = pnd((std.ne.const_iterator*)self);
        return result;
    }

    internal static unsafe AcApDocument** pnb(std.nn* _Val)
    {
        return (AcApDocument**)_Val;
    }

    /// <summary>
    /// pne calls pnm and pnf calls pnl on the iterator, each returning self so calls can be
    /// chained. pnn reuses pnl for the non-const iterator.
    /// </summary>
    internal static unsafe std.ne.const_iterator* pne(std.ne.const_iterator* self)
    {
        pnm(self);
        return self;
    }

    internal static unsafe std.ne.const_iterator* pnf(std.ne.const_iterator* self)
    {
        pnl(self);
        return self;
    }

    internal static unsafe std.ns* pnh(std.ns* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.nt* pni(std.nt* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe ulong pnj(std.ne* self)
    {
        ulong maxCount = 576460752303423487ul;
        return 0ul < maxCount ? maxCount : 1ul;
    }

    internal static unsafe std.ne.iterator* pnn(std.ne.iterator* self)
    {
        pnl((std.ne.const_iterator*)self);
        return self;
    }

    internal static unsafe ulong pnp(std.nu* self)
    {
        ulong maxCount = 576460752303423487ul;
        return 0ul < maxCount ? maxCount : 1ul;
    }

    internal static unsafe std.nj._Node* pnq(std.np* self, ulong _Count)
    {
        return pns(_Count, null);
    }

    /// <summary>
    /// Calls uni and does not read the size arguments. pnu, plv and plw likewise call uni and
    /// ignore position or size.
    /// </summary>
    internal static unsafe void pnt(CWnd* self, uint nType, int cx, int cy)
    {
        uni(self);
    }

    internal static unsafe void pnu(CWnd* self, int x, int y)
    {
        uni(self);
    }

    internal static unsafe void poc(cPathDlg* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* pod(cPathDlg* self)
    {
        return poe();
    }

    /// <summary>
    /// Unlike the other dialogs here, help requests are passed to the base window: through unk here
    /// and through unj in poi.
    /// </summary>
    internal static unsafe void pog(cPathDlg* self, uint dwData, uint nCmd)
    {
        unk((CWnd*)self, dwData, nCmd);
    }

    internal static unsafe void poh(cPathDlg* self, CWnd* pWnd, CPoint point)
    {
    }

    internal static unsafe int poi(cPathDlg* self, tagHELPINFO* pHelpInfo)
    {
        return unj((CWnd*)self, pHelpInfo);
    }

    internal static unsafe void pol(cPathDlg* self)
    {
        ume((CDialog*)self);
    }

    internal static unsafe void ppc(cPathList* self)
    {
        ppd(self);
    }

    internal static unsafe void* ppe(cPath* self, uint flags)
    {
        pou(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe void ppo()
    {
        _atexit_m((delegate*<void>)(&ppp));
    }

    internal static unsafe void* prh(cPltMixDefItem* self, uint flags)
    {
        prb(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe void* prv(ini* self, uint flags)
    {
        qna(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe void prz(cPltMixDefList* self)
    {
        psa(self);
    }

    internal static unsafe void* psb(cPltMixDef* self, uint flags)
    {
        prf(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    /// <summary>
    /// Returns the pointer stored in the list's first slot; ptm does the same for cPltMix.
    /// </summary>
    internal static unsafe cPltMixDef* psf(cPltMixDefList* self)
    {
        return (cPltMixDef*)*(long*)self;
    }

    internal static unsafe void* pss(cPltMixItem* self, uint flags)
    {
        psm(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    internal static unsafe void pth(cPltMixList* self)
    {
        pti(self);
    }

    internal static unsafe cPltMix* ptm(cPltMixList* self)
    {
        return (cPltMix*)*(long*)self;
    }

    internal static unsafe void ptq(CStringArray* self)
    {
        uns(self, 0L, -1L);
    }

    internal static unsafe void ptt(CException* self)
    {
    }

    internal static unsafe void ptx()
    {
        _atexit_m((delegate*<void>)(&pty));
    }

    internal static unsafe void pug(cSettings* self)
    {
    }

    internal static unsafe void pvb(cTitleConfDlg* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* pvc(cTitleConfDlg* self)
    {
        return pvd();
    }

    internal static unsafe void pvj(cTitleConfDlg* self, uint dwData, uint nCmd)
    {
    }

    internal static unsafe int pvk(cTitleConfDlg* self, tagHELPINFO* pHelpInfo)
    {
        return 0;
    }

    internal static unsafe void pvl(cTitleConfDlg* self, CWnd* pWnd, CPoint point)
    {
    }

    internal static unsafe void pvt(cWaitDlg* self)
    {
        ulw((CDialog*)self);
    }

    internal static unsafe void pvu(cWaitDlg* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* pvv(cWaitDlg* self)
    {
        return pvw();
    }

    internal static unsafe void pwc()
    {
        _atexit_m((delegate*<void>)(&pwd));
    }

    /// <summary>
    /// Returns uot's runtime class; pxq is identical.
    /// </summary>
    internal static unsafe CRuntimeClass* pwf()
    {
        return uot();
    }

    internal static unsafe AFX_MSGMAP* pwi(CDlgLabeling* self)
    {
        return pwj();
    }

    /// <summary>
    /// Passes both message parameters on to uos, with the dialog viewed as a CWnd. pyf does the
    /// same for the legend dialog.
    /// </summary>
    internal static unsafe int pwt(CDlgLabeling* self, ulong wParam, long lParam)
    {
        return uos((CWnd*)self, wParam, lParam);
    }

    internal static unsafe void pxo()
    {
        _atexit_m((delegate*<void>)(&pxp));
    }

    internal static unsafe CRuntimeClass* pxq()
    {
        return uot();
    }

    internal static unsafe AFX_MSGMAP* pxt(CDlgLegend* self)
    {
        return pxu();
    }

    internal static unsafe int pyf(CDlgLegend* self, ulong wParam, long lParam)
    {
        return uos((CWnd*)self, wParam, lParam);
    }

    /// <summary>
    /// Runs pyb before umf, so the legend's own step happens ahead of the base dialog call.
    /// </summary>
    internal static unsafe void pyi(CDlgLegend* self)
    {
        pyb(self);
        umf((CDialog*)self);
    }

    /// <summary>
    /// The result is the negation of pzl for the same operands.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool pze(std.rf* self, std.rf* _Right)
    {
        return !pzl(self, _Right);
    }

    internal static unsafe ulong pzf(std.rg* self)
    {
        ulong maxCount = 2305843009213693951ul;
        return 0ul < maxCount ? maxCount : 1ul;
    }

    internal static unsafe void pzh(std.ri* self, ATL.em* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe ATL.em* pzi(std.ri* self, ulong _Count)
    {
        return pzx(_Count, null);
    }

    /// <summary>
    /// Applies the offset through pzp on the iterator viewed as std.rf, then returns self for
    /// chaining.
    /// </summary>
    internal static unsafe std.rh* pzj(std.rh* self, long _Off)
    {
        pzp((std.rf*)self, _Off);
        return self;
    }

    internal static unsafe std.rn* pzm(std.rn* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe std.ro* pzn(std.ro* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static unsafe ulong pzo(std.ri* self)
    {
        ulong maxCount = 2305843009213693951ul;
        return 0ul < maxCount ? maxCount : 1ul;
    }

    /// <summary>
    /// Dereferences the iterator slot to get the element pointer. The overload that also takes a
    /// tag does the same.
    /// </summary>
    internal static unsafe ATL.em* pzy(ATL.em** _It)
    {
        return *_It;
    }

    internal static unsafe std.random_access_iterator_tag* pzz(std.random_access_iterator_tag* self, ATL.em** first, ATL.em** last)
    {
        return self;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag qaa(ATL.em** first, ATL.em** last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe std._Undefined_move_tag qaf(ATL.em** first)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Calls ujy on the element and does not read self; qan does the same without a self argument.
    /// </summary>
    internal static unsafe void qai(std.ri* self, ATL.em* _Ptr)
    {
        ujy(_Ptr);
    }

    internal static unsafe ATL.em* pzy(ATL.em** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    /// <summary>
    /// Drops the two tag arguments and forwards the range and allocator to qap, returning its
    /// result.
    /// </summary>
    internal static unsafe ATL.em* qak(ATL.em* _First, ATL.em* _Last, ATL.em* _Dest, std.ri* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        return qap(_First, _Last, _Dest, _Al);
    }

    internal static unsafe void qan(ATL.em* _Ptr)
    {
        ujy(_Ptr);
    }

    /// <summary>
    /// Runs ujy as the cleanup step, then frees only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* qao(ATL.em* self, uint flags)
    {
        ujy(self);
        if ((flags & 1u) != 0u)
            delete((void*)self);
        return (void*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qav(CComCtlWrapper.ImageList_ReplaceIcon_Type* self)
    {
        return *(long*)self == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qbb(CComCtlWrapper.ImageList_SetBkColor_Type* self)
    {
        return *(long*)self == 0L;
    }

    /// <summary>
    /// Returns the rectangle pointer unchanged.
    /// </summary>
    internal static unsafe CRect* qbi(CRect* self)
    {
        return self;
    }
}
