using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ATL;
using std;

internal partial class Module1
{
	// Fast setup of callback record for dialogs
	internal static unsafe void trh(cWslcLayer* self, cWslcLayer.WslcLayerDlgData* LayerDlgData)
	{
		tqb(LayerDlgData, (cWslcLayer.WslcLayerDlgData*)self);
	}

	// Open a linetype table record
	internal static unsafe Acad.ErrorStatus trn(AcDbLinetypeTableRecord** pObj, AcDbObjectId id,
		AcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
	{
		Acad.ErrorStatus result;
		Acad.ErrorStatus _status = acdbOpenAcDbObject((AcDbObject**)pObj, id, mode, 
			Module1.usz(), openErased);
		result = _status;
		return result;
	}

	// Create solid fill brush of given color
	internal static unsafe int trp(CBrush* self, uint crColor)
	{
		void* hObject;
		int result = uti((CGdiObject*)self, (void*)(hObject = CreateSolidBrush(crColor)));
		return result;
	}

	// General constructors
	internal static unsafe CEAWS_rb* trw(CEAWS_rb* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal static unsafe CEAWS_rb* trw(CEAWS_rb* self, resbuf* rb)
	{
		*(long*)self = 0L;
		// A null rb leaves an empty holder.
		if (rb != null)
		{
			tsd(self, rb, (resbuf**)self);
		}
		return self;
	}

	// General destructor
	internal static unsafe void trx(CEAWS_rb* self)
	{
		tsb(self);
	}

	// Assignment operator
	internal static unsafe CEAWS_rb* trz(CEAWS_rb* self, CEAWS_rb* rb)
	{
		// A self-assignment check keeps tsb from freeing the chain that is about to be copied.
		if ((long)rb != (long)self)
		{
			// The old chain is freed before the copy is written, so the held pointer is always
			// replaced.
			tsb(self);
			tsc(rb, (resbuf**)self);
		}
		CEAWS_rb* result = self;
		return result;
	}

	// Simple copy from string to rb
	internal static unsafe int tsa(CEAWS_rb* self, char* s, int nTyp)
	{
		// Any chain held before is freed first. The result is 1 only when acutBuildList produced a
		// list.
		tsb(self);
		*(resbuf**)self = acutBuildList(nTyp, (ushort*)s, 0);
		int result = (*(long*)self != 0L) ? 1 : 0;
		return result;
	}

	// Release rb chain
	internal static unsafe void tsb(CEAWS_rb* self)
	{
		// The pointer is reset after the release, so calling this twice never frees the chain
		// twice.
		if (*(long*)self != 0L)
		{
			acutRelRb(*(resbuf**)self);
			*(long*)self = 0L;
		}
	}

	// Copy rb chain
	internal static unsafe int tsc(CEAWS_rb* self, resbuf** rb)
	{
		*(long*)rb = 0L;
		// The output is cleared first, so an empty source gives a null copy and returns 0.
		if (*(long*)self != 0L)
		{
			tsd(self, *(resbuf**)self, rb);
		}
		int result;
		if (*(long*)rb != 0L)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	// Write value of given type to dict-rec-key
	internal static unsafe int tsw(CEAWS_DwgIni* self, em* SDict, em* SRec, em* SKey, em* SVal,
		int nType)
	{
		// Dictionary and record selection persists in self, so the key operations act on them.
		// Every dict-rec-key overload sets both first.
		tsl(self, SDict);
		tsm(self, SRec);
		int result = tsw(self, SKey, SVal, nType);
		return result;
	}

	// Write int to dict-rec-key
	internal static unsafe int tsw(CEAWS_DwgIni* self, em* SDict, em* SRec, em* SKey, int nVal)
	{
		int result = 1;
		tsl(self, SDict);
		tsm(self, SRec);
		result = tsw(self, SKey, nVal);
		return result;
	}

	// Read rb from DwgIni key
	internal static unsafe int tsy(CEAWS_DwgIni* self, em* SKey, resbuf** rb)
	{
		int result = tsz(self, SKey, rb);
		return result;
	}

	// Read string from dict-rec-key
	internal static unsafe int tsy(CEAWS_DwgIni* self, em* SDict, em* SRec, em* SKey, em* SVal)
	{
		tsl(self, SDict);
		tsm(self, SRec);
		int result = tsy(self, SKey, SVal);
		return result;
	}

	// Read int from dict-rec-key
	internal static unsafe int tsy(CEAWS_DwgIni* self, em* SDict, em* SRec, em* SKey, int* nVal)
	{
		int status = 0;
		tsl(self, SDict);
		tsm(self, SRec);
		status = tsy(self, SKey, nVal);
		int result = status;
		return result;
	}

	// Read int from DwgIni key
	internal static unsafe int tsy(CEAWS_DwgIni* self, em* SKey, int* nVal)
	{
		int result = tsy(self, SKey, (uint*)nVal);
		return result;
	}

	// Read double from dict-rec-key
	internal static unsafe int tsy(CEAWS_DwgIni* self, em* SDict, em* SRec, em* SKey,
		double* dVal, int nType)
	{
		int status = 0;
		tsl(self, SDict);
		tsm(self, SRec);
		status = tsy(self, SKey, dVal, nType);
		int result = status;
		return result;
	}

	// Determine restype for type
	internal static unsafe int ttb(CEAWS_DwgIni* self, int nType, int* nResType)
	{
		int result;
		int flag = 1;
		// Group codes are first mapped to the resbuf types 5001, 5003, 5005, 5009 or 5010, and the
		// switch below maps those to a representative group code. Example: 45 gives 5001, which
		// gives 40. Negative codes and 320..369 give 5006, so they fail the switch and return 0.
		if (nType < 0)
		{
			flag = 0;
			*nResType = 5006;
		}
		else if (nType < 10)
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
			// Codes of 999 and above pass only when they already name one of the five resbuf types
			// the switch handles.
			if (nType != 5001 && nType != 5003 && nType != 5005 
				&& nType != 5009 && nType != 5010)
			{
				flag = 0;
			}
		}
		if (flag != 0)
		{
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
					flag = 0;
					break;
			}
		}
		result = flag;
		return result;
	}

	// Dereference iterator
	internal static unsafe bfr* ttl(bfo.iterator* self)
	{
		bfr* result = tvh((bfo.const_iterator*)self);
		return result;
	}

	// Inequality of two const iterators
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ttn(bfo.const_iterator* self, bfo.const_iterator* _Right)
	{
		int notEqual;
		if (!tuu(self, _Right))
			notEqual = 1;
		else
			notEqual = 0;
		bool result = notEqual != 0;
		return result;
	}

	// Cast to _Node **
	internal static unsafe bfu._Node** ttw(bfu._Node* _Pnode)
	{
		return (bfu._Node**)_Pnode;
	}

	// Return an allocator reference
	internal static unsafe bfw* tuo(bfw* self)
	{
		return self;
	}

	// Allocator deallocate member
	internal static unsafe void tup(bge* self, bfu._Node* _Ptr, ulong __unnamed001)
	{
		delete((void*)_Ptr);
	}

	// Allocator destroy member
	internal static unsafe void tuq(bge* self, bfu._Node* _Ptr)
	{
		tvx(_Ptr);
	}

	// Dereference iterator
	internal static unsafe bfr* tur(bfo.iterator* self)
	{
		bfr* result = tvh((bfo.const_iterator*)self);
		return result;
	}

	// Increment iterator
	internal static unsafe bfo.iterator* ttm(bfo.iterator* self)
	{
		tvj((bfo.const_iterator*)self);
		bfo.iterator* result = self;
		return result;
	}

	// Increment const iterator
	internal static unsafe bfo.const_iterator* tut(bfo.const_iterator* self)
	{
		tvj(self);
		bfo.const_iterator* result = self;
		return result;
	}

	// Constructor, clears the first member
	internal static unsafe bgf* tux(bgf* self)
	{
		*(long*)self = 0L;
		return self;
	}

	// Constructor, clears the first member
	internal static unsafe bgg* tuy(bgg* self)
	{
		*(long*)self = 0L;
		return self;
	}

	// Cast element to string
	internal static unsafe em* tvf(bfr* _Val)
	{
		return (em*)_Val;
	}

	// Allocator conversion
	[SpecialName]
	internal static unsafe bfw* tuo(bfw* self, bfw* other)
	{
		return self;
	}

	// Allocator destroy for node pointer
	internal static unsafe void tvg(bgi* self, bfu._Node** _Ptr)
	{
	}

	// Decrement const iterator
	internal static unsafe bfo.const_iterator* tvi(bfo.const_iterator* self)
	{
		tvo(self);
		bfo.const_iterator* result = self;
		return result;
	}

	// Calculate max size
	internal static unsafe ulong tvk(bfo* self)
	{
		ulong _Left = 1152921504606846975UL;
		ulong Right;
		if (0UL < _Left)
			Right = _Left;
		else
			Right = 1UL;
		ulong result = Right;
		return result;
	}

	// Decrement iterator
	internal static unsafe bfo.iterator* tvn(bfo.iterator* self)
	{
		tvo((bfo.const_iterator*)self);
		bfo.iterator* result = self;
		return result;
	}

	// Calculate max size
	internal static unsafe ulong tvr(bfw* self)
	{
		ulong _Left = 1152921504606846975UL;
		ulong Right;
		if (0UL < _Left)
			Right = _Left;
		else
			Right = 1UL;
		ulong result = Right;
		return result;
	}

	// Allocate storage for nodes
	internal static unsafe bfu._Node* tvs(bge* self, ulong _Count)
	{
		bfu._Node* result = twb(_Count, 0L);
		return result;
	}

	// Construct node pointer in place
	internal static unsafe void tvt(bgi* self, bfu._Node** _Ptr, bfu._Node** _Val)
	{
		bfu._Node** p = (bfu._Node**)(void*)_Ptr;

		if (p != null)
			*(long*)p = *(long*)_Val;
	}

	// Destroy node pointer
	internal static unsafe void tvy(bfu._Node** _Ptr)
	{
	}

	// Rebind allocator
	internal static unsafe bgi* tvz(bgi* self, bfw* other)
	{
		return self;
	}

	// Rebind allocator to the node type
	internal static unsafe bge* twa(bge* self, bfw* other)
	{
		return self;
	}

	// Construct node pointer in place
	internal static unsafe void twc(bfu._Node** _Ptr, bfu._Node** _Val)
	{
		bfu._Node** p = (bfu._Node**)(void*)_Ptr;

		if (p != null)
			*(long*)p = *(long*)_Val;
	}

	// Rebind allocator
	internal static unsafe hq* twd(hq* self, bfw* other)
	{
		return self;
	}

	// Delete object
	internal static unsafe void twl(fsZMarke* self)
	{
		twm(self);
	}

	// Calculate radius from bulge factor and segment end points
	internal static unsafe double fs_getplradius(double fs_BF, double* fs_SP, double* fs_EP)
	{
		double chord = acutDistance(fs_SP, fs_EP);
		double radius;
		// The radius comes from the chord c and the bulge b as |c/4 * (b + 1/b)|. Example: c = 2
		// and b = 1 (a half circle) give 0.25 * (2 + 2) = 1. A bulge of zero divides by zero here.
		double value = fabs(0.25 * (chord * fs_BF + chord / fs_BF));
		radius = value;
		return radius;
	}

	// Convert any angle to 0..2PI
	internal static unsafe int fs_angle2PI(double* wi)
	{
		while (*wi > 6.283185307179586)
		{
			*wi = *wi - 6.283185307179586;
		}
		while (*wi < 0.0)
		{
			*wi = *wi + 6.283185307179586;
		}
		// After wrapping, a value within 1E-06 of 2PI is set to 0, so the result lies in [0, 2PI).
		// The return value is 5100 in every case.
		if (fs_v_real(*wi, 6.283185307179586) != 0)
		{
			*wi = 0.0;
		}
		int result = 5100;
		return result;
	}

	// Compare two double values
	internal static int fs_v_real(double r1, double r2)
	{
		int result;
		// Values count as equal within 1E-06 inclusive. The result is 1 or 0.
		double difference = fabs(r1 - r2);
		if (difference <= 1E-06)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	// Find last occurrence of a character
	internal static unsafe char* wcsrchr(char* _Str,
	[MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		char* result = zmo(_Str, _Ch);
		return result;
	}

	// Returns the layer info as string
	internal static unsafe WMString* twp(CEAWS_LayerInfo* self)
	{
		WMString* result = (WMString*)self;
		return result;
	}

	// Destructor of CEAWS_WslcBibPfad
	internal static unsafe void tww(CEAWS_WslcBibPfad* self)
	{
		uej((WMString*)self);
	}

	// Deleting destructor of CEAWS_WslcBibPfad
	internal static unsafe void* twx(CEAWS_WslcBibPfad* self, uint flags)
	{
		uej((WMString*)self);
		// Bit 1 of flags means the object was created on the heap. Without it, only the destructor
		// body runs.
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		void* pValue = (void*)self;
		return pValue;
	}

	// Set key and value of an entry
	internal static unsafe int txf(IniEntry* self, char* pszKey, char* pszValue)
	{
		// The value is set only when the key was accepted. Both must succeed for a result of 1.
		int status = txg(self, pszKey);
		if (status != 0)
		{
			status = txh(self, pszValue);
		}
		int result = status;
		return result;
	}

	// Set key of an entry
	internal static unsafe int txg(IniEntry* self, WMString* SKey)
	{
		ujw((em*)self, (em*)SKey);
		use((em*)self);
		uln((em*)self);
		int result = 1;
		return result;
	}

	// Set value of an entry
	internal static unsafe int txh(IniEntry* self, WMString* SValue)
	{
		txh(self, ujz((ju*)SValue));
		int result = 1;
		return result;
	}

	// Access to entry's string
	internal static unsafe char* txk(IniEntry* self)
	{
		char* result = ujz((ju*)self);
		return result;
	}

	// Access to section's name string
	internal static unsafe char* tya(IniSection* self)
	{
		char* result = ujz((ju*)self);
		return result;
	}

	// Deleting destructor for entry array
	internal static unsafe void* tyg(bgo* self, uint flags)
	{
		tzt(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		void* pValue = (void*)self;
		return pValue;
	}

	// Write a section
	internal static unsafe int tyw(IniFile* self, IniSection* @is)
	{
		int result;
		int status = tyt(self, @is);
		result = status;
		return result;
	}

	// Write all entries of a section
	internal static unsafe int tyw(IniFile* self, char* pszSection, ff* EntryVector)
	{
		int flag = *(int*)EntryVector;
		// The loop stops at the first entry that fails to write. An empty vector returns 0,
		// because flag starts at the count.
		for (int index = 0; index < *(int*)EntryVector && flag != 0; index++)
		{
			flag = tyy(self, pszSection, txk(qqu(EntryVector, index)), 
				txj(qqu(EntryVector, index)));
		}
		int result = flag;
		return result;
	}

	// Write an entry (section, key, value)
	internal static unsafe int tyy(IniFile* self, char* pszSection, char* pszKey, WMString* SValue)
	{
		char* pszValue = ujz((ju*)SValue);
		int status = tyy(self, pszSection, pszKey, pszValue);
		int result = status;
		return result;
	}

	// Deleting destructor for entry
	internal static unsafe void* tyz(IniEntry* self, uint flags)
	{
		txd(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		void* pValue = (void*)self;
		return pValue;
	}

	// Read leading int value
	internal static unsafe int tzn(bgo* self)
	{
		int result = *(int*)self;
		return result;
	}

	// Convenient message box
	internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption,
		uint uType)
	{
		int result = MessageBoxW(hWnd, lpText, lpCaption, uType);
		return result;
	}

	// Destructor for application id
	internal static unsafe void uam(Appid* self)
	{
		uej((WMString*)self);
	}

	// Deleting destructor for entity list
	internal static unsafe void* ubf(ff* self, uint flags)
	{
		tzp(self);

		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		void* pValue = (void*)self;
		return pValue;
	}

	// Compare to zero
	internal static int ist_0(double b, double e)
	{
		int result;
		// The bound is strict, so |b| equal to e does not count as zero.
		if (fabs(b) < e)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	// Compare points
	internal static unsafe int equal_punkt(double* punkt_1, double* punkt_2)
	{
		int result = eq_punkt(punkt_1, punkt_2, 1E-08);
		return result;
	}

	// Entity type into string
	internal static unsafe int GetType(long* ent, WMString* SType, int dxfNr)
	{
		int result = GetType(ent, (em*)SType, dxfNr);
		return result;
	}

	// Copy last entity to entity
	internal static unsafe int ubp(EntVeryLast* self, long* Entity)
	{
		int result;
		int status = 1;
		// 16 bytes are copied, the two longs of an ads_name.
		memmove((void*)Entity, (void*)self, 16UL);
		result = status;
		return result;
	}

	// Layer via MachLayer, result as ADS status
	internal static unsafe int mach_layer(char* layer_name)
	{
		int result;
		int made = MachLayer(layer_name);
		int status;
		// The return value is mapped to an ADS status: 5100 on success, 5000 otherwise.
		if (made != 0)
		{
			status = 5100;
		}
		else
		{
			status = 5000;
		}
		result = status;
		return result;
	}

	// Message box with title
	internal static unsafe int TitleBox(em* sTitle, em* sMsg, uint uiType, HWND__* hWnd)
	{
		int result;
		int answer = MessageBoxW(hWnd, ujz((ju*)sMsg), ujz((ju*)sTitle), uiType);
		result = answer;
		return result;
	}

	// Yes/no question
	internal static unsafe int YesNoBox(em* sMsg, HWND__* hWnd)
	{
		// 36 is MB_YESNO combined with MB_ICONQUESTION.
		int result = QuestionBox(sMsg, 36u, hWnd);
		return result;
	}

	// Ok/cancel question
	internal static unsafe int OkCancelBox(em* sMsg, HWND__* hWnd)
	{
		// 33 is MB_OKCANCEL combined with MB_ICONQUESTION.
		int result = QuestionBox(sMsg, 33u, hWnd);
		return result;
	}

	// Get static message map of CNumEdit class
	internal static unsafe AFX_MSGMAP* ucd(CNumEdit* self)
	{
		AFX_MSGMAP* result = uce();
		return result;
	}

	// Message handler
	internal static unsafe void ucn(CWnd* self, CWnd* pNewWnd)
	{
		uni(self);
	}

	// Message handler
	internal static unsafe void ucp(CWnd* self, uint nChar, uint nRepCnt, uint nFlags)
	{
		uni(self);
	}

	// Constructor for CTime
	internal static unsafe CTime* udk(CTime* self)
	{
		*(long*)self = 0L;
		return self;
	}

	// Number => string valid with actual LUNITS
	internal static unsafe int ZahlZuStringGemaessLunits(double dZahl, char* pszZahl, int nUnits)
	{
		int hasBuffer;
		if (pszZahl != null)
		{
			hasBuffer = 1;
		}
		else
		{
			hasBuffer = 0;
		}
		int ok = hasBuffer;
		int result;
		// A precision of -1 tells acdbRToS to use the current LUNITS precision. A null buffer
		// returns 0 without converting.
		int precision = -1;
		if (ok != 0)
		{
			int converted;
			if (acdbRToS(dZahl, nUnits, precision, pszZahl) == 5100)
			{
				converted = 1;
			}
			else
			{
				converted = 0;
			}
			ok = converted;
		}
		result = ok;
		return result;
	}

	// String => number valid with actual LUNITS
	internal static unsafe int StringZuZahlGemaessLunits(double* dZahl, char* pszZahl,
		int nUnits)
	{
		int hasBuffer;
		if (pszZahl != null)
		{
			hasBuffer = 1;
		}
		else
		{
			hasBuffer = 0;
		}
		int ok = hasBuffer;
		int result;
		if (ok != 0)
		{
			int converted;
			// The result is 1 only on RTNORM (5100). A null string leaves dZahl untouched.
			if (acdbDisToF(pszZahl, nUnits, dZahl) == 5100)
			{
				converted = 1;
			}
			else
			{
				converted = 0;
			}
			ok = converted;
		}
		result = ok;
		return result;
	}

	// Return pointer to char string
	internal static unsafe char* udn(bhj* self)
	{
		char* result = *(char**)self;
		return result;
	}

	// If string was dynamically allocated, free it
	internal static unsafe void udp(char* pBuff, char* pszFixedBuffer, int nFixedBufferLength)
	{
		// The buffer is freed only when it is not the caller's fixed buffer.
		if (pBuff != pszFixedBuffer)
		{
			free((void*)pBuff);
		}
	}

	// Convert from ename array to objectId
	internal static unsafe Acad.ErrorStatus enameToObjId(long* ent, AcDbObjectId* objId)
	{
		Acad.ErrorStatus acErrSt;
		Acad.ErrorStatus status = acErrSt = acdbGetObjectId(objId, ent);

		return acErrSt;
	}

	// Open a block table record
	internal static unsafe Acad.ErrorStatus udr(AcDbBlockTableRecord** pObj, AcDbObjectId id,
		AcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
	{
		Acad.ErrorStatus result;
		Acad.ErrorStatus _status = acdbOpenAcDbObject((AcDbObject**)pObj, id, mode, 
			uum(), openErased);
		result = _status;
		return result;
	}

	// Open block table of database
	internal static unsafe Acad.ErrorStatus uds(AcDbDatabase* self, AcDbBlockTable** pTable,
		AcDb.OpenMode mode)
	{
		Acad.ErrorStatus result = uoo(self, pTable, mode);
		return result;
	}

	// Remove rb from list and release it
	internal static unsafe void adt_delrb(resbuf** head, resbuf* rb)
	{
		// rb is released only when udu reports that it was found in the list and unlinked.
		// Otherwise the caller still owns it.
		if (udu(rb, head) != 0)
		{
			acutRelRb(rb);
		}
	}

	// Append rb to end of list
	internal static unsafe int adt_putrb(resbuf* head, resbuf* rb)
	{
		resbuf* last = head;
		int result = 0;
		if (last != null)
		{
			result = 1;
			// The list is walked to its last node and rb is linked there. A null head returns 0
			// and leaves rb unlinked.
			while (*(long*)last != 0)
			{
				last = *(resbuf**)last;
			}
			*(long*)last = (long)rb;
		}
		return result;
	}

	// Get appropriate rbtype for dxfcode
	internal static int adt_dxf2rbtype(int dxfcode, int etype)
	{
		// A code that matches no range stays at 5000, which callers can take as no type.
		int result = 5000;
		if (dxfcode >= 1000 && dxfcode <= 1071)
		{
			switch (dxfcode - 1000)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 5:
					result = 5005;
					break;
				case 4:
					result = 1004;
					break;
				case 10:
				case 11:
				case 12:
				case 13:
					result = 5002;
					break;
				case 40:
				case 41:
				case 42:
					result = 5001;
					break;
				case 70:
					result = 5003;
					break;
				case 71:
					result = 5010;
					break;
			}
		}
		else
		{
			// XDATA codes above 1071 and below 5000 are folded with modulo 1000 and then
			// classified like ordinary group codes. Example: 1010 is handled by the branch above,
			// while 1210 folds to 210.
			if (dxfcode >= 1071 && dxfcode < 5000)
			{
				dxfcode %= 1000;
			}
			if (dxfcode <= 49)
			{
				if (dxfcode >= 20)
				{
					result = 5001;
				}
				else if (dxfcode >= 10)
				{
					// Codes 10..19 give 5002 for etype 7 and, for etype 3, only up to code 15.
					// Every other case gives 5009.
					if (etype == 7)
					{
						result = 5002;
					}
					else if (etype == 3 && dxfcode <= 15)
					{
						result = 5002;
					}
					else
					{
						result = 5009;
					}
				}
				else if (dxfcode >= 0)
				{
					result = 5005;
				}
				else if (dxfcode >= -2)
				{
					result = 5006;
				}
				else if (dxfcode == -3)
				{
					result = 5003;
				}
			}
			else if (dxfcode <= 59)
			{
				result = 5004;
			}
			else if (dxfcode <= 79)
			{
				result = 5003;
			}
			else if (dxfcode >= 210 && dxfcode <= 239)
			{
				result = 5009;
			}
			else if (dxfcode == 999)
			{
				result = 5005;
			}
		}
		return result;
	}

	// Allocate new resbuf with cleared link
	internal static unsafe resbuf* udt(int rbtype)
	{
		resbuf* result = acutNewRb(rbtype);
		// acutNewRb can return null. A node that was created always starts with a null link, so it
		// can be appended as a single node.
		if (result == null)
		{
			result = (resbuf*)null;
		}
		else
		{
			*(long*)result = 0L;
		}

		return result;
	}

	// Insert rb into list: 'E' appends at end, 'H' inserts at head
	internal static unsafe int udv(resbuf* node, resbuf** head,
	[MarshalAs(UnmanagedType.U2)] char type)
	{
		int result;
		int kind = type;
		resbuf* ptr;
		// 69 is 'E' and 72 is 'H'. Any other character leaves the list alone and returns 0.
		if (kind == 69)
		{
			// On an empty list the node becomes the head. Its link is always cleared, so anything
			// chained after the node is cut off.
			if (*(long*)head != 0L)
			{
				ptr = *head;
				while (*(long*)ptr != 0L)
				{
					ptr = *(resbuf**)ptr;
				}
				*(long*)ptr = (long)node;
			}
			else
			{
				*(long*)head = (long)node;
			}
			*(long*)node = 0L;
		}
		else if (kind == 72)
		{
			*(long*)node = *(long*)head;
			*(long*)head = (long)node;
		}
		else
		{
			result = 0;
			return result;
		}
		result = 1;
		return result;
	}

	// Dialog callback, closes the dialog
	internal static unsafe void warnix(ads_callback_packet* cpkt)
	{
		ads_done_dialog(*(long*)cpkt, 0);
	}

	// Convert angle to 0..2PI
	internal static double Winkel_0_2PI(double w)
	{
		while (w > 6.283185307179586)
		{
			w -= 6.283185307179586;
		}
		// Values within 1E-12 of zero are snapped to 0 before the negative wrap, so a tiny
		// negative never becomes an angle just below 2PI. Angles that are exactly 2PI stay 2PI,
		// because the first loop uses >.
		if (Module1.ist_0(w, 1E-12) != 0)
		{
			w = 0.0;
		}
		else
		{
			while (w < 0.0)
			{
				w += 6.283185307179586;
			}
		}
		double result = w;
		return result;
	}

	// Convert radians to degrees
	internal static double PI2Degree(double w)
	{
		// Results are folded into [0, 360]. Exactly 360 stays 360, because the loop uses >.
		double degrees = 360.0 * w / 6.283185307179586;
		while (degrees > 360d) {
			degrees = degrees - 360d;
		}
		while (degrees < 0.0)
		{
			degrees += 360.0;
		}
		double result = degrees;
		return result;
	}

	// Convert degrees to radians
	internal static double Degree2PI(double grad)
	{
		// The input is wrapped into [0, 360] before conversion, so negative degrees give a
		// positive radian value.
		while (grad > 360.0)
		{
			grad -= 360.0;
		}
		while (grad < 0.0)
		{
			grad += 360.0;
		}
		double result = grad * 3.141592653589793 * 2.0 / 360.0;
		return result;
	}

	// Copy file
	internal static unsafe int CopyFile(WMString* SSource, WMString* SDest, int bNotOverWrite)
	{
		int copied;
		int result = CopyFileW(ujz((ju*)SSource), ujz((ju*)SDest), bNotOverWrite);
		
		copied = result;
		return copied;
	}

	// Main window
	internal static unsafe HWND__* GetHauptFenster()
	{
		HWND__* result = adsw_acadMainWnd();
		return result;
	}

	// Drawing window
	internal static unsafe HWND__* GetZeichnungsFenster()
	{
		HWND__* result = adsw_acadDocWnd();
		return result;
	}

	// Deleting destructor for transaction
	internal static unsafe void* udw(aac* self, uint flags)
	{
		udx(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self);
		}
		void* pValue = (void*)self;
		return pValue;
	}

	// Create GUID string without braces
	internal static unsafe int CreateGUIDStringNoBraces(WMString* SGuid)
	{
		int created = CreateGUIDString(SGuid);
		if (created != 0)
		{
			// Both braces are removed only when the GUID string was created.
			ufc(SGuid, '{');
			ufc(SGuid, '}');
		}
		int result = created;
		return result;
	}

	// Readable text angle
	internal static double TextwinkelLesbar(double w)
	{
		// Angles in the second and third quadrants are shifted back by PI, and the fourth by 2PI,
		// so text reads left to right. Example: 3PI/4 gives -PI/4. A negative input fits no branch
		// and gives 0.
		double result = 0.0;
		while (w > 6.283185307179586)
		{
			w -= 6.283185307179586;
		}
		if (w >= 0.0 && w < 1.5707963267948966)
		{
			result = w;
		}
		if (w >= 1.5707963267948966 && w < 3.141592653589793)
		{
			result = w - 3.141592653589793;
		}
		if (w >= 3.141592653589793 && w < 4.71238898038469)
		{
			result = w - 3.141592653589793;
		}
		if (w >= 4.71238898038469 && w < 6.283185307179586)
		{
			result = w - 6.283185307179586;
		}
		return result;
	}

	// Checks whether a point lies on a line
	internal static unsafe int IstPunktAufLinie(double* ptLineStart, double* ptLineEnd,
		double* pt)
	{
		// A point that equals either end of the line counts as on the line. Otherwise the angle
		// from the start to the point must match the line's direction and the angle from the end
		// to the point must match the reverse direction, both through eq_wink with 3. A point
		// beyond either end fails one of the tests.
		int flag = eq_punkt(ptLineStart, pt, 1E-08);
		double angleLine = 0.0;
		double angleEnd;
		double angleStart = 0.0;
		angleEnd = 0.0;
		if (flag == 0)
		{
			flag = eq_punkt(ptLineEnd, pt, 1E-08);
		}
		if (flag == 0)
		{
			angleLine = acutAngle(ptLineStart, ptLineEnd);
			angleStart = acutAngle(ptLineStart, pt);
			angleEnd = acutAngle(ptLineEnd, pt);
			flag = eq_wink(angleLine, angleStart, 3);
			if (flag != 0)
			{
				flag = eq_wink(Winkel_0_2PI(angleLine + 3.141592653589793), angleEnd, 3);
			}
		}
		int result = flag;
		return result;
	}

	// Round a double value
	internal static double Runden(double d, int NachkommaStellen)
	{
		double result;
		double truncated = d;
		double rounded;
		double rest;
		// Runden truncates down to the step, adds the remainder once more and truncates again, so
		// a remainder of at least half a step carries up. Example with 2 places: 1.236 truncates
		// to 1.23, the remainder 0.006 gives 1.242, which truncates to 1.24.
		double step = 1.0;
		// The place count goes through zmm before use and is then capped at 10, so the step can
		// never be finer than 1E-10.
		NachkommaStellen = zmm(NachkommaStellen);
		if (NachkommaStellen > 10)
		{
			NachkommaStellen = 10;
		}
		step = pow(10.0, NachkommaStellen * (-1.0));
		truncated = floor(d / step) * step;
		rest = d - truncated;
		d += rest;
		truncated = floor(d / step) * step;
		rounded = truncated;
		result = rounded;
		return result;
	}

	// Close transaction
	internal static unsafe void udx(aac* self)
	{
		// Only a non-null first member is closed.
		if (*(long*)self != 0L)
		{
			ukb(*(long*)self);
		}
	}

	// Open a database object
	internal static unsafe Acad.ErrorStatus acdbOpenObject(AcDbObject** pObj, AcDbObjectId id, 
		AcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
	{
		Acad.ErrorStatus result;
		Acad.ErrorStatus _status = acdbOpenAcDbObject(pObj, id, mode, openErased);
		result = _status;
		return result;
	}

	// Element address in array
	internal static unsafe void** uea(aac* self, int index)
	{
		// This reads the base pointer stored at the front of self and indexes 8-byte slots from
		// there, with no bounds check.
		void** result = (void**)(*(long*)self + index * 8L);
		return result;
	}

	internal static unsafe int CopyFile(char *lpExistingFileName, 
		char *lpNewFileName, int bFailIfExists)
	{
		int result = CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);
		return result;
	}

	internal static unsafe AcDbHandle* swd(AcDbHandle* self)
	{
		return self;
	}

	internal static unsafe double uef(WMPoint* self)
	{
		double result = *(double*)self;
		return result;
	}

	internal static unsafe WMString* ore(WMString* self, char* cs)
	{
		ujv((em*)self, cs);
		return self;
	}

	internal static unsafe WMString* ore(WMString* self, em* copy)
	{
		ujv((em*)self, (em*)copy);
		return self;
	}

	internal static unsafe WMString* ore(WMString* self,
		[MarshalAs(UnmanagedType.U2)] char c, int n)
	{
		ujv((em*)self, c, n);
		return self;
	}

	internal static unsafe void uej(WMString* self)
	{
		ujy((em*)self);
	}

	internal static unsafe WMString* uek(WMString* self, em* @string)
	{
		ulp((em*)self, (ju*)@string);
		WMString* result = self;
		return result;
	}

	internal static unsafe em* uek(WMString* self, [MarshalAs(UnmanagedType.U2)] char ch)
	{
		ulp((em*)self, ch);
		em* result = (em*)self;
		return result;
	}

	internal static unsafe em* uek(WMString* self, char* lpsz)
	{
		ulp((em*)self, lpsz);
		em* result = (em*)self;
		return result;
	}

	// String to int
	internal static unsafe int uel(WMString* self)
	{
		int result = _wtoi(ujz((ju*)self));
		return result;
	}

	// String to bool
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool uem(WMString* self)
	{
		bool result;

		int value = _wtoi(ujz((ju*)self));
		int flag;
		if (value != 0)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		result = flag != 0;
		return result;
	}

	// String to float
	internal static unsafe float uen(WMString* self)
	{
		float result = (float)_wtof(ujz((ju*)self));
		return result;
	}

	// String to double
	internal static unsafe double ueo(WMString* self)
	{
		double result = _wtof(ujz((ju*)self));
		return result;
	}

	// String to int flag (0 or 1)
	internal static unsafe int uep(WMString* self)
	{
		int result;
		int value = _wtoi(ujz((ju*)self));
		int flag;
		if (value != 0)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		result = flag;
		return result;
	}

	internal static unsafe int uex(WMString* self)
	{
		int result = 0;
		result = uez(self, 0);
		return result;
	}

	internal static unsafe void ufd(WMString* self)
	{
		unn((em*)self);
	}

	internal static unsafe void ufe(WMString* self)
	{
		uuv((em*)self);
	}

	internal static unsafe void uff(WMString* self)
	{
		ufg(self, '\\');
	}

	internal static unsafe int ufo(WMString* self, int change_it, int protest)
	{
		int result = 1;
		result = ufo(self, 0L, change_it, protest);
		return result;
	}

	internal static unsafe int ufq(WMString* self, char* pszValidChars,
	int change_it, int protest)
	{
		int result = 1;
		return result;
	}
}
