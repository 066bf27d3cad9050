/*
 * Collects the native-interop entry points of a CAD host add-in. Document, editor and database
 * reactor callbacks pass their arguments on to helpers, and dialog, property-page and tooltip
 * hooks hand back message maps. Small utilities cover checked memory copies, linked-list freeing
 * and copying, resbuf chains, timers, icons, message boxes and theme fallbacks. The list routines
 * treat the first pointer-sized field of each node as its next link and reach it by casting the
 * node to a pointer-to-pointer. The document and save callbacks share the static pDct and pDcx
 * values; some check pDcx for null first and others do not.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Runs when a document is created and passes the shared pDct together with the new document to
    /// bso, with no other work.
    /// </summary>
    internal static unsafe void OnDocumentCreated(CDocReactor* reactor, AcApDocument* pDoc)
    {
        bso(pDct, pDoc);
    }

    /// <summary>
    /// Calls bso before bsh, the reverse of the order in OnDocumentBecameCurrent, and calls bsh on
    /// pDcx without a null check.
    /// </summary>
    internal static unsafe void OnDocumentActivated(CDocReactor* reactor, AcApDocument* pDoc)
    {
        bso(pDct, pDoc);
        bsh(pDcx);
    }

    internal static unsafe void OnDocumentBecameCurrent(CDocReactor* reactor, AcApDocument* pDoc)
    {
        // bsh runs only when pDcx has been set, and it runs before bso sees the document that just
        // became current.
        if (pDcx != null)
        {
            bsh(pDcx);
        }
        bso(pDct, pDoc);
    }

    /// <summary>
    /// Passes the document name as given; no null or length check is made before bsr receives it.
    /// </summary>
    internal static unsafe void OnDocumentNamed(CDocReactor* reactor, char* szDocName)
    {
        bsr(pDct, szDocName);
    }

    internal static unsafe void OnBeginSave(CEdiReactor* reactor, AcDbDatabase* database, char* pIntendedName)
    {
        // When pDcx is null the save goes on untouched. Otherwise bsh runs first and then bsj, in
        // that order.
        if (pDcx != null)
        {
            bsh(pDcx);
            bsj(pDcx);
        }
    }

    internal static unsafe void OnDatabaseConstructed(CEdiReactor* reactor, AcDbDatabase* pDwg)
    {
    }

    /// <summary>
    /// These MFC diagnostic overrides have empty bodies, so they neither dump state nor assert
    /// anything.
    /// </summary>
    internal static unsafe void Dump(CObject* self, CDumpContext* dc)
    {
    }

    internal static unsafe void AssertValid(CObject* self)
    {
    }

    /// <summary>
    /// Wraps memcpy_s so that failures turn into MFC exceptions instead of return codes. Code 0 and
    /// code 80 both return quietly, code 12 throws a memory exception and any other code throws an
    /// invalid-argument exception. _S1max is the destination capacity in bytes, and _N is the count
    /// to copy.
    /// </summary>
    internal static unsafe void CheckedMemcpy(void* _S1, ulong _S1max, void* _S2, ulong _N)
    {
        int error = memcpy_s(_S1, _S1max, _S2, _N);
        switch (error)
        {
            case 0:
            case 80:
                return;
            case 12:
                AfxThrowMemoryException();
                break;
            default:
                AfxThrowInvalidArgException();
                break;
        }
    }

    /// <summary>
    /// Same error mapping as CheckedMemcpy, but built on memmove_s, which handles source and
    /// destination ranges that overlap.
    /// </summary>
    internal static unsafe void CheckedMemmove(void* _S1, ulong _S1max, void* _S2, ulong _N)
    {
        int error = memmove_s(_S1, _S1max, _S2, _N);
        switch (error)
        {
            case 0:
            case 80:
                return;
            case 12:
                AfxThrowMemoryException();
                break;
            default:
                AfxThrowInvalidArgException();
                break;
        }
    }

    /// <summary>
    /// Returns 0 for a null settings pointer without calling cve. Otherwise it returns 1 when cve
    /// reports false and 0 when it reports true.
    /// </summary>
    internal static unsafe int IsIniLoaded(ini* settings)
    {
        if (settings == null)
        {
            return 0;
        }
        return !cve((ATL.az*)settings) ? 1 : 0;
    }

    /// <summary>
    /// With a null section name nothing is called and settings comes back unchanged. Otherwise cvj,
    /// cvt and cvs run on the same object in that order.
    /// </summary>
    internal static unsafe ATL.af* SetIniSection(ini* settings, char* sec)
    {
        if (sec != null)
        {
            cvj((ATL.af*)settings, sec);
            cvt((ATL.af*)settings);
            cvs((ATL.af*)settings);
        }
        return (ATL.af*)settings;
    }

    /// <summary>
    /// Bit 0 of flags decides ownership. bty always runs on the object; the storage is freed only
    /// when the bit is set. Either way the original pointer is returned, so with flags 1 the caller
    /// must not use it afterwards.
    /// </summary>
    internal static unsafe void* DestroyIni(ini* settings, uint flags)
    {
        bty(settings);
        if ((flags & 1u) != 0u)
        {
            delete((void*)settings);
        }
        return (void*)settings;
    }

    /// <summary>
    /// This handler and every begin or end input handler below it, down to the quiescent-state
    /// pair, has an empty body. None of them reads its arguments or writes through its out
    /// pointers.
    /// </summary>
    internal static unsafe void OnBeginGetPoint(AcEdInputContextReactor* reactor, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetPoint(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, AcGePoint3d* pointOut, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginGetAngle(AcEdInputContextReactor* reactor, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetAngle(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, double* angle, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginGetDistance(AcEdInputContextReactor* reactor, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetDistance(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, double* distance, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginGetOrientation(AcEdInputContextReactor* reactor, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetOrientation(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, double* angle, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginGetCorner(AcEdInputContextReactor* reactor, AcGePoint3d* firstCorner, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetCorner(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, AcGePoint3d* secondCorner, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginGetScaleFactor(AcEdInputContextReactor* reactor, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetScaleFactor(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, double* distance, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginGetString(AcEdInputContextReactor* reactor, char* promptString, int initGetFlags)
    {
    }

    internal static unsafe void OnEndGetString(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, char* pString)
    {
    }

    internal static unsafe void OnBeginGetKeyword(AcEdInputContextReactor* reactor, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetKeyword(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginGetInteger(AcEdInputContextReactor* reactor, int* dfault, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetInteger(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, int* retValue, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginGetColor(AcEdInputContextReactor* reactor, int* dfault, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetColor(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, int* retValue, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginGetReal(AcEdInputContextReactor* reactor, double* dfault, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndGetReal(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, double* returnValue, char** pKeyword)
    {
    }

    internal static unsafe void OnBeginEntsel(AcEdInputContextReactor* reactor, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndEntsel(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, AcDbObjectId* entPicked, AcGePoint3d* pickPoint, char* pKeyword)
    {
    }

    internal static unsafe void OnBeginNentselP(AcEdInputContextReactor* reactor, char* promptString, int pickFlag, int initGetFlags, char* pKeywords)
    {
    }

    internal static unsafe void OnEndNentselP(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, AcDbObjectId entPicked, AcGePoint3d* pickPoint, AcGeMatrix3d* xform, resbuf* referenceStack, char* pKeyword)
    {
    }

    internal static unsafe void OnBeginSSGet(AcEdInputContextReactor* reactor, char* pPrompt, int initGetFlags, char* pKeywords, char* pSSControls, cm* points, resbuf* entMask)
    {
    }

    internal static unsafe void OnEndSSGet(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, ci* ss)
    {
    }

    internal static unsafe void OnBeginDragSequence(AcEdInputContextReactor* reactor, char* promptString)
    {
    }

    internal static unsafe void OnEndDragSequence(AcEdInputContextReactor* reactor, Acad.PromptStatus returnStatus, AcGePoint3d* pickPoint, AcGeVector3d* vec)
    {
    }

    internal static unsafe void OnBeginQuiescentState(AcEdInputContextReactor* reactor)
    {
    }

    internal static unsafe void OnEndQuiescentState(AcEdInputContextReactor* reactor)
    {
    }

    /// <summary>
    /// Empty body: the reactor passed in is not released or freed here.
    /// </summary>
    internal static unsafe void ReleaseDbModReactor(DbModReactor* reactor)
    {
    }

    /// <summary>
    /// The three database-object callbacks pass an integer change kind to bvv: 1 for appended, 0
    /// for modified and -1 for erased.
    /// </summary>
    internal static unsafe void OnObjectAppended(DbModReactor* reactor, AcDbDatabase* pDB, AcDbObject* dbObj)
    {
        bvv(reactor, pDB, 1, dbObj);
    }

    internal static unsafe void OnObjectModified(DbModReactor* reactor, AcDbDatabase* pDB, AcDbObject* dbObj)
    {
        bvv(reactor, pDB, 0, dbObj);
    }

    /// <summary>
    /// The pErased argument is not passed on, so bvv receives -1 whatever value it holds.
    /// </summary>
    internal static unsafe void OnObjectErased(DbModReactor* reactor, AcDbDatabase* pDB, AcDbObject* dbObj, int pErased)
    {
        bvv(reactor, pDB, -1, dbObj);
    }

    internal static unsafe int CreateFromTemplate(CDialog* dialog, uint nIDTemplate, CWnd* pParentWnd)
    {
        // Casting the template ID to ushort and then to a char pointer passes it as an integer
        // resource identifier, not as a string. Only the low 16 bits survive, so 0x10065 arrives
        // as 0x0065.
        return bwa(dialog, (char*)(ushort)nIDTemplate, pParentWnd);
    }

    /// <summary>
    /// Serialization and data exchange are empty, so dialogs using these hooks move no control
    /// values.
    /// </summary>
    internal static unsafe void Serialize(CObject* self, CArchive* ar)
    {
    }

    internal static unsafe void DoDataExchange(CWnd* window, CDataExchange* pDX)
    {
    }

    internal static unsafe CRuntimeClass* GetMainRuntimeClass()
    {
        // Returns the same cxm() result as GetWizardRuntimeClass.
        return cxm();
    }

    internal static unsafe void DestroyHostWindow(Microsoft.VisualC.MFC.bj* host)
    {
        cwp((CWnd*)host);
    }

    internal static unsafe void DoDataExchange(DlgMainInterface* dialog, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(DlgMainInterface* dialog)
    {
        return bwt();
    }

    /// <summary>
    /// Calls bsh and then bsk on pDcx with no null check. The sender and event arguments are
    /// ignored.
    /// </summary>
    internal static unsafe void OnMainInterfaceClosed(DlgMainInterface* dialog, object sender, EventArgs e)
    {
        bsh(pDcx);
        bsk(pDcx);
    }

    /// <summary>
    /// Reads the GCHandle stored as an IntPtr at the start of root, frees it and zeroes the slot.
    /// Calling it again on the same root passes IntPtr.Zero to GCHandle.FromIntPtr, which throws.
    /// The three overloads below do the same for other holder types.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(bi* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        handle.Free();
        *(IntPtr*)root = IntPtr.Zero;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(bf* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        handle.Free();
        *(IntPtr*)root = IntPtr.Zero;
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(Microsoft.VisualC.MFC.bh* host)
    {
        return bxv();
    }

    internal static unsafe int DeleteFile(char* lpFileName)
    {
        return DeleteFileW(lpFileName);
    }

    /// <summary>
    /// FreeMemory and AllocateMemory form a pair around the project's delete and new, so memory
    /// from one should be released through the other.
    /// </summary>
    internal static unsafe void FreeMemory(void* p)
    {
        delete(p);
    }

    internal static unsafe CRuntimeClass* GetWizardRuntimeClass()
    {
        return cxm();
    }

    internal static unsafe void DestroyHostWindow(Microsoft.VisualC.MFC.di* host)
    {
        cwp((CWnd*)host);
    }

    internal static unsafe void DoDataExchange(DlgWizInterface* dialog, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(DlgWizInterface* dialog)
    {
        return byr();
    }

    /// <summary>
    /// Calls cxj on the wizard dialog; sender and e are not read.
    /// </summary>
    internal static unsafe void OnWizardCancel(DlgWizInterface* dialog, object sender, EventArgs e)
    {
        cxj((CDialog*)dialog);
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(dj* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        handle.Free();
        *(IntPtr*)root = IntPtr.Zero;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(dl* root)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        handle.Free();
        *(IntPtr*)root = IntPtr.Zero;
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(Microsoft.VisualC.MFC.dh* host)
    {
        return bzq();
    }

    /// <summary>
    /// Follows the same flag rule as DestroyIni. cur always runs, and the memory is freed only when
    /// bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DestroyMusterOptions(_musteropts* options, uint flags)
    {
        cur((ATL.af*)options);
        if ((flags & 1u) != 0u)
        {
            delete((void*)options);
        }
        return (void*)options;
    }

    /// <summary>
    /// Walks the singly linked list and frees each node. The next pointer is read from the node's
    /// first field before that node is deleted, because the node cannot be read once freed. The
    /// head slot is cleared afterwards, even when the list was already empty.
    /// </summary>
    internal static unsafe void FreeDbReactors(_db_reactors** pDbReactors)
    {
        _db_reactors* current = *pDbReactors;
        while (current != null)
        {
            _db_reactors* next = *(_db_reactors**)current;
            delete((void*)current);
            current = next;
        }
        *pDbReactors = null;
    }

    /// <summary>
    /// Same walk as FreeDbReactors. Here the head slot is written only when the list was non-empty,
    /// which leaves an already-null head untouched.
    /// </summary>
    internal static unsafe void FreeLineData(_linepointdata** pLineData)
    {
        _linepointdata* current = *pLineData;
        if (current != null)
        {
            while (current != null)
            {
                _linepointdata* next = *(_linepointdata**)current;
                delete((void*)current);
                current = next;
            }
            *pLineData = null;
        }
    }

    internal static unsafe void FreePointEntries(_pointentry** pPoints)
    {
        _pointentry* current = *pPoints;
        if (current != null)
        {
            while (current != null)
            {
                _pointentry* next = *(_pointentry**)current;
                delete((void*)current);
                current = next;
            }
            *pPoints = null;
        }
    }

    internal static unsafe void FreeDrawFrames(_drawframe** pDrawFrames)
    {
        _drawframe* current = *pDrawFrames;
        if (current != null)
        {
            while (current != null)
            {
                _drawframe* next = *(_drawframe**)current;
                delete((void*)current);
                current = next;
            }
            *pDrawFrames = null;
        }
    }

    /// <summary>
    /// Builds a copy in the same order by keeping a tail pointer. A source list A, B, C yields
    /// copies A', B', C', with each copy linked from the previous one through its first field. The
    /// loop never writes the link of the final copy, so that field keeps whatever CopyMusterPoint
    /// left there. An empty source returns null.
    /// </summary>
    internal static unsafe _musterpoints* CopyMusterPoints(_musterpoints* pSource)
    {
        _musterpoints* head = null;
        _musterpoints* last = null;
        for (_musterpoints* source = pSource; source != null; source = *(_musterpoints**)source)
        {
            _musterpoints* copy = CopyMusterPoint(source);
            if (head == null)
            {
                head = copy;
            }
            else
            {
                *(_musterpoints**)last = copy;
            }
            last = copy;
        }
        return head;
    }

    /// <summary>
    /// Same tail-append copy as CopyMusterPoints, using CopyPointEntry for each node.
    /// </summary>
    internal static unsafe _pointentry* CopyPointEntries(_pointentry* pSource)
    {
        _pointentry* head = null;
        _pointentry* last = null;
        for (_pointentry* source = pSource; source != null; source = *(_pointentry**)source)
        {
            _pointentry* copy = CopyPointEntry(source);
            if (head == null)
            {
                head = copy;
            }
            else
            {
                *(_pointentry**)last = copy;
            }
            last = copy;
        }
        return head;
    }

    /// <summary>
    /// Both raster entry points pass every argument unchanged to the matching draw routine and
    /// return its resbuf chain.
    /// </summary>
    internal static unsafe resbuf* Plm_Raster_PLine(long* ename, resbuf* elist, resbuf* entUCS, double Scale, int* bIsTargetLinear)
    {
        return Plm_PlineDraw(ename, elist, entUCS, Scale, bIsTargetLinear);
    }

    internal static unsafe resbuf* Plm_Raster_LwPLine(long* ename, resbuf* elist, resbuf* entUCS, double Scale, int* bIsTargetLinear)
    {
        return Plm_LwPlineDraw(ename, elist, entUCS, Scale, bIsTargetLinear);
    }

    /// <summary>
    /// Reverses the chain in place by moving each node to the front of a new list. A, B, C becomes
    /// C, B, A, and the caller's head pointer is updated to the old tail. An empty or single-node
    /// list comes back as it was.
    /// </summary>
    internal static unsafe void ReversePointList(resbuf** PointList)
    {
        resbuf* reversed = null;
        resbuf* current = *PointList;
        while (current != null)
        {
            resbuf* next = current->rbnext;
            current->rbnext = reversed;
            reversed = current;
            current = next;
        }
        *PointList = reversed;
    }

    /// <summary>
    /// Returns null for a null list. Otherwise it walks rbnext to the last node, so the cost grows
    /// with the chain length.
    /// </summary>
    internal static unsafe resbuf* ads_lastrb(resbuf* rblist)
    {
        if (rblist == null)
        {
            return null;
        }
        resbuf* last = rblist;
        while (last->rbnext != null)
        {
            last = last->rbnext;
        }
        return last;
    }

    internal static unsafe void* AllocateMemory(ulong nSize)
    {
        return @new(nSize);
    }

    internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
    {
        return MessageBoxW(hWnd, lpText, lpCaption, uType);
    }

    /// <summary>
    /// Kills the timer only when the stored ID is positive, then always zeroes the caller's
    /// variable. A second call therefore does nothing, and an ID of 0 or below is never passed to
    /// KillTimer.
    /// </summary>
    internal static unsafe void Stoptimer(HWND__* hwnd, int* thisTimer)
    {
        int timer = *thisTimer;
        if (timer > 0)
        {
            KillTimer(hwnd, (ulong)timer);
        }
        *thisTimer = 0;
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(COptions_Acad* page)
    {
        return ccj();
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(COptions_Muster* page)
    {
        return cdh();
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(COptions_Options* page)
    {
        return cep();
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(COXToolTipCtrl* toolTip)
    {
        return cfv();
    }

    /// <summary>
    /// Returns the constant 3 for every call, whatever the hit-test code and message.
    /// </summary>
    internal static unsafe int OnToolTipMouseActivate(COXToolTipCtrl* toolTip, CWnd* pDesktopWnd, uint nHitTest, uint message)
    {
        return 3;
    }

    internal static unsafe void ResetToolTip(COXToolTipCtrl* toolTip)
    {
        cgi(toolTip);
    }

    internal static unsafe void GdiplusFree(void* in_pVoid)
    {
        GdipFree(in_pVoid);
    }

    /// <summary>
    /// Hands the pattern entities, the reference line and the pattern definitions to the manager
    /// through cib, cic and cid, in that order.
    /// </summary>
    internal static unsafe void InitializeLineManager(PLineManager* manager, long* PatternEntities, long* RefLineEnt, _musterdefinition* pNewPatternDefs)
    {
        cib(manager, PatternEntities);
        cic(manager, RefLineEnt);
        cid(manager, pNewPatternDefs);
    }

    /// <summary>
    /// Checks for unsigned overflow before adding. With tLeft = ulong.MaxValue - 5 and tRight = 6,
    /// the headroom of 5 is below 6, so a negative HRESULT comes back and *ptResult is left
    /// untouched. Otherwise the sum is stored and 0 is returned.
    /// </summary>
    internal static unsafe int SafeAdd(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        if (ulong.MaxValue - tLeft < tRight)
        {
            return -2147024809;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// One specific HRESULT becomes an MFC memory exception and every other value becomes an OLE
    /// exception. The second call is reached only if the memory throw were to return.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Both reactor release hooks are empty and free nothing.
    /// </summary>
    internal static unsafe void ReleaseDocReactor(CDocReactor* reactor)
    {
    }

    internal static unsafe void ReleaseEdiReactor(CEdiReactor* reactor)
    {
    }

    internal static unsafe void Plm_InitGlobals()
    {
        cah(pG_Data);
    }

    internal static unsafe void Plm_InitDynamics()
    {
        cam(pG_Data);
    }

    internal static unsafe void Manager_CB_GetHelp(char* HelpKeyWord)
    {
        SelectHelp(HelpKeyWord);
    }

    internal static unsafe HWND__* Manager_CB_GetDocHWnd()
    {
        return adsw_acadDocWnd();
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CMfcPropSheet* sheet)
    {
        return cji();
    }

    /// <summary>
    /// Returns 1 for every message, whatever wParam and lParam hold.
    /// </summary>
    internal static unsafe long OnPropSheetMessage(CMfcPropSheet* sheet, ulong wParam, long lParam)
    {
        return 1L;
    }

    /// <summary>
    /// The bool is marshalled as a single byte (U1). can runs on pG_Data only when the flag is
    /// true.
    /// </summary>
    internal static unsafe void ReactorPauseEnd([MarshalAs(UnmanagedType.U1)] bool bHasBeenActive)
    {
        if (bHasBeenActive)
        {
            can(pG_Data);
        }
    }

    /// <summary>
    /// Placement-style delete overload that does nothing, so the memory at pointer is not freed.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    /// <summary>
    /// Stores in bij the message ID that RegisterWindowMessageW returns for the string biz. That
    /// call returns the same ID for the same string system-wide, and 0 on failure.
    /// </summary>
    internal static unsafe void RegisterBrowseMessage()
    {
        bij = RegisterWindowMessageW(biz);
    }

    /// <summary>
    /// Treats the first uint of the browser object as its flag word. Bits in remove are cleared
    /// first and bits in add are set afterwards, so a bit present in both ends up set. For example,
    /// flags 1010b with remove 0010b and add 0001b gives 1001b, which is both stored and returned.
    /// </summary>
    internal static unsafe uint ModifyBrowseFlags(CXSBrowseFolder* browser, uint @add, uint @remove)
    {
        uint flags = ~@remove & *(uint*)browser | @add;
        *(uint*)browser = flags;
        return flags;
    }

    /// <summary>
    /// Turns the numeric ID into an integer resource pointer, truncated to 16 bits, and delegates
    /// to the string overload.
    /// </summary>
    internal static unsafe HICON__* LoadIcon(cResHdl* resources, uint uiIconId, int nIconWidth, int nIconHeight)
    {
        return LoadIcon(resources, (char*)(ushort)uiIconId, nIconWidth, nIconHeight);
    }

    internal static unsafe HICON__* LoadIcon(cResHdl* resources, char* pszIcon, int nIconWidth, int nIconHeight)
    {
        HICON__* icon;
        // Uses LoadImageW with the icon image type when both width and height are positive, so the
        // icon is loaded at that size. If either is zero or negative, LoadIconW loads it at the
        // default size. The module handle is read from the first field of resources.
        if (nIconWidth > 0 && nIconHeight > 0)
        {
            icon = (HICON__*)LoadImageW(*(HINSTANCE__**)resources, pszIcon, 1u, nIconWidth, nIconHeight, 0u);
        }
        else
        {
            icon = LoadIconW(*(HINSTANCE__**)resources, pszIcon);
        }
        return icon;
    }

    /// <summary>
    /// Writes the bool returned by cni into the first byte of color and returns color, so calls can
    /// be chained.
    /// </summary>
    internal static unsafe cWslcColor* AssignColor(cWslcColor* color, cWslcColor* cColor)
    {
        *(bool*)color = cni(color, cnj(cColor));
        return color;
    }

    /// <summary>
    /// dbq is skipped for a null pointer, so null may be passed freely.
    /// </summary>
    internal static unsafe void FreeIfAllocated(void* p)
    {
        if (p != null)
        {
            dbq(p);
        }
    }

    /// <summary>
    /// The first field of CEAWS_rb holds the head of a resbuf chain, and a null head means empty.
    /// </summary>
    internal static unsafe CEAWS_rb* ConstructRb(CEAWS_rb* list)
    {
        *(resbuf**)list = null;
        return list;
    }

    /// <summary>
    /// Starts empty and, for a non-null rb, lets cos fill the list's own head slot. A null rb
    /// leaves the list empty.
    /// </summary>
    internal static unsafe CEAWS_rb* ConstructRb(CEAWS_rb* list, resbuf* rb)
    {
        *(resbuf**)list = null;
        if (rb != null)
        {
            cos(list, rb, (resbuf**)list);
        }
        return list;
    }

    internal static unsafe void DestructRb(CEAWS_rb* list)
    {
        ReleaseRb(list);
    }

    /// <summary>
    /// The identity check matters. If rb were the same object, ReleaseRb would free and clear the
    /// head before CopyRb read it, leaving the list empty.
    /// </summary>
    internal static unsafe CEAWS_rb* AssignRb(CEAWS_rb* list, CEAWS_rb* rb)
    {
        if (rb != list)
        {
            ReleaseRb(list);
            CopyRb(rb, (resbuf**)list);
        }
        return list;
    }

    /// <summary>
    /// Releases the whole chain through acutRelRb and clears the head, so a repeated call or a
    /// later destruction does not release it twice.
    /// </summary>
    internal static unsafe void ReleaseRb(CEAWS_rb* list)
    {
        resbuf* head = *(resbuf**)list;
        if (head != null)
        {
            acutRelRb(head);
            *(resbuf**)list = null;
        }
    }

    /// <summary>
    /// Clears the output first, so the caller gets null for an empty source. Returns 1 only when
    /// cos produced a non-null chain; an empty source or an empty result returns 0.
    /// </summary>
    internal static unsafe int CopyRb(CEAWS_rb* list, resbuf** rb)
    {
        *rb = null;
        resbuf* head = *(resbuf**)list;
        if (head != null)
        {
            cos(list, head, rb);
            if (*rb != null)
            {
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Selects the dictionary with coz and the record with cpa, then writes the key and value with
    /// cpi, whose result is returned. The two selections must come first.
    /// </summary>
    internal static unsafe int WriteEntry(CEAWS_DwgIni* settings, ATL.af* SDict, ATL.af* SRec, ATL.af* SKey, ATL.af* SVal)
    {
        coz(settings, SDict);
        cpa(settings, SRec);
        return cpi(settings, SKey, SVal);
    }

    /// <summary>
    /// Maps a numeric type code onto a resbuf type in two steps: a range table picks a class code,
    /// then the switch turns that into a type. nType 45 gives 5001, so *nResType is 40 and the
    /// result is 1. nType 200 gives 5003, so it ends as 70. A negative nType, or a value from 320
    /// to 369, gives 5006, which the switch rejects: the result is 0 and *nResType stays 5006.
    /// </summary>
    internal static unsafe int ResolveResultType(CEAWS_DwgIni* settings, int nType, int* nResType)
    {
        int result = 1;
        if (nType < 0)
        {
            result = 0;
            *nResType = 5006;
        }
        else
        {
            // The ranges are checked in order, so each bound is an exclusive upper limit. Values 0
            // to 9 and 100 to 105 both map to 5005, which becomes 1.
            if (nType < 10)
            {
                *nResType = 5005;
            }
            else if (nType < 38)
            {
                *nResType = 5009;
            }
            else if (nType < 60)
            {
                *nResType = 5001;
            }
            else if (nType < 80)
            {
                *nResType = 5003;
            }
            else if (nType < 100)
            {
                *nResType = 5010;
            }
            else if (nType < 106)
            {
                *nResType = 5005;
            }
            else if (nType < 148)
            {
                *nResType = 5001;
            }
            else if (nType < 290)
            {
                *nResType = 5003;
            }
            else if (nType < 320)
            {
                *nResType = 5005;
            }
            else if (nType < 370)
            {
                *nResType = 5006;
            }
            else if (nType < 999)
            {
                *nResType = 5009;
            }
            else
            {
                *nResType = nType;
                // At 999 or above, the code itself must be one of the five accepted class codes.
                // Anything else, such as 999, returns 0 with *nResType left holding nType.
                if (nType != 5005 && nType != 5009 && nType != 5001 && nType != 5003 && nType != 5010)
                {
                    return 0;
                }
            }

            switch (*nResType)
            {
                case 5001:
                    *nResType = 40;
                    break;
                case 5003:
                    *nResType = 70;
                    break;
                case 5005:
                    *nResType = 1;
                    break;
                case 5009:
                    *nResType = 10;
                    break;
                case 5010:
                    *nResType = 90;
                    break;
                default:
                    result = 0;
                    break;
            }
        }
        return result;
    }

    internal static unsafe void DeleteProxy(std.fr* holder)
    {
        delete(*(void**)holder);
    }

    /// <summary>
    /// Returns the node's own address as its link slot, which works only because the link is the
    /// node's first field.
    /// </summary>
    internal static unsafe std.fs._Node** GetNodeLink(std.fs._Node* _Pnode)
    {
        return (std.fs._Node**)_Pnode;
    }

    /// <summary>
    /// Returns true only when cvu, comparing _Left against cvh of _Right, gives a negative result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLess(std.fo* comparer, ATL.af* _Left, ATL.af* _Right)
    {
        return cvu(_Left, cvh((ATL.az*)_Right)) < 0;
    }

    /// <summary>
    /// The count argument is ignored, and only the single node is freed.
    /// </summary>
    internal static unsafe void DeallocateNode(std.fu* allocator, std.fs._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.fm.const_iterator* InitConstIterator(std.fm.const_iterator* iterator)
    {
        cqr(iterator);
        return iterator;
    }

    /// <summary>
    /// The key is stored at the very start of the value, so the same address is returned under
    /// another type.
    /// </summary>
    internal static unsafe ATL.af* GetKey(std.fq* _Val)
    {
        return (ATL.af*)_Val;
    }

    internal static unsafe std.fs* ConstructTreeProxy(std.fs* tree, std.fo* _Parg, std.ft* _Al)
    {
        void* memory = @new(8ul);
        std._Aux_cont* proxy = null;
        if (memory != null)
        {
            *(std.fs**)memory = tree;
            proxy = (std._Aux_cont*)memory;
        }
        *(std._Aux_cont**)tree = proxy;
        return tree;
    }

    /// <summary>
    /// Swaps the two bytes, and does nothing when both pointers address the same byte.
    /// </summary>
    internal static unsafe void SwapChars(sbyte* _Left, sbyte* _Right)
    {
        if (_Left != _Right)
        {
            sbyte temp = *_Left;
            *_Left = *_Right;
            *_Right = temp;
        }
    }

    internal static unsafe CRuntimeClass* GetImageButtonRuntimeClass()
    {
        return dcm();
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CImageButtonWithStyle* button)
    {
        return cre();
    }

    /// <summary>
    /// MessageBoxW takes the body text before the caption, so sMsg is shown as the text and sTitle
    /// as the title.
    /// </summary>
    internal static unsafe int TitleBox(ATL.af* sTitle, ATL.af* sMsg, uint uiType, HWND__* hWnd)
    {
        char* title = cvh((ATL.az*)sTitle);
        char* text = cvh((ATL.az*)sMsg);
        return MessageBoxW(hWnd, text, title, uiType);
    }

    internal static unsafe int YesNoBox(ATL.af* sMsg, HWND__* hWnd)
    {
        // Passes the fixed style value 36 to QuestionBox and returns its result.
        return QuestionBox(sMsg, 36u, hWnd);
    }

    /// <summary>
    /// Each of these functions returns a fixed failure value without reading its arguments: a null
    /// theme handle, a negative HRESULT or 0.
    /// </summary>
    internal static unsafe void* OpenThemeDataFail(HWND__* hwnd, char* pszClassList)
    {
        return null;
    }

    internal static unsafe int CloseThemeDataFail(void* hTheme)
    {
        return -2147467259;
    }

    internal static unsafe int DrawThemeBackgroundFail(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pRect, tagRECT* pClipRect)
    {
        return -2147467259;
    }

    internal static unsafe int GetThemeBackgroundContentRectFail(void* hTheme, HDC__* hdc, int iPartId, int iStateId, tagRECT* pBoundingRect, tagRECT* pContentRect)
    {
        return -2147467259;
    }

    internal static int IsThemeActiveFail()
    {
        return 0;
    }

    internal static int IsAppThemedFail()
    {
        return 0;
    }

    internal static unsafe int DrawThemeParentBackgroundFail(HWND__* hwnd, HDC__* hdc, tagRECT* prc)
    {
        return -2147467259;
    }

    /// <summary>
    /// Frees the loaded module if there is one, then clears the field. After this, GetThemeProc
    /// returns the fallback pointers.
    /// </summary>
    internal static unsafe void FreeThemeLibrary(CVisualStylesXP* styles)
    {
        HINSTANCE__* module = *(HINSTANCE__**)styles;
        if (module != null)
        {
            FreeLibrary(module);
        }
        *(HINSTANCE__**)styles = null;
    }

    /// <summary>
    /// The fallback is used only when no module is loaded. With a module, the GetProcAddress result
    /// is returned as it is, including null when the named export does not exist.
    /// </summary>
    internal static unsafe void* GetThemeProc(CVisualStylesXP* styles, sbyte* szProc, void* pfnFail)
    {
        void* proc = pfnFail;
        HINSTANCE__* module = *(HINSTANCE__**)styles;
        if (module != null)
        {
            proc = (void*)GetProcAddress(module, szProc);
        }
        return proc;
    }
}
