/*
 * Supplies the support routines of Module1: gating for database reactor events, thin wrappers over
 * INI, string, message box and icon calls, plane geometry helpers for arcs and angles, management
 * of resbuf lists through holders that own one chain, mappings from type numbers to result codes,
 * and the load and unload sequence of the module. The holder types (CEAWS_rb, WMString,
 * AcadPatMuster, rv) are used through their first pointer-sized field, which each Init routine
 * must set before the matching Assign, Copy or Release routine reads it. Startup and shutdown
 * share the static counter fld and the flags fkx, fkv, fkz, flc and flg. Initialize increments
 * fld, while Cleanup and DomainUnload decrement it and run kps once it reaches zero. A GCHandle
 * created by AllocHandle holds the failure message for the current load phase, so AllocHandle must
 * run before SetHandleTarget or GetHandleTarget and FreeHandle must run last.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// The body is empty, so this notification and ReactorObjectErased below return without acting.
    /// </summary>
    internal static unsafe void ReactorObjectNotify(DbModReactor* reactor, AcDbDatabase* pDB, AcDbObject* dbObj)
    {
    }

    internal static unsafe void ReactorObjectErased(DbModReactor* reactor, AcDbDatabase* pDB, AcDbObject* dbObj, int pErased)
    {
    }

    /// <summary>
    /// Runs a chain of gates where each step runs only while ok is still nonzero. Both pointers and
    /// pG_Data must be present, ivz(pG_Data) must return 0, iwd(pG_Data) must be nonzero, and jad
    /// must be nonzero. Only then does jag receive the event code. The last ok is not returned, so
    /// callers see no outcome.
    /// </summary>
    internal static unsafe void ReactorHandleEvent(DbModReactor* reactor, AcDbDatabase* pDB, int what_event, AcDbObject* dbObj)
    {
        int ok;
        int handled = 0;
        ok = 0;
        int valid;
        if (pDB != null && dbObj != null && pG_Data != null)
        {
            valid = 1;
        }
        else
        {
            valid = 0;
        }
        ok = valid;
        if (ok != 0)
        {
            int idle;
            if (ivz(pG_Data) == 0)
            {
                idle = 1;
            }
            else
            {
                idle = 0;
            }
            ok = idle;
        }
        if (ok != 0)
        {
            ok = iwd(pG_Data);
        }
        if (ok != 0)
        {
            handled = jad(reactor, dbObj);
            ok = handled;
        }
        if (ok != 0)
        {
            ok = jag(reactor, pDB, what_event, dbObj);
        }
    }

    /// <summary>
    /// Returns null when kqw reports true for the name; otherwise the name's character buffer is
    /// handed to jck and its result returned.
    /// </summary>
    internal static unsafe IniFile* GetIniFile(WMString* IniName)
    {
        IniFile* iniFile = null;
        if (!kqw((ATL.ck*)IniName))
        {
            iniFile = jck(krb((ATL.ck*)IniName));
        }
        return iniFile;
    }

    /// <summary>
    /// Each InitMessageIdN stores the id that RegisterWindowMessageW gives for a fixed string
    /// field; the same string yields the same id in every process of the session, and 0 means
    /// registration failed.
    /// </summary>
    internal static unsafe void InitMessageId1()
    {
        doj = RegisterWindowMessageW(dpb);
    }

    internal static unsafe void InitMessageId2()
    {
        doh = RegisterWindowMessageW(dox);
    }

    internal static unsafe void InitMessageId3()
    {
        dol = RegisterWindowMessageW(dov);
    }

    internal static unsafe AcadPatMuster* InitPatMuster(AcadPatMuster* patMuster)
    {
        *(long*)patMuster = 0L;
        // The first field was zeroed just before, so ReleasePatMuster finds null rather than stray
        // memory when jem attaches nothing.
        jem(patMuster);
        return patMuster;
    }

    /// <summary>
    /// Acts only when the first field holds a pattern: hmt runs on it first, then delete frees its
    /// storage.
    /// </summary>
    internal static unsafe void ReleasePatMuster(AcadPatMuster* patMuster)
    {
        bv* pattern = *(bv**)patMuster;
        if (pattern != null)
        {
            hmt(pattern);
            delete((void*)pattern);
        }
    }

    /// <summary>
    /// Returns 1 when pkt lies on the arc around mp from ap to ep, else 0. The point must first lie
    /// within 1E-08 of the radius. Angles from acutAngle are counterclockwise from the x axis, and
    /// the arc is measured counterclockwise from its second end to its first, widened by epsrad at
    /// both ends. Example with richtung 1: mp at the origin, ap at angle 0 and ep at pi/2 swap to a
    /// start of 0 and a sweep of pi/2 + 2*epsrad. A point at pi/4 gives pi/4 + epsrad, which lies
    /// within the sweep, so the result is 1.
    /// </summary>
    internal static unsafe int auf_bog(double* pkt, double* mp, double* ap, double* ep, double radius, int richtung)
    {
        double span;
        double pointAngle;
        double endAngle;
        int onArc = 0;
        double tolerance = 1E-08;
        double distance = acutDistance(mp, pkt);
        if (Math.Abs(radius - distance) > tolerance)
        {
            onArc = 0;
        }
        else
        {
            span = acutAngle(mp, ap);
            endAngle = acutAngle(mp, ep);
            pointAngle = acutAngle(mp, pkt);
            // With richtung 1 the ends swap, so the arc then runs counterclockwise from ap to ep;
            // any other value measures from ep to ap.
            if (richtung == 1)
            {
                double swap = endAngle;
                endAngle = span;
                span = swap;
            }
            span = span + epsrad;
            endAngle = endAngle - epsrad;
            span = span - endAngle;
            // A single addition of 2 pi suffices because both angles come from acutAngle and
            // differ by less than a full turn plus the small epsrad widening.
            if (span < 0)
            {
                span = 6.283185307179586 + span;
            }
            pointAngle = pointAngle - endAngle;
            if (pointAngle < 0)
            {
                pointAngle = 6.283185307179586 + pointAngle;
            }
            // A point exactly at the sweep limit still counts as on the arc, since only a larger
            // value is rejected.
            if (pointAngle > span)
            {
                onArc = 0;
            }
            else
            {
                onArc = 1;
            }
        }
        return onArc;
    }

    /// <summary>
    /// kqz prepares SDir, kqy moves it into the library path object, and the result of kmv on that
    /// path object is returned.
    /// </summary>
    internal static unsafe int SetBibDirectory(CEAWS_WslcBibPfad* bibPfad, ATL.br* SDir)
    {
        kqz((ATL.ck*)SDir);
        kqy(SDir, (ATL.br*)bibPfad);
        int result = kmv((WMString*)bibPfad);
        return result;
    }

    /// <summary>
    /// A positive error code keeps its low 16 bits and gets 458752 and 2147483648 ORed in; zero, or
    /// a value that is already negative as an int, passes unchanged. Example: error 5 becomes
    /// 2147942405, handed to iiu as the int -2147024891.
    /// </summary>
    internal static void ThrowLastWin32Error()
    {
        uint lastError = GetLastError();
        uint dwErrorCode;
        if ((int)lastError <= 0)
        {
            dwErrorCode = lastError;
        }
        else
        {
            dwErrorCode = (lastError & 65535u) | 458752u | 2147483648u;
        }
        iiu((int)dwErrorCode);
    }

    internal static unsafe CEWAS_WslcColor2* InitWslcColor2(CEWAS_WslcColor2* color)
    {
        jon((cWslcColor*)color);
        return color;
    }

    /// <summary>
    /// Both combined tests call IsPzvBlock first and skip the second test when it returns 0.
    /// </summary>
    internal static unsafe int IsPzvLineAndBlock(WMString* SLineThema, IniFile* pIniFile)
    {
        return ((IsPzvBlock(SLineThema, pIniFile) != 0 && IsPzvLine(SLineThema, pIniFile) != 0) ? 1 : 0);
    }

    internal static unsafe int IsPzvHatchBlock(WMString* SLineThema, IniFile* pIniFile)
    {
        return ((IsPzvBlock(SLineThema, pIniFile) != 0 && IsPzvHatch(SLineThema, pIniFile) != 0) ? 1 : 0);
    }

    /// <summary>
    /// Builds a bit set over the theme tests: 1 line, 2 block line, 4 block, 8 hatch, 16 hatch
    /// block, 32 color, 64 line and block, 128 execute app, 256 building. Bits 64 and 16 repeat
    /// earlier tests, so 64 always comes with 1 and 4. For example, a line and block theme gives
    /// 1|4|64 = 69.
    /// </summary>
    internal static unsafe int CheckType2004(WMString* SLineThema, IniFile* pIniFile, long* ent)
    {
        int type;
        type = 0;
        // An XPlan block yields 512 alone; none of the theme tests run for it.
        if (Is_XPlanBlock(ent) != 0)
        {
            type = 512;
        }
        else
        {
            if (IsPzvLine(SLineThema, pIniFile) != 0)
            {
                type = (type | 1);
            }
            if (IsPzvBlockLine(SLineThema, pIniFile) != 0)
            {
                type = (type | 2);
            }
            if (IsPzvBlock(SLineThema, pIniFile) != 0)
            {
                type = (type | 4);
            }
            if (IsPzvHatch(SLineThema, pIniFile) != 0)
            {
                type = (type | 8);
            }
            if (IsPzvHatchBlock(SLineThema, pIniFile) != 0)
            {
                type = (type | 16);
            }
            if (IsPzvColor(SLineThema, pIniFile) != 0)
            {
                type = (type | 32);
            }
            if (IsPzvLineAndBlock(SLineThema, pIniFile) != 0)
            {
                type = (type | 64);
            }
            if (IsPzvExecuteApp(SLineThema, pIniFile) != 0)
            {
                type = (type | 128);
            }
            if (IsPzvBuilding(SLineThema, pIniFile) != 0)
            {
                type = (type | 256);
            }
        }
        return type;
    }

    /// <summary>
    /// Initializes the debug string through kqv and returns the same pointer so the call can be
    /// chained.
    /// </summary>
    internal static unsafe CEAWS_SSDebug* InitSSDebug(CEAWS_SSDebug* debug, char* pszFunctionName)
    {
        kqv((ATL.br*)debug);
        return debug;
    }

    internal static unsafe void ReleaseSSDebug(CEAWS_SSDebug* debug)
    {
        kra((ATL.br*)debug);
    }

    internal static void DoNothing()
    {
    }

    /// <summary>
    /// Narrows the id to 16 bits and passes it as a pointer value, the integer resource form the
    /// Win32 loaders accept in place of a name.
    /// </summary>
    internal static unsafe HICON__* LoadResIcon(cResHdl* resHdl, uint uiIconId, int nIconWidth, int nIconHeight)
    {
        HICON__* result = LoadResIcon(resHdl, (char*)(ulong)(ushort)uiIconId, nIconWidth, nIconHeight);
        return result;
    }

    /// <summary>
    /// Zero or negative sizes load the icon at its default size through LoadIconW; otherwise
    /// LoadImageW loads it at the requested size with no extra flags. The module handle is the
    /// first field of resHdl.
    /// </summary>
    internal static unsafe HICON__* LoadResIcon(cResHdl* resHdl, char* pszIcon, int nIconWidth, int nIconHeight)
    {
        HICON__* result;
        if (nIconWidth <= 0 || nIconHeight <= 0)
        {
            result = LoadIconW(*(long*)resHdl, pszIcon);
        }
        else
        {
            result = (HICON__*)LoadImageW(*(long*)resHdl, pszIcon, 1u, nIconWidth, nIconHeight, 0u);
        }
        return result;
    }

    /// <summary>
    /// Stores the bool returned by jop, given the value jor reads from cColor, into the first byte
    /// of color, then returns color for chaining.
    /// </summary>
    internal static unsafe cWslcColor* AssignWslcColor(cWslcColor* color, cWslcColor* cColor)
    {
        *(bool*)color = jop(color, jor(cColor));
        return color;
    }

    /// <summary>
    /// Returns 1 for every mask.
    /// </summary>
    internal static unsafe int DclMaskCheck(DclMask* mask)
    {
        int ok = 1;
        return ok;
    }

    /// <summary>
    /// Sets the holder's resbuf pointer to null so FreeRb and CopyRb treat it as empty.
    /// </summary>
    internal static unsafe CEAWS_rb* InitRb(CEAWS_rb* holder)
    {
        *(long*)holder = 0L;
        return holder;
    }

    /// <summary>
    /// Starts empty, then when rb is not null passes it to jrc with the holder's own slot as
    /// destination; a null rb leaves the holder empty.
    /// </summary>
    internal static unsafe CEAWS_rb* InitRb(CEAWS_rb* holder, resbuf* rb)
    {
        *(long*)holder = 0L;
        if (rb != null)
        {
            jrc(holder, rb, (resbuf**)holder);
        }
        return holder;
    }

    internal static unsafe void ReleaseRbHolder(CEAWS_rb* holder)
    {
        FreeRb(holder);
    }

    /// <summary>
    /// The identity check is required: without it, FreeRb would release the source chain before
    /// CopyRb read it. After assignment the holder owns its own copy, or null when the source was
    /// empty.
    /// </summary>
    internal static unsafe CEAWS_rb* AssignRb(CEAWS_rb* holder, CEAWS_rb* rb)
    {
        if (rb != holder)
        {
            FreeRb(holder);
            CopyRb(rb, (resbuf**)holder);
        }
        return holder;
    }

    /// <summary>
    /// Releases the chain with acutRelRb and nulls the slot, so repeated calls, and the holder's
    /// release, do nothing once it is empty.
    /// </summary>
    internal static unsafe void FreeRb(CEAWS_rb* holder)
    {
        if (*(resbuf**)holder != null)
        {
            acutRelRb(*(resbuf**)holder);
            *(resbuf**)holder = null;
        }
    }

    /// <summary>
    /// Clears the destination first, so an empty holder or a failed copy leaves null there and
    /// returns 0. Returns 1 only when a non-null chain came back.
    /// </summary>
    internal static unsafe int CopyRb(CEAWS_rb* holder, resbuf** rb)
    {
        *rb = null;
        if (*(resbuf**)holder != null)
        {
            jrc(holder, *(resbuf**)holder, rb);
        }
        int copied;
        if (*rb != null)
        {
            copied = 1;
        }
        else
        {
            copied = 0;
        }
        return copied;
    }

    /// <summary>
    /// Maps a type number in two stages: first to one of 5001, 5003, 5005, 5009 or 5010 by range,
    /// then to 40, 70, 1, 10 or 90. Example: 50 falls below 60, gives 5001, and ends as 40 with
    /// result 1. Numbers 320 to 369 give 5006, which the second stage rejects, so the result is 0
    /// and 5006 stays in nResType.
    /// </summary>
    internal static unsafe int GetResType(CEAWS_DwgIni* dwgIni, int nType, int* nResType)
    {
        int ok = 1;
        // A negative number fails at once and writes 5006; the second stage is skipped.
        if (nType < 0)
        {
            ok = 0;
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
            // From 999 up, only the five listed codes pass through unchanged; any other number,
            // 999 included, fails with itself left in nResType.
            switch (nType)
            {
                case 5001:
                case 5003:
                case 5005:
                case 5009:
                case 5010:
                    break;
                default:
                    ok = 0;
                    break;
            }
        }

        if (ok != 0)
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
                    ok = 0;
                    break;
            }
        }
        return ok;
    }

    /// <summary>
    /// Frees the node through delete; the node is not handed to the allocator.
    /// </summary>
    internal static unsafe void DeallocateNode(std.rm* allocator, std.rh._Node* node, ulong count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// The value is set only when setting the key succeeded; the result is 0 from whichever step
    /// failed.
    /// </summary>
    internal static unsafe int SetIniEntry(IniEntry* entry, char* pszKey, char* pszValue)
    {
        int ok;
        ok = jtr(entry, pszKey);
        if (ok != 0)
        {
            ok = jts(entry, pszValue);
        }
        return ok;
    }

    internal static unsafe char* GetIniEntryText(IniEntry* entry)
    {
        char* result = krb((ATL.ck*)entry);
        return result;
    }

    /// <summary>
    /// Passes the existing character buffer of SValue to jux.
    /// </summary>
    internal static unsafe int IniFileValue(IniFile* iniFile, char* pszSection, char* pszKey, WMString* SValue)
    {
        int result;
        char* pszValueRes = krb((ATL.ck*)SValue);
        result = jux(iniFile, pszSection, pszKey, pszValueRes);
        return result;
    }

    /// <summary>
    /// The test is strict: a value whose magnitude equals eps is not zero. IsZeroBig does the same
    /// with epsbig, and ist_0 with a tolerance the caller supplies.
    /// </summary>
    internal static int IsZero(double x)
    {
        int zero;
        if (Math.Abs(x) < eps)
        {
            zero = 1;
        }
        else
        {
            zero = 0;
        }
        return zero;
    }

    internal static int IsZeroBig(double x)
    {
        int zero;
        if (Math.Abs(x) < epsbig)
        {
            zero = 1;
        }
        else
        {
            zero = 0;
        }
        return zero;
    }

    /// <summary>
    /// Returns the angle opposite side a from the half-angle formula cos(A/2) = sqrt(s(s-a)/(bc))
    /// with s half the perimeter. Example: a 5, b 3, c 4 gives s 6 and 6*1/12 = 0.5, sqrt 0.7071,
    /// acos pi/4, so pi/2. A zero b or c returns 0.
    /// </summary>
    internal static double TriangleAngle(double a, double b, double c)
    {
        double halfPerimeter = (a + b + c)*0.5;
        double result;
        double product = b*c;
        if (product == 0)
        {
            result = 0;
        }
        else
        {
            halfPerimeter = halfPerimeter*(halfPerimeter - a)/(b*c);
            // Taking the absolute value inside avoids NaN from a slightly negative quotient, and
            // the clamp to 1 keeps Acos defined when rounding or sides that form no triangle push
            // the value above 1.
            halfPerimeter = Math.Sqrt(Math.Abs(halfPerimeter));
            halfPerimeter = Math.Abs(halfPerimeter);
            if (halfPerimeter > 1)
            {
                halfPerimeter = 1;
            }
            double angle = 2*Math.Acos(halfPerimeter);
            result = angle;
        }
        return result;
    }

    internal static int ist_0(double b, double e)
    {
        int zero;
        if (Math.Abs(b) < e)
        {
            zero = 1;
        }
        else
        {
            zero = 0;
        }
        return zero;
    }

    /// <summary>
    /// Forwards to the overload that takes the string as an ATL.br pointer.
    /// </summary>
    internal static unsafe int GetType(long* ent, WMString* SType, int dxfNr)
    {
        int result = GetType(ent, (ATL.br*)SType, dxfNr);
        return result;
    }

    /// <summary>
    /// Returns the stream unchanged and writes nothing to it; LineRowPrint below does the same.
    /// </summary>
    internal static unsafe std.gd* LDefPrint(LDef* ldef, std.gd* os)
    {
        std.gd* result = os;
        return result;
    }

    /// <summary>
    /// Uses a fixed tolerance of 0.0001; the ldef is not read.
    /// </summary>
    internal static unsafe int LDefIsZero(LDef* ldef, double rzahl)
    {
        int zero;
        if (Math.Abs(rzahl) < 0.0001)
        {
            zero = 1;
        }
        else
        {
            zero = 0;
        }
        return zero;
    }

    /// <summary>
    /// Returns 1 for every symbol and string.
    /// </summary>
    internal static unsafe int SymbolLdefCheck(SymbolLdef* symbol, WMString* STemp)
    {
        int ok = 1;
        return ok;
    }

    /// <summary>
    /// Looks the line up by the name's character buffer through kas and returns its pointer.
    /// </summary>
    internal static unsafe Line* FindLine(LFile* lfile, WMString* SName)
    {
        Line* result = kas(lfile, krb((ATL.ck*)SName));
        return result;
    }

    internal static unsafe std.gd* LineRowPrint(LineRow* row, std.gd* os)
    {
        std.gd* result = os;
        return result;
    }

    /// <summary>
    /// Returns 0 without writing any output; LineRowGetStyle does the same.
    /// </summary>
    internal static unsafe int LineRowGetShape(LineRow* row, WMString* SShapeFile, WMString* SShape, int* j)
    {
        int found = 0;
        return found;
    }

    internal static unsafe int LineRowGetStyle(LineRow* row, WMString* SStyle, int* j)
    {
        int found = 0;
        return found;
    }

    /// <summary>
    /// Turns the flag from MachLayer into a status code: nonzero gives 5100, zero gives 5000.
    /// </summary>
    internal static unsafe int mach_layer(char* layer_name)
    {
        int result;
        int made = MachLayer(layer_name);
        if (made != 0)
        {
            result = 5100;
        }
        else
        {
            result = 5000;
        }
        return result;
    }

    /// <summary>
    /// MessageBoxW takes text before caption, so sMsg becomes the body and sTitle the caption; the
    /// result is the button id from MessageBoxW.
    /// </summary>
    internal static unsafe int TitleBox(ATL.br* sTitle, ATL.br* sMsg, uint uiType, HWND__* hWnd)
    {
        int result;
        char* pszCaption = krb((ATL.ck*)sTitle);
        char* pszText = krb((ATL.ck*)sMsg);
        result = MessageBoxW(hWnd, pszText, pszCaption, uiType);
        return result;
    }

    /// <summary>
    /// Passes the message to QuestionBox with style 33 and returns its result.
    /// </summary>
    internal static unsafe int OkCancelBox(ATL.br* sMsg, HWND__* hWnd)
    {
        int result;
        result = QuestionBox(sMsg, 33u, hWnd);
        return result;
    }

    /// <summary>
    /// Returns the counterclockwise opening angle around mp from ap to ep, in the range (0, 2 pi].
    /// Example: ap at pi/2 and ep at 0 give 0 + 2 pi - pi/2 = 3 pi/2. When ket reports nonzero for
    /// the two end points with exm, the result is 0 instead. End angles that are equal but pass
    /// that check give 2 pi.
    /// </summary>
    internal static unsafe double oefwin(double* ap, double* mp, double* ep)
    {
        double endAngle;
        double startAngle;
        double opening;
        double result;
        if (ket(ap, ep, exm) != 0)
        {
            result = 0;
        }
        else
        {
            startAngle = acutAngle(mp, ap);
            endAngle = acutAngle(mp, ep);
            if (endAngle > startAngle)
            {
                opening = endAngle - startAngle;
            }
            else
            {
                opening = endAngle + (6.283185307179586 - startAngle);
            }
            result = opening;
        }
        return result;
    }

    /// <summary>
    /// The first int of VVec is taken as the element count. The search returns -1 for an empty set,
    /// and on equal distances it keeps the earliest index, since only a strictly smaller distance
    /// replaces the best. The -1 start for minDistance marks that nothing has been measured yet.
    /// </summary>
    internal static unsafe int NearestVertexIndex(hj* VVec, double* pt)
    {
        int nearest = -1;
        double minDistance = -1;
        for (int i = 0; i < *(int*)VVec; i++)
        {
            double distance = koi(hmz(VVec, i), pt);
            if (minDistance < 0 || distance < minDistance)
            {
                minDistance = distance;
                nearest = i;
            }
        }
        return nearest;
    }

    /// <summary>
    /// Returns 1 only when poly_data reports 5100; all outputs are whatever poly_data wrote.
    /// </summary>
    internal static unsafe int PolyData(long* vertex1, double* radius, double* mpt, double* spt, double* ept, double* bulge, int* richtung, [MarshalAs(UnmanagedType.U1)] bool bSkipControlPoints)
    {
        int ok;
        if (poly_data(vertex1, radius, mpt, spt, ept, bulge, richtung, bSkipControlPoints) == 5100)
        {
            ok = 1;
        }
        else
        {
            ok = 0;
        }
        return ok;
    }

    /// <summary>
    /// With ri -1 the ends are swapped, so the angle is measured counterclockwise from bept to
    /// bspt; any other ri measures from bspt to bept.
    /// </summary>
    internal static unsafe double innenwinkel(double* bspt, double* bmpt, double* bept, int ri)
    {
        double result;
        if (ri == -1)
        {
            result = oefwin(bept, bmpt, bspt);
        }
        else
        {
            result = oefwin(bspt, bmpt, bept);
        }
        return result;
    }

    /// <summary>
    /// Maps a DXF group code to a result type code, with 5000 for codes not covered. Codes 1000 to
    /// 1071 use the table below. Codes 1072 to 4999 are reduced modulo 1000 and then go through the
    /// ranges. Example: 2010 becomes 10, which gives 5002 when etype is 7 and 5009 otherwise.
    /// </summary>
    internal static int adt_dxf2rbtype(int dxfcode, int etype)
    {
        int type = 5000;
        int result;
        // Only offsets 0-5, 10-13, 40-42, 70 and 71 are mapped; code 1004 maps to itself.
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
                default:
                    result = 5000;
                    break;
            }
        }
        else
        {
            // 1071 itself never reaches here, so the reduction applies from 1072; codes of 5000
            // and above keep their value and fall through to 5000.
            if (dxfcode >= 1071 && dxfcode < 5000)
            {
                dxfcode = dxfcode%1000;
            }
            if (dxfcode <= 49)
            {
                if (dxfcode >= 20)
                {
                    type = 5001;
                }
                else if (dxfcode >= 10)
                {
                    // Codes 10 to 19 count as 5002 for etype 7, and for etype 3 only up to 15; all
                    // other cases give 5009.
                    if (etype == 7)
                    {
                        type = 5002;
                    }
                    else if (etype == 3 && dxfcode <= 15)
                    {
                        type = 5002;
                    }
                    else
                    {
                        type = 5009;
                    }
                }
                else if (dxfcode >= 0)
                {
                    type = 5005;
                }
                else if (dxfcode >= -2)
                {
                    type = 5006;
                }
                else if (dxfcode == -3)
                {
                    type = 5003;
                }
            }
            else if (dxfcode <= 59)
            {
                type = 5004;
            }
            else if (dxfcode <= 79)
            {
                type = 5003;
            }
            else if (dxfcode >= 210)
            {
                // Codes 210 to 239 give 5009 and 999 gives 5005; 80 to 209 and the rest of 240 to
                // 998 stay 5000.
                if (dxfcode <= 239)
                {
                    type = 5009;
                }
                else if (dxfcode == 999)
                {
                    type = 5005;
                }
            }
            result = type;
        }
        return result;
    }

    /// <summary>
    /// Clears the first field of the new node, its link to a next node, so the node stands alone; a
    /// failed allocation returns null.
    /// </summary>
    internal static unsafe resbuf* NewRb(int rbtype)
    {
        resbuf* rb = acutNewRb(rbtype);
        resbuf* result;
        if (rb == null)
        {
            result = null;
        }
        else
        {
            *(long*)rb = 0L;
            result = rb;
        }
        return result;
    }

    /// <summary>
    /// Type 69 appends the node at the tail by walking the links from head, and type 72 pushes it
    /// in front of head. Any other type returns 0 and leaves the list unchanged. Appending clears
    /// the node's own link, so any chain that hung from it is dropped from the list.
    /// </summary>
    internal static unsafe int AppendRb(resbuf* node, resbuf** head, [MarshalAs(UnmanagedType.U2)] char type)
    {
        int position = type;
        switch (position)
        {
            case 69:
            {
                if (*head != null)
                {
                    resbuf* last = *head;
                    while (*(resbuf**)last != null)
                    {
                        last = *(resbuf**)last;
                    }
                    *(resbuf**)last = node;
                }
                else
                {
                    *head = node;
                }
                *(resbuf**)node = null;
                break;
            }

            case 72:
            {
                *(resbuf**)node = *head;
                *head = node;
                break;
            }

            default:
            {
                return 0;
            }
        }
        return 1;
    }

    /// <summary>
    /// Forwards to kzy with the window and returns its result.
    /// </summary>
    internal static unsafe int ShowMessageBox(CWnd* wnd, char* lpszText, char* lpszCaption, uint nType)
    {
        int result = kzy(wnd, lpszText, lpszCaption, nType);
        return result;
    }

    internal static unsafe void InitMessageId4()
    {
        ffa = RegisterWindowMessageW(fhp);
    }

    internal static unsafe void InitMessageId5()
    {
        fer = RegisterWindowMessageW(fge);
    }

    internal static unsafe void InitMessageId6()
    {
        ffh = RegisterWindowMessageW(fga);
    }

    /// <summary>
    /// Returns the pointer held in the first field of str; no characters are copied, so the buffer
    /// belongs to str.
    /// </summary>
    internal static unsafe char* GetStringBuffer(ATL.bx* str)
    {
        char* result = *(char**)str;
        return result;
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign, which holds only when nAlign is a power of two.
    /// Example: n 13 and nAlign 8 give (13+7) &amp; ~7 = 16. Values within nAlign-1 of
    /// uint.MaxValue wrap around, since the default context is unchecked.
    /// </summary>
    internal static uint AlignUp(uint n, uint nAlign)
    {
        uint result = (n + (nAlign - 1)) & ~(nAlign - 1);
        return result;
    }

    /// <summary>
    /// The initial 1 is overwritten; the result is exactly what kly returns.
    /// </summary>
    internal static unsafe int CheckThemaBlock(WMString* SThema, IniFile* pIniFile, long* entGrenze, long* entBlock)
    {
        int ok = 1;
        ok = kly(SThema, pIniFile, entGrenze, entBlock);
        return ok;
    }

    /// <summary>
    /// Converts radians to degrees and folds the result into [0, 360]. Example: pi gives 180, and
    /// -pi/2 gives -90, then 270. Exactly 360 stays 360 because only values above it are reduced.
    /// The loops step by whole turns, so very large inputs take many iterations.
    /// </summary>
    internal static double PI2Degree(double w)
    {
        double degree = 360 * w/6.283185307179586;
        while (degree > 360)
        {
            degree = degree - 360;
        }
        while (degree < 0)
        {
            degree = degree + 360;
        }
        double result = degree;
        return result;
    }

    /// <summary>
    /// Folds degrees into [0, 360] first, then converts. Example: 450 becomes 90, which gives pi/2.
    /// </summary>
    internal static double Degree2PI(double grad)
    {
        while (grad > 360)
        {
            grad = grad - 360;
        }
        while (grad < 0)
        {
            grad = grad + 360;
        }
        double result;
        double radian = ((grad*3.1415926535897931)*2)/360;
        result = radian;
        return result;
    }

    /// <summary>
    /// CopyFileW fails when bNotOverWrite is nonzero and the destination exists; the result is
    /// nonzero on success.
    /// </summary>
    internal static unsafe int CopyFile(WMString* SSource, WMString* SDest, int bNotOverWrite)
    {
        int result;
        char* pszDest = krb((ATL.ck*)SDest);
        result = CopyFileW(krb((ATL.ck*)SSource), pszDest, bNotOverWrite);
        return result;
    }

    /// <summary>
    /// Both InitWMString overloads construct the string through kqv, from a character pointer or
    /// from another string, and must run before any Assign or Release on it.
    /// </summary>
    internal static unsafe WMString* InitWMString(WMString* str, char* cs)
    {
        kqv((ATL.br*)str, cs);
        return str;
    }

    internal static unsafe WMString* InitWMString(WMString* str, ATL.br* copy)
    {
        kqv((ATL.br*)str, copy);
        return str;
    }

    internal static unsafe void ReleaseWMString(WMString* str)
    {
        kra((ATL.br*)str);
    }

    /// <summary>
    /// Each AssignWMString overload replaces the contents through krq; the string must already have
    /// been initialized.
    /// </summary>
    internal static unsafe WMString* AssignWMString(WMString* str, ATL.br* @string)
    {
        krq((ATL.br*)str, (ATL.ck*)@string);
        return str;
    }

    internal static unsafe ATL.br* AssignWMString(WMString* str, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        krq((ATL.br*)str, ch);
        return (ATL.br*)str;
    }

    internal static unsafe ATL.br* AssignWMString(WMString* str, char* lpsz)
    {
        krq((ATL.br*)str, lpsz);
        return (ATL.br*)str;
    }

    /// <summary>
    /// _wtoi returns 0 for text that does not start with a number, so "abc" and "0" give the same
    /// result.
    /// </summary>
    internal static unsafe int ToInt(WMString* str)
    {
        int result = _wtoi(krb((ATL.ck*)str));
        return result;
    }

    /// <summary>
    /// Parses as double through _wtof and then narrows to float, losing precision beyond float
    /// range.
    /// </summary>
    internal static unsafe float ToFloat(WMString* str)
    {
        float result = (float)_wtof(krb((ATL.ck*)str));
        return result;
    }

    internal static unsafe double ToDouble(WMString* str)
    {
        double result = _wtof(krb((ATL.ck*)str));
        return result;
    }

    /// <summary>
    /// Any text whose leading integer is nonzero gives 1. Example: "2" gives 1, while "abc" and
    /// "0.5" give 0 because only the integer part is read.
    /// </summary>
    internal static unsafe int ToBool(WMString* str)
    {
        int result;
        int value = _wtoi(krb((ATL.ck*)str));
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

    /// <summary>
    /// Passes 0 as the start position to kmw and returns its result.
    /// </summary>
    internal static unsafe int EvaluateFromStart(WMString* str)
    {
        int result = 0;
        result = kmw(str, 0);
        return result;
    }

    internal static unsafe void ClearWMString(WMString* str)
    {
        krv((ATL.br*)str);
    }

    internal static unsafe void ApplyBackslash(WMString* str)
    {
        knb(str, '\\');
    }

    /// <summary>
    /// Passes null as the second argument of kni along with the two flags; the initial 1 is
    /// overwritten by the result.
    /// </summary>
    internal static unsafe int CheckName(WMString* str, int change_it, int protest)
    {
        int ok = 1;
        ok = kni(str, null, change_it, protest);
        return ok;
    }

    /// <summary>
    /// Both overloads call kww with 0 as the final argument; this one first takes the pattern's
    /// character buffer.
    /// </summary>
    internal static unsafe int MatchPattern(WMString* str, ATL.br* pattern)
    {
        int result = kww((ATL.br*)str, krb((ATL.ck*)pattern), 0);
        return result;
    }

    internal static unsafe int MatchPattern(WMString* str, char* cs)
    {
        int result = kww((ATL.br*)str, cs, 0);
        return result;
    }

    internal static unsafe void ReleasePoint(WMPoint* point)
    {
    }

    /// <summary>
    /// Same counterclockwise opening angle as oefwin, but the check for degenerate end points is
    /// koe on this vertex; the vertex is not read otherwise.
    /// </summary>
    internal static unsafe double VertexOpenAngle(WMVertex* vertex, double* ap, double* mp, double* ep)
    {
        double endAngle;
        double startAngle;
        double opening;
        double result;
        if (koe(vertex, ap, ep) != 0)
        {
            result = 0;
        }
        else
        {
            startAngle = acutAngle(mp, ap);
            endAngle = acutAngle(mp, ep);
            if (endAngle > startAngle)
            {
                opening = endAngle - startAngle;
            }
            else
            {
                opening = endAngle + (6.283185307179586 - startAngle);
            }
            result = opening;
        }
        return result;
    }

    /// <summary>
    /// Compares against the fkb tolerance; the vertex is not read.
    /// </summary>
    internal static unsafe int VertexIsZero(WMVertex* vertex, double b)
    {
        int zero;
        if (Math.Abs(b) < fkb)
        {
            zero = 1;
        }
        else
        {
            zero = 0;
        }
        return zero;
    }

    /// <summary>
    /// Returns the first int stored in the dialog object.
    /// </summary>
    internal static unsafe int ZoomDialogGetValue(CEAWS_ZoomDialog* dialog)
    {
        int result = *(int*)dialog;
        return result;
    }

    /// <summary>
    /// A dllmain reason of uint.MaxValue means the code is not running inside DllMain, and that
    /// case is safe. A set vcclrit reason is also treated as safe. Otherwise the result is false
    /// only while the dllmain reason is 0 or 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLoaderContextSafe()
    {
        int inDllMain;
        if (__native_dllmain_reason == uint.MaxValue)
        {
            inDllMain = 0;
        }
        else
        {
            inDllMain = 1;
        }
        if (inDllMain == 0)
        {
            return true;
        }
        int inVcclrit;
        if (__native_vcclrit_reason == uint.MaxValue)
        {
            inVcclrit = 0;
        }
        else
        {
            inVcclrit = 1;
        }
        if (inVcclrit != 0)
        {
            return true;
        }
        int safe;
        if (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u)
        {
            safe = 1;
        }
        else
        {
            safe = 0;
        }
        return safe != 0;
    }

    /// <summary>
    /// Keeps a boxed int alive and returns 0; nothing from the cookie is read.
    /// </summary>
    internal static unsafe int KeepAliveCallback(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// The &amp;&amp; operators bind before ||, so the test is (koy() and fkz clear) or (koz() and
    /// flc clear and startup state uninitialized).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldInitialize()
    {
        int needed;
        if (koy() && !fkz || koz() && !flc && __native_startup_state == __enative_startup_state.__uninitialized)
        {
            needed = 1;
        }
        else
        {
            needed = 0;
        }
        return needed != 0;
    }

    /// <summary>
    /// ResetFlag2 clears fkv, which re-enables the one-shot body of DomainUnload.
    /// </summary>
    internal static void ResetFlag1()
    {
        fkx = 0;
    }

    internal static void ResetFlag2()
    {
        fkv = 0;
    }

    internal static void ResetFlag3()
    {
        fkm = false;
    }

    /// <summary>
    /// Each ResetProgress call returns one progress field to Uninitialized.
    /// </summary>
    internal static void ResetProgress1()
    {
        fkk = g.Progress.State.Uninitialized;
    }

    internal static void ResetProgress2()
    {
        fks = g.Progress.State.Uninitialized;
    }

    internal static void ResetProgress3()
    {
        fla = g.Progress.State.Uninitialized;
    }

    internal static void ResetProgress4()
    {
        fkp = g.Progress.State.Uninitialized;
    }

    /// <summary>
    /// The handle text is set before kpb runs, so a failure there is reported with this phase's
    /// message.
    /// </summary>
    internal static unsafe void InitializeDefaultDomain(g.LanguageSupport* support)
    {
        SetHandleTarget((rv*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        kpb();
    }

    /// <summary>
    /// Sets the phase message, then hands a DomainUnload handler to laq.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(g.LanguageSupport* support)
    {
        SetHandleTarget((rv*)support, "The C++ module failed to load during registration for the unload events.\n");
        laq(new EventHandler(DomainUnload));
    }

    internal static void CallAppExit()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback and clears fkz and flc, which lets ShouldInitialize report true
    /// again. Only when flg is set does it also call _cexit, return the startup state to
    /// uninitialized and clear flg.
    /// </summary>
    internal static unsafe int NativeExitCallback(void* cookie)
    {
        _exit_callback();
        fkz = false;
        if (flg)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            flg = false;
        }
        flc = false;
        return 0;
    }

    /// <summary>
    /// Runs only when fkx is set, and the exchange of fkv to 1 lets just the first caller through.
    /// It decrements fld and runs the app exit callback. kps runs only when this decrement brought
    /// the count to zero.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (fkx != 0 && Interlocked.Exchange(ref fkv, 1) == 0)
        {
            bool lastReference = Interlocked.Decrement(ref fld) == 0;
            _app_exit_callback();
            if (lastReference)
            {
                kps();
            }
        }
    }

    /// <summary>
    /// Undoes the reference taken by Initialize. Any exception from the exit callback or kps is
    /// passed to lap together with the exception that caused the cleanup.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Cleanup(g.LanguageSupport* support, Exception innerException)
    {
        try
        {
            bool lastReference = Interlocked.Decrement(ref fld) == 0;
            CallAppExit();
            if (lastReference)
            {
                kps();
            }
        }
        catch (Exception ex)
        {
            lap(innerException, ex);
        }
        catch
        {
            lap(innerException, null);
        }
    }

    /// <summary>
    /// Takes one reference on fld, then runs kpp. On failure, Cleanup runs only if the reference
    /// was taken, and lan receives the message of the current phase and the exception. The message
    /// is stored first so that even a failure before kpp reports it.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void Initialize(g.LanguageSupport* support)
    {
        bool incremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((rv*)support, "The C++ module failed to load.\n");
            // The increment sits in a finally block so that it and the incremented flag cannot be
            // separated by an asynchronous exception; the catch then knows exactly whether a
            // reference must be returned.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref fld);
                incremented = true;
            }
            kpp(support);
        }
        catch (Exception ex)
        {
            if (incremented)
            {
                Cleanup(support, ex);
            }
            lan(GetHandleTarget((rv*)support), ex);
        }
        catch
        {
            if (incremented)
            {
                Cleanup(support, null);
            }
            lan(GetHandleTarget((rv*)support), (Exception)null);
        }
    }

    /// <summary>
    /// Allocates the GCHandle that Initialize and the other phases use to hold their failure
    /// message.
    /// </summary>
    internal static unsafe g.LanguageSupport* LanguageSupportInit(g.LanguageSupport* support)
    {
        AllocHandle((rv*)support);
        return support;
    }

    internal static unsafe void LanguageSupportRelease(g.LanguageSupport* support)
    {
        FreeHandle((rv*)support);
    }

    /// <summary>
    /// Allocates a normal handle with no target and stores its pointer in the first field of
    /// holder.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe rv* AllocHandle(rv* holder)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(void**)holder = value.ToPointer();
        return holder;
    }

    /// <summary>
    /// Frees the handle and nulls the field; the handle must not be used afterwards.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(rv* holder)
    {
        IntPtr value = new IntPtr(*(void**)holder);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(void**)holder = null;
    }

    /// <summary>
    /// Replaces the string the handle points to and returns the holder for chaining.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe rv* SetHandleTarget(rv* holder, string t)
    {
        IntPtr value = new IntPtr(*(void**)holder);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = t;
        return holder;
    }

    /// <summary>
    /// Reads back the string last set by SetHandleTarget, or null if none was set.
    /// </summary>
    internal static unsafe string GetHandleTarget(rv* holder)
    {
        IntPtr value = new IntPtr(*(void**)holder);
        GCHandle gCHandle = (GCHandle)value;
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Returns the handle stored in flr as a boxed GCHandle, or null when flr is null.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle()
    {
        if (flr != null)
        {
            IntPtr value = new IntPtr(flr);
            return (ValueType)GCHandle.FromIntPtr(value);
        }
        return null;
    }

    /// <summary>
    /// True when kqf returns an object.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLock()
    {
        int present;
        if (kqf() == null)
        {
            present = 0;
        }
        else
        {
            present = 1;
        }
        return present != 0;
    }

    /// <summary>
    /// When no lock object exists yet, a new object is handed to kqe and the counter flq restarts
    /// at 0. flq is then incremented, so the first call leaves it at 1.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void AddLockRef()
    {
        if (!HasLock())
        {
            object value = new object();
            flr = null;
            kqe(value);
            flq = 0;
        }
        flq++;
    }

    /// <summary>
    /// Enters the monitor of the object from kqf and returns true; without a lock object it returns
    /// false and nothing was entered.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterLock()
    {
        bool entered = false;
        if (HasLock())
        {
            Monitor.Enter(kqf());
            entered = true;
        }
        return entered;
    }
}
