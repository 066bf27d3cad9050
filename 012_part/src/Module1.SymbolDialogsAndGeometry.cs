/*
 * Static helpers that connect managed code, MFC dialogs and the AutoCAD ObjectARX C API. Most
 * methods are thin forwards. Container deallocate hooks hand their nodes to delete, dialog hooks
 * return a message map or runtime class, and button handlers run a shared step before passing a
 * fixed ID to kss or closing the dialog. Managed dialog objects are reached through GCHandle
 * values kept in the first 64-bit word of native structs; gmy and gvv read them, and gsp, gst, gvl
 * and gvp free them. Geometry helpers turn bulges, angles and widths into points and radii, and
 * entity helpers chain ObjectARX calls that continue while a step returns 5100. Shared globals
 * such as pG_Data, pDct, pDcx and the fourteen string pointers cdp through cec are read or cleared
 * by several methods.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC;
using SYBETO.WizardDialogLib;
using SYBETO.UI;
using SYBETO.UI.Pzv;
using SYBETO.UI.Pzv.Wizards;
using Acad;
using Microsoft.VisualC.MFC;
using SYBETO;

internal partial class Module1
{
    internal static unsafe WMString* fzx(WMString* a, WMString* b)
    {
        // Both WMString pointers are reinterpreted as ATL.br pointers for kqy, and the left
        // operand a is returned unchanged so calls can be chained.
        kqy(*(ATL.br**)&a, *(ATL.br**)&b);
        WMString* c = a;
        return c;
    }

    internal static unsafe void fzz()
    {
        // Registers gaa with _atexit_m, so gaa runs once at process exit rather than at this call.
        _atexit_m((delegate* <void>)(&gaa));
    }

    [SpecialName]
    internal static unsafe WMString* gaf(WMString* a, WMString* b)
    {
        // Same pattern as fzx but with kqv: both operands are reinterpreted as ATL.br pointers and
        // a is returned so the result can be chained.
        kqv(*(ATL.br**)&a, *(ATL.br**)&b);
        return a;
    }

    internal static unsafe void gbk(std.cz* a, std.cp._Node* _Ptr, ulong __unnamed001)
    {
        // Deallocate hook for a node container: the element count is ignored and the node goes
        // straight to delete, so it must have come from the matching allocate helper.
        delete((void*)_Ptr);
    }

    internal static unsafe void gbo(std.da* a, std.cj._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.cj._Node* gbp(std.da* a, ulong _Count)
    {
        // Allocate hook: forwards the requested node count to gey with a second argument of 0; the
        // container object a is not used.
        std.cj._Node* b = gey(_Count, 0L);
        return b;
    }

    internal static unsafe std._Aux_cont* gbv(std.cu* a, ulong _Count)
    {
        std._Aux_cont* b = gez(_Count, 0L);
        return b;
    }

    internal static unsafe void gby(std.df* a, std.cr._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void gdm(std.dn* a, WMString* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void gds(std.ea* a, std.du._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void gdv(std.eb* a, std.dv._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Two-pointer delete overload with an empty body, so calling it frees nothing.
    /// </summary>
    internal static unsafe void delete(void* a, void* b)
    {
    }

    internal static unsafe void gfu(std._Container_base_aux* a)
    {
    }

    internal static unsafe void gfx(Appid* a)
    {
        // Passes the Appid pointer, reinterpreted as a WMString pointer, to kmm.
        kmm(*(WMString**)&a);
    }

    internal static unsafe int BlockLine(IniFile* pIniFile, WMString* SLineThema, hj* pVVec, WMString* SScale, double dScale)
    {
        int a;
        // Forwards to ggl with the vector moved after the scale arguments and a trailing 1, and
        // returns ggl's result unchanged.
        int b = ggl(pIniFile, SLineThema, SScale, dScale, pVVec, 1);
        a = b;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool gkf(ATL.br* str1, char* psz2)
    {
        int b;
        // Returns true only when kqs reports 0 for the two strings; any other value gives false.
        if (kqs(str1, psz2) == 0)
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        bool a = b != 0;
        return a;
    }

    internal static unsafe void gkg(void* p)
    {
        delete(p);
    }

    internal static unsafe CRuntimeClass* gkl()
    {
        CRuntimeClass* a = krp();
        return a;
    }

    internal static unsafe void gkq(BuildingUi* a, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* gkr(BuildingUi* a)
    {
        AFX_MSGMAP* b = gks();
        return b;
    }

    internal static unsafe int glb(CDialog* a, uint nIDTemplate, CWnd* pParentWnd)
    {
        // The template ID is narrowed to 16 bits and then widened for the glb overload that takes
        // a 64-bit template value, so 0x10005 arrives as 5.
        int b = glb(a, (ulong)(uint)(ushort)nIDTemplate, pParentWnd);
        return b;
    }

    internal static unsafe void gle(CObject* a, CDumpContext* dc)
    {
    }

    internal static unsafe void glf(CObject* a)
    {
    }

    internal static unsafe void glg(CObject* a, CArchive* ar)
    {
    }

    internal static unsafe void glh(CWnd* a, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Document reactor handlers share the global objects pDct and pDcx rather than using their own
    /// reactor argument a.
    /// </summary>
    internal static unsafe void gmj(CDocReactor* a, AcApDocument* pDoc)
    {
        gme(pDct, pDoc);
    }

    internal static unsafe void gmk(CDocReactor* a, AcApDocument* pDoc)
    {
        gme(pDct, pDoc);
        glx(pDcx);
    }

    /// <summary>
    /// Order matters: pDcx gets glz and then gma before gmf receives the document through pDct.
    /// </summary>
    internal static unsafe void gml(CDocReactor* a, AcApDocument* pDoc)
    {
        glz(pDcx);
        gma(pDcx);
        gmf(pDct, pDoc);
    }

    internal static unsafe void gmm(CDocReactor* a, AcApDocument* pDoc)
    {
        // glx runs only when pDcx exists; gme on pDct runs either way.
        if (pDcx != null)
        {
            glx(pDcx);
        }
        gme(pDct, pDoc);
    }

    internal static unsafe void gmo(CDocReactor* a, char* szDocName)
    {
        gmh(pDct, szDocName);
    }

    internal static unsafe void gmp(CEdiReactor* a, AcDbDatabase* __unnamed000, char* pIntendedName)
    {
        // Both calls are skipped when pDcx is null; the database and name arguments are not used.
        if (pDcx != null)
        {
            glx(pDcx);
            glz(pDcx);
        }
    }

    internal static unsafe void gmq(CEdiReactor* a, AcDbDatabase* pDwg)
    {
    }

    unsafe internal static DlgMain gmy(ik* a)
    {
        DlgMain b;
        // The first 64-bit word of the native struct holds a GCHandle value. Its Target is cast to
        // DlgMain, and the cast throws if the handle refers to another type.
        IntPtr a2 = (IntPtr)(*(long*)a);
        GCHandle b2 = (GCHandle)a2;
        b = (DlgMain)b2.Target;
        return b;
    }

    internal static unsafe void gnc(void* _S1, ulong _S1max, void* _S2, ulong _N)
    {
        // memcpy_s return codes are turned into MFC exceptions. 0 and 0x50 return normally, 12
        // throws a memory exception, and 0x16, 0x22 and any other code throw an invalid-argument
        // exception.
        int a = memcpy_s(_S1, _S1max, _S2, _N);
        switch (a)
        {
            case 0:
            case 0x50:
                return;
            case 12:
                AfxThrowMemoryException();
                break;
            case 0x16:
            case 0x22:
                AfxThrowInvalidArgException();
                break;
            default:
                AfxThrowInvalidArgException();
                return;
        }
    }

    internal static unsafe void gnd(CObject* a)
    {
    }

    internal static unsafe int gno(long* ent)
    {
        int a;
        // Always returns 1 and never reads ent.
        int b = 1;
        a = b;
        return a;
    }

    internal static unsafe void got(std.je* a, std.jd._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.jd._Node* goy(std.je* a, ulong _Count)
    {
        std.jd._Node* b = gpe(_Count, 0L);
        return b;
    }

    internal static unsafe int gph(ent* bz_linie, ent* la_linie, double bl_abstand)
    {
        // gpj runs as a second attempt only when gpi returns 5100; any other result from gpi is
        // returned directly.
        int a = gpi(bz_linie, la_linie, bl_abstand);
        if (a == 5100)
        {
            a = gpj(bz_linie, la_linie, bl_abstand);
        }
        int b = a;
        return b;
    }

    internal static unsafe int gpk(ent* bz_linie, ent* la_linie, double bl_abstand)
    {
        // The initial 5100 is overwritten at once by gpl. As in gph, gpm runs only when that first
        // result is 5100.
        int a = 5100;
        a = gpl(bz_linie, la_linie, bl_abstand);
        if (a == 5100)
        {
            a = gpm(bz_linie, la_linie, bl_abstand);
        }
        int b = a;
        return b;
    }

    internal static unsafe CRuntimeClass* gpn()
    {
        CRuntimeClass* a = krp();
        return a;
    }

    internal static unsafe void gps(DlgCopySymbols* a, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* gpt(DlgCopySymbols* a)
    {
        AFX_MSGMAP* b = gpu();
        return b;
    }

    internal static unsafe void gqh(DlgCopySymbols* a)
    {
        // The four DlgCopySymbols handlers each run gpy first and then pass a different fixed ID
        // to kss on the same dialog.
        gpy(a);
        kss((CDialog*)a, 0x1BFA);
    }

    internal static unsafe void gqk(DlgCopySymbols* a)
    {
        gpy(a);
        kss((CDialog*)a, 0x1C04);
    }

    internal static unsafe void gql(DlgCopySymbols* a)
    {
        gpy(a);
        kss((CDialog*)a, 0x1BFF);
    }

    internal static unsafe void gqs(DlgCopySymbols* a)
    {
        gpy(a);
        kss((CDialog*)a, 0x1C18);
    }

    internal static unsafe void gqv(jg* a)
    {
        // kqx runs only when the first word of the struct is non-zero. The word is not cleared
        // afterwards, so a second call passes the same value again.
        if (*(long*)a != 0L)
        {
            kqx(*(long*)a);
        }
    }

    internal static unsafe void gqy(gx* a)
    {
        if (*(long*)a != 0L)
        {
            kqx(*(long*)a);
        }
    }

    internal static unsafe CRuntimeClass* gri()
    {
        CRuntimeClass* a = krp();
        return a;
    }

    internal static unsafe void grn(il* a)
    {
        kub((CWnd*)a);
    }

    internal static unsafe void grq(DlgMainInterface* a, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* grr(DlgMainInterface* a)
    {
        AFX_MSGMAP* b = grs();
        return b;
    }

    [DebuggerStepThrough]
    unsafe internal static void gsp(ik* a)
    {
        // Frees the GCHandle stored in the first word and then writes 0 there, so the struct no
        // longer holds the freed handle value.
        IntPtr a2 = (IntPtr)(*(long*)a);
        GCHandle b = (GCHandle)a2;
        b.Free();
        *(long*)a = 0L;
    }

    [DebuggerStepThrough]
    unsafe internal static void gst(ih* a)
    {
        IntPtr a2 = (IntPtr)(*(long*)a);
        GCHandle b = (GCHandle)a2;
        b.Free();
        *(long*)a = 0L;
    }

    internal static unsafe AFX_MSGMAP* gsx(ij* a)
    {
        AFX_MSGMAP* b = gsw();
        return b;
    }

    internal static unsafe CRect* gtg(CRect* a)
    {
        return a;
    }

    internal static unsafe CRuntimeClass* gth()
    {
        CRuntimeClass* a = krp();
        return a;
    }

    internal static unsafe void gtm(DlgPasteSymbols* a, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* gtn(DlgPasteSymbols* a)
    {
        AFX_MSGMAP* b = gto();
        return b;
    }

    internal static unsafe void gts(DlgPasteSymbols* a)
    {
        // Same shape as the copy-dialog handlers: gtr runs, then kss is called with a fixed ID.
        gtr(a);
        kss((CDialog*)a, 0x1C15);
    }

    internal static unsafe CRuntimeClass* guf()
    {
        CRuntimeClass* a = krp();
        return a;
    }

    internal static unsafe void guk(js* a)
    {
        kub((CWnd*)a);
    }

    internal static unsafe void guo(DlgWizInterface* a, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* gup(DlgWizInterface* a)
    {
        AFX_MSGMAP* b = guq();
        return b;
    }

    internal static unsafe void gvd(DlgWizInterface* a, object sender, EventArgs e)
    {
        // The sender and event arguments are ignored; only the native dialog a is passed to kua.
        kua((CDialog*)a);
    }

    [DebuggerStepThrough]
    unsafe internal static void gvl(jt* a)
    {
        IntPtr a2 = (IntPtr)(*(long*)a);
        GCHandle b = (GCHandle)a2;
        b.Free();
        *(long*)a = 0L;
    }

    [DebuggerStepThrough]
    unsafe internal static void gvp(jv* a)
    {
        IntPtr a2 = (IntPtr)(*(long*)a);
        GCHandle b = (GCHandle)a2;
        b.Free();
        *(long*)a = 0L;
    }

    internal static unsafe AFX_MSGMAP* gvt(jr* a)
    {
        AFX_MSGMAP* b = gvs();
        return b;
    }

    /// <summary>
    /// Reads the GCHandle stored in the first word of the jt struct and casts its Target to DlgWiz.
    /// gvl frees the same slot, so this must run before gvl.
    /// </summary>
    unsafe internal static DlgWiz gvv(jt* a)
    {
        DlgWiz b;
        IntPtr a2 = (IntPtr)(*(long*)a);
        GCHandle b2 = (GCHandle)a2;
        b = (DlgWiz)b2.Target;
        return b;
    }

    internal static unsafe void gxh(fq* a)
    {
        if (*(long*)a != 0L)
        {
            kqx(*(long*)a);
        }
    }

    internal static unsafe CRuntimeClass* hat()
    {
        CRuntimeClass* a = krp();
        return a;
    }

    internal static unsafe AFX_MSGMAP* haz(CEAWS_PzvColorMask* a)
    {
        AFX_MSGMAP* b = hba();
        return b;
    }

    internal static unsafe void hbi(CEAWS_PzvColorMask* a, int iCtrlId)
    {
        CWnd* b = null;
        // Looks up the child window with ID iCtrlId and calls kuw on it. A missing control yields
        // null and is skipped without error.
        b = krm((CWnd*)a, iCtrlId);
        if (b != null)
        {
            kuw(b);
        }
    }

    internal static unsafe void hbm(CEAWS_PzvColorMask* a)
    {
    }

    internal static unsafe void hbn(CEAWS_PzvColorMask* a)
    {
    }

    internal static unsafe void hbo(CEAWS_PzvColorMask* a)
    {
        hbl(a);
    }

    internal static unsafe void hbp(CEAWS_PzvColorMask* a)
    {
    }

    internal static unsafe void hbq(CEAWS_PzvColorMask* a)
    {
    }

    internal static unsafe void hbr(CEAWS_PzvColorMask* a)
    {
    }

    internal static unsafe void hce(CEAWS_PzvColorMask* a)
    {
    }

    internal static unsafe void hcf(CEAWS_PzvColorMask* a)
    {
    }

    internal static unsafe int hcl(CBitmap* a, uint nIDResource)
    {
        // The resource ID is cut to 16 bits both for AfxFindResourceHandle and as the name passed
        // to LoadBitmapW, so 0x10005 loads ID 5. The loaded handle is then attached through kuv,
        // whose result is returned.
        int b = kuv((CGdiObject*)a, (void*)LoadBitmapW(AfxFindResourceHandle((ulong)(uint)(ushort)nIDResource, 2L), (ulong)(uint)(ushort)nIDResource));
        return b;
    }

    internal static unsafe tagRECT* hcm(CRect* a)
    {
        // The CRect pointer is returned reinterpreted as a tagRECT pointer; no copy is made.
        return (tagRECT*)a;
    }

    internal static unsafe CRuntimeClass* hfh()
    {
        CRuntimeClass* a = krp();
        return a;
    }

    internal static unsafe AFX_MSGMAP* hfo(CEAWS_PzvHatchMask* a)
    {
        AFX_MSGMAP* b = hfp();
        return b;
    }

    internal static unsafe void hft(CEAWS_PzvHatchMask* a, int iCtrlId)
    {
        CWnd* b = null;
        b = krm((CWnd*)a, iCtrlId);
        if (b != null)
        {
            kuw(b);
        }
    }

    internal static unsafe void hgf(CEAWS_PzvHatchMask* a)
    {
        hgg(a);
    }

    internal static unsafe void hgs(CEAWS_PzvHatchMask* a)
    {
    }

    internal static unsafe void hgu(CEAWS_PzvHatchMask* a)
    {
    }

    /// <summary>
    /// Maps a DXF group code to a fixed value by range, with each range's upper bound exclusive.
    /// For example, 15 and 85 both give 0x1391, 55 gives 0x138C, and a negative code or one of 240
    /// or more gives 0x1388.
    /// </summary>
    internal static int hgz(int dxf_code)
    {
        int a;
        if (dxf_code >= 0 && dxf_code < 10)
        {
            a = 0x138D;
        }
        else if (dxf_code >= 10 && dxf_code < 20)
        {
            a = 0x1391;
        }
        else if (dxf_code >= 20 && dxf_code < 50)
        {
            a = 0x1389;
        }
        else if (dxf_code >= 50 && dxf_code < 60)
        {
            a = 0x138C;
        }
        else if (dxf_code >= 60 && dxf_code < 80)
        {
            a = 0x138B;
        }
        else if (dxf_code >= 80 && dxf_code < 240)
        {
            a = 0x1391;
        }
        else
        {
            a = 0x1388;
        }
        int b = a;
        return b;
    }

    internal static unsafe void hie(void* p)
    {
        // Null pointers are skipped; only non-null p reaches kvi.
        if (p != null)
        {
            kvi(p);
        }
    }

    internal static unsafe void hij(WMVertex* a)
    {
    }

    internal static unsafe int hks(GsKlone* a, char* pszTopic)
    {
        // The topic is passed to jgg with a third argument of 0, and the result is always 1
        // whatever jgg does.
        jgg((CEAWSHelp*)a, pszTopic, 0L);
        int b = 1;
        return b;
    }

    internal static unsafe int hlo(GsKlone* a)
    {
        // hlo and hlp differ only in the selector passed to hlq, 10 here and 11 in hlp.
        int b = hlq(a, 10);
        return b;
    }

    internal static unsafe int hlp(GsKlone* a)
    {
        int b = hlq(a, 11);
        return b;
    }

    internal static unsafe void hpy(std.cf* a, ATL.br* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe int hqw(MAend* mae)
    {
        // Always returns 1; mae is never read.
        int a = 1;
        return a;
    }

    internal static unsafe int hrc(MAend* a)
    {
        int b = 1;
        // The initial 1 is overwritten by hrm, so the result is whatever hrm returns.
        b = hrm(a);
        int c = b;
        return c;
    }

    internal static unsafe int GetObject(void* h, int c, void* pv)
    {
        // Forwards directly to the Win32 GetObjectW and returns its byte count unchanged.
        int a = GetObjectW(h, c, pv);
        return a;
    }

    internal static unsafe int htg(MakeFlaechMfc* a)
    {
        int b;
        int c = hti(a, 2);
        b = c;
        return b;
    }

    internal static unsafe int hth(MakeFlaechMfc* a)
    {
        int b;
        int c = hti(a, 3);
        b = c;
        return b;
    }

    internal static unsafe int htp(WMString* SHatch, WMString* SScale, WMString* SAngle, int bOverWriteEntityParams, long* e)
    {
        double a;
        // Defaults are scale 1 and angle 0. Each string is parsed with kmq only when knl reports
        // it non-zero, and the angle additionally goes through Degree2PI before the double
        // overload of htp is called.
        double b = 0;
        a = 1;
        if (knl(SScale) != 0)
        {
            a = kmq(SScale);
        }
        if (knl(SAngle) != 0)
        {
            b = Degree2PI(kmq(SAngle));
        }
        int c;
        int d = htp(SHatch, a, b, bOverWriteEntityParams, e);
        c = d;
        return c;
    }

    internal static unsafe AFX_MSGMAP* huk(CMyToolTipCtrl* a)
    {
        AFX_MSGMAP* b = hul();
        return b;
    }

    internal static double m_breite(double breite, double hoehe)
    {
        double a;
        double b;
        // Returns the larger of breite × 1.8 and hoehe. For example, breite 10 and hoehe 15 give
        // 18, while breite 5 and hoehe 15 give 15.
        if (breite * 1.8 > hoehe)
        {
            a = breite * 1.8;
        }
        else
        {
            a = hoehe;
        }
        b = a;
        return b;
    }

    internal static unsafe int bogen_pkt(double diff_winkel, int richtung, double ausgangs_winkel, double* mittel_p, double radius, double* ergebnis)
    {
        double a;
        int b;
        int c = 5100;
        // A positive richtung adds diff_winkel to the start angle, and zero or negative subtracts
        // it. Start 1.0 with diff 0.5 gives 1.5 or 0.5.
        if (richtung > 0)
        {
            a = diff_winkel + ausgangs_winkel;
        }
        else
        {
            a = ausgangs_winkel - diff_winkel;
        }
        // acutPolar writes into ergebnis the point at angle a and distance radius from mittel_p.
        // The function returns 5100 whatever acutPolar does.
        acutPolar(mittel_p, a, radius, ergebnis);
        b = c;
        return b;
    }

    internal static double differenz_winkel(double bogen_winkel, double abstand, double laenge)
    {
        double a;
        // Scales the arc angle by abstand / laenge and drops the sign. Angle 1.2, abstand 2 and
        // laenge 4 give 0.6, and a negative angle gives the same 0.6.
        double b = fabs(bogen_winkel * abstand / laenge);
        a = b;
        return a;
    }

    internal static unsafe int no_work(planzeichen* plzv, int flag)
    {
        // Always returns 5100 and ignores both plzv and flag.
        int a = 5100;
        return a;
    }

    internal static unsafe int hwt()
    {
        int a;
        int b = 1;
        // Passes each of the fourteen global string pointers to kqx and only then sets all of them
        // to 0. next_action compares against seven of these, so it sees 0 once hwt has run.
        kqx(cec);
        kqx(ceb);
        kqx(cea);
        kqx(cdz);
        kqx(cdy);
        kqx(cdx);
        kqx(cdw);
        kqx(cdv);
        kqx(cdu);
        kqx(cdt);
        kqx(cds);
        kqx(cdr);
        kqx(cdq);
        kqx(cdp);
        cec = 0L;
        ceb = 0L;
        cea = 0L;
        cdz = 0L;
        cdy = 0L;
        cdx = 0L;
        cdw = 0L;
        cdv = 0L;
        cdu = 0L;
        cdt = 0L;
        cds = 0L;
        cdr = 0L;
        cdq = 0L;
        cdp = 0L;
        a = b;
        return a;
    }

    internal static unsafe int next_action(char* erg)
    {
        int a;
        // Returns a code for the first global string that erg equals. If two globals hold the same
        // text, the earlier test wins. Text that matches none of them returns 0.
        if (wcscmp(erg, cec) == 0)
        {
            a = 1;
        }
        else if (wcscmp(erg, ceb) == 0)
        {
            a = 2;
        }
        else if (wcscmp(erg, cea) == 0)
        {
            a = 11;
        }
        else if (wcscmp(erg, cdz) == 0)
        {
            a = 10;
        }
        else if (wcscmp(erg, cdy) == 0)
        {
            a = 5;
        }
        else if (wcscmp(erg, cdx) == 0)
        {
            a = 7;
        }
        else if (wcscmp(erg, cdw) == 0)
        {
            a = 12;
        }
        else
        {
            a = 0;
        }
        int b = a;
        return b;
    }

    internal static unsafe int letztes_in_linien_ss(long* ent, long* ss)
    {
        int a = 5100;
        // acdbEntLast writes the newest entity name into ent. Only when it returns 5100 is ent
        // added through ssadd, with ss as both source and target set.
        a = acdbEntLast(ent);
        if (a == 5100)
        {
            a = ssadd(ent, ss, ss);
        }
        int b = a;
        return b;
    }

    internal static unsafe int teil_stueck_loeschen(long* members, long* ele)
    {
        int a = 5100;
        // The entity is deleted only if acdbEntGet can read it, and the returned resbuf chain is
        // released with acutRelRb.
        resbuf* b = acdbEntGet(ele);
        if (b != null)
        {
            a = acdbEntDel(ele);
            acutRelRb(b);
        }
        // The set-membership check runs even when the delete step was skipped. When ele is in
        // members, the acedSSDel result replaces the earlier status.
        if (acedSSMemb(ele, members) == 5100)
        {
            a = acedSSDel(ele, members);
        }
        int c = a;
        return c;
    }

    internal static unsafe int hyl(CEAWS_PlanzeichenElemente* a, CEAWS_PlanzeichenElemente* p)
    {
        int b;
        int c;
        int d;
        // The count of p is read once before the loop. Each element hyj(p, b) for b from 0 to that
        // count minus 1 is passed to hyh on a, and the count of a afterwards is returned.
        int h = hyk(p);
        for (b = 0; b < h; b++)
        {
            hyh(a, hyj(p, b));
        }
        d = hyk(a);
        c = d;
        return c;
    }

    internal static unsafe int hym(CEAWS_PlanzeichenElemente* a, long* e)
    {
        int b;
        // Passes a both as the element collection and, reinterpreted as an ATL.br pointer, as the
        // third argument of hyn.
        int c = hyn(a, e, *(ATL.br**)&a);
        b = c;
        return b;
    }

    internal static unsafe int hzx(PlPline* a)
    {
        int b = 1;
        // Runs hzv, hzw and ibz in order, each only if the previous one returned non-zero. The
        // value returned is the last step that ran.
        b = hzv(a);
        if (b != 0)
        {
            b = hzw(a);
        }
        if (b != 0)
        {
            b = ibz(a);
        }
        int c = b;
        return c;
    }

    internal static unsafe void ibl(PlPline* a, double* spt, double* ept, double bulge, double* radius, double* mpt)
    {
        // A bulge is the tangent of a quarter of the arc's included angle, so b becomes half that
        // angle. The radius is half the chord divided by sin(b).
        double b = atan(bulge) * 2;
        double c;
        double d;
        double e;
        double h;
        double _2;
        h = sin(b);
        c = acutDistance(spt, ept);
        // Worked case: bulge 1 gives b = π/2 and sin(b) = 1. A chord of 10 then gives radius 5,
        // and the center comes out at the chord midpoint.
        c /= 2;
        *(double*)radius = c / h;
        e = acutAngle(spt, ept);
        // The center lies at angle e + (π/2 − b) from spt. For a negative bulge both b and the
        // radius are negative, so acutPolar steps backwards and places the center on the other
        // side of the chord.
        d = 1.57079632679489656 - b;
        b = e + d;
        acutPolar(spt, b, *(double*)radius, mpt);
        // The radius stays signed until after acutPolar has placed mpt, and only then is it stored
        // as a positive value.
        _2 = fabs(*(double*)radius);
        *(double*)radius = _2;
    }

    internal static unsafe void icz(PlVertex* a)
    {
        double b;
        // The first double of the vertex is negated in place when ist_0 with tolerance 1E-12
        // returns 0; otherwise it is left unchanged.
        if (ist_0(*(double*)a, 1E-12) == 0)
        {
            b = *(double*)a * -1;
            *(double*)a = b;
        }
    }

    internal static unsafe void igk(CDocReactor* a)
    {
    }

    internal static unsafe void igl(CEdiReactor* a)
    {
    }

    internal static unsafe HWND__* Pzv_CB_GetDocHWnd()
    {
        HWND__* a = adsw_acadDocWnd();
        return a;
    }

    internal static unsafe void Pzv_CB_SetReactor([MarshalAs(UnmanagedType.U1)] bool active)
    {
        // The bool is passed to ivk on the global pG_Data as 1 or 0, with false as the third
        // argument.
        ivk(pG_Data, active ? 1 : 0, false);
    }

    internal static unsafe void ihb(AcRxEventReactor* a)
    {
    }

    internal static unsafe void ihc(AcEditorReactor* a)
    {
    }

    internal static unsafe void ihe(AcApDocManagerReactor* a)
    {
    }

    internal static unsafe void ihh(AcRxObject* a)
    {
    }

    internal static unsafe void iin(ATL.bw* a)
    {
    }

    internal static int abs(int _X)
    {
        // Goes through labs, so the int is widened and the result narrowed back to int.
        int a = labs(_X);
        return a;
    }

    internal static unsafe ulong iiq(ulong tLeft, ulong tRight)
    {
        int num;
        ulong num2;
        ulong result = 0;
        // Checked unsigned add: when tRight exceeds the room left above tLeft, result stays 0 and
        // the negative code makes iiu throw. For example, tLeft = max − 1 with tRight = 2 throws,
        // while tRight = 1 returns max.
        if (18446744073709551615ul - tLeft < tRight)
        {
            num = -2147024809;
        }
        else
        {
            result = tLeft + tRight;
            num = 0;
        }
        if (num < 0)
        {
            iiu(num);
        }
        num2 = result;
        return num2;
    }

    internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.gi* iit(ATL._ATL_SAFE_ALLOCA_IMPL.gi* a)
    {
        *(long*)a = 0L;
        return a;
    }

    internal static void iiu(int hr)
    {
        // -2147024882 becomes an MFC memory exception; every other value passed here becomes an
        // OLE exception carrying that value.
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        else
        {
            AfxThrowOleException(hr);
        }
    }

    internal static void iix()
    {
    }

    /// <summary>
    /// The input-context reactor callbacks from here to ikh have empty bodies and ignore every
    /// argument, including any returned points, angles, keywords or selection sets.
    /// </summary>
    unsafe internal static void ijc(AcEdInputContextReactor* a, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijd(AcEdInputContextReactor* a, PromptStatus returnStatus, AcGePoint3d* pointOut, char** pKeyword)
    {
    }

    unsafe internal static void ije(AcEdInputContextReactor* a, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijf(AcEdInputContextReactor* a, PromptStatus returnStatus, double* angle, char** pKeyword)
    {
    }

    unsafe internal static void ijg(AcEdInputContextReactor* a, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijh(AcEdInputContextReactor* a, PromptStatus returnStatus, double* distance, char** pKeyword)
    {
    }

    unsafe internal static void iji(AcEdInputContextReactor* a, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijj(AcEdInputContextReactor* a, PromptStatus returnStatus, double* angle, char** pKeyword)
    {
    }

    unsafe internal static void ijk(AcEdInputContextReactor* a, AcGePoint3d* firstCorner, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijl(AcEdInputContextReactor* a, PromptStatus returnStatus, AcGePoint3d* secondCorner, char** pKeyword)
    {
    }

    unsafe internal static void ijm(AcEdInputContextReactor* a, AcGePoint3d* pointIn, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijn(AcEdInputContextReactor* a, PromptStatus returnStatus, double* distance, char** pKeyword)
    {
    }

    unsafe internal static void ijo(AcEdInputContextReactor* a, char* promptString, int initGetFlags)
    {
    }

    unsafe internal static void ijp(AcEdInputContextReactor* a, PromptStatus returnStatus, char* pString)
    {
    }

    unsafe internal static void ijq(AcEdInputContextReactor* a, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijr(AcEdInputContextReactor* a, PromptStatus returnStatus, char** pKeyword)
    {
    }

    unsafe internal static void ijs(AcEdInputContextReactor* a, int* dfault, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijt(AcEdInputContextReactor* a, PromptStatus returnStatus, int* retValue, char** pKeyword)
    {
    }

    unsafe internal static void iju(AcEdInputContextReactor* a, int* dfault, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijv(AcEdInputContextReactor* a, PromptStatus returnStatus, int* retValue, char** pKeyword)
    {
    }

    unsafe internal static void ijw(AcEdInputContextReactor* a, double* dfault, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijx(AcEdInputContextReactor* a, PromptStatus returnStatus, double* returnValue, char** pKeyword)
    {
    }

    unsafe internal static void ijy(AcEdInputContextReactor* a, char* promptString, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ijz(AcEdInputContextReactor* a, PromptStatus returnStatus, AcDbObjectId* entPicked, AcGePoint3d* pickPoint, char* pKeyword)
    {
    }

    unsafe internal static void ika(AcEdInputContextReactor* a, char* promptString, int pickFlag, int initGetFlags, char* pKeywords)
    {
    }

    unsafe internal static void ikb(AcEdInputContextReactor* a, PromptStatus returnStatus, AcDbObjectId entPicked, AcGePoint3d* pickPoint, AcGeMatrix3d* xform, resbuf* referenceStack, char* pKeyword)
    {
    }

    unsafe internal static void ikc(AcEdInputContextReactor* a, char* pPrompt, int initGetFlags, char* pKeywords, char* pSSControls, gx* points, resbuf* entMask)
    {
    }

    unsafe internal static void ikd(AcEdInputContextReactor* a, PromptStatus returnStatus, fq* ss)
    {
    }

    unsafe internal static void ike(AcEdInputContextReactor* a, char* promptString)
    {
    }

    unsafe internal static void ikf(AcEdInputContextReactor* a, PromptStatus returnStatus, AcGePoint3d* pickPoint, AcGeVector3d* vec)
    {
    }

    unsafe internal static void ikg(AcEdInputContextReactor* a)
    {
    }

    unsafe internal static void ikh(AcEdInputContextReactor* a)
    {
    }

    unsafe internal static void ikj(AcDbDatabaseReactor* a)
    {
    }

    unsafe internal static void ikk(DbModReactor* a)
    {
    }

    internal static unsafe void ilm(Pzvl* a)
    {
    }

    internal static unsafe void iqo(std.cc* a, CEAWS_KontextOption* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void iqr(std.oh* a, uint* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void iqx(std.ou* a, std.ol._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void irk(std.ov* a, std.om._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe int isq(CSybetoPzvlEdit* a, long* e, int* nNr, int bProtest)
    {
        int b = 0;
        // inq runs only when ioc accepts e with the given bProtest flag. Otherwise 0 is returned
        // and nNr is left untouched.
        if (ioc(e, bProtest) != 0)
        {
            b = inq(e, nNr);
        }
        int c = b;
        return c;
    }

    internal static unsafe CRuntimeClass* isv()
    {
        CRuntimeClass* a = krp();
        return a;
    }

    internal static unsafe void ita(PzvLineEditDlg* a, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* itb(PzvLineEditDlg* a)
    {
        AFX_MSGMAP* b = itc();
        return b;
    }

    internal static unsafe void itd(PzvLineEditDlg* a)
    {
        // itd and ite both run itr first and then differ only in the closing call, kua or ktz.
        itr(a);
        kua((CDialog*)a);
    }

    internal static unsafe void ite(PzvLineEditDlg* a)
    {
        itr(a);
        ktz((CDialog*)a);
    }

    internal static unsafe int iuk(PzvLineEditDlg* a)
    {
        // Forces bit 512 into the value from iuj, except that exactly 16384 is replaced by 512. So
        // 3 gives 515, 512 stays 512, and 16384 gives 512.
        int b = iuj(a);
        int c;
        int num = 512;
        c = num;
        if (b != 16384)
        {
            if ((b & num) != 0)
            {
                c = b;
            }
            else
            {
                c = b | num;
            }
        }
        int result = c;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool iut(fq* a, AcDbObjectId* value, int* foundAt, int start)
    {
        bool result;
        // iuv returns an index or -1. foundAt is written only on a hit, so on a miss it keeps its
        // previous value.
        int num = iuv(a, value, start);
        if (num == -1)
        {
            result = false;
        }
        else
        {
            *foundAt = num;
            result = true;
        }
        return result;
    }

    unsafe internal static void Stoptimer(HWND__* hwnd, int* thisTimer)
    {
        // Only positive timer IDs are passed to KillTimer. The ID is reset to 0 in every case, so
        // calling this again on the same variable does nothing.
        if (*thisTimer > 0)
        {
            KillTimer(hwnd, (ulong)*thisTimer);
        }
        *thisTimer = 0;
    }

    internal static unsafe int ivl(CEAWS_PzvReactGlobalData* a)
    {
        // ivl and ivm ignore a and act on the global pG_Data, switching ivk with 1 or 0.
        int b = ivk(pG_Data, 1, false);
        return b;
    }

    internal static unsafe int ivm(CEAWS_PzvReactGlobalData* a)
    {
        int b = ivk(pG_Data, 0, false);
        return b;
    }

    internal static unsafe int iwb(CEAWS_PzvReactGlobalData* a)
    {
        int b;
        int c;
        int d;
        int e = iwa(a);
        int h;
        // Returns 1 only when iwa(a) is non-zero and ivz(a) is 0; every other combination gives 0.
        if (ivz(a) == 0)
        {
            h = 1;
        }
        else
        {
            h = 0;
        }
        d = h;
        if (d != 0 && e != 0)
        {
            b = 1;
        }
        else
        {
            b = 0;
        }
        c = b;
        return c;
    }

    internal static unsafe void ixh(std.pf* a, std.pe._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.pe._Node* ixm(std.pf* a, ulong _Count)
    {
        std.pe._Node* b = ixq(_Count, 0L);
        return b;
    }

    internal static unsafe void iyf(std.pk* a)
    {
        // The container pointer is reinterpreted as an ATL.br pointer and passed to kra.
        kra((ATL.br*)a);
    }

    internal static unsafe void izc(std.pr* a, std.po._Node* _Ptr, ulong __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void izq(DbEdReactor* a)
    {
    }

    internal static unsafe void izr(DbEdReactor* a, char* filename)
    {
        // Calls acDocManagerPtr and discards the result; filename is not used.
        acDocManagerPtr();
    }

    unsafe internal static void izs(DbEdReactor* a, AcDbDatabase* pDB)
    {
        // iwo runs only when a document manager, the database pDB and the global pG_Data are all
        // present; the first missing one returns early.
        if (acDocManagerPtr() == null)
        {
            return;
        }
        if (pDB == null)
        {
            return;
        }
        if (pG_Data == null)
        {
            return;
        }
        iwo(pG_Data);
    }

    internal static unsafe void izx(DbEdInpReactor* a)
    {
        // Calls ivy on the global pG_Data with 1; the reactor argument a is not used.
        ivy(pG_Data, 1);
    }
}
