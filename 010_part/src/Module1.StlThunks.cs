/*
 * Gives thin pointer-level adapters for native container-like structs. Most methods cast self to a
 * related struct pointer, pass it to another Module1 helper, and return self so the call can be
 * chained. Other methods do one of these: clear the first 8 bytes of a struct; swap two 8-byte
 * slots; store a node pointer through a slot only when the slot is non-null; free memory through
 * the imported delete; or return a fixed ulong. The class itself holds no state. Callers own every
 * pointer passed in, and a pointer released by a delete-based helper must not be touched
 * afterwards.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// SetLastError lets managed callers read the native error code with Marshal.GetLastWin32Error
    /// right after the call. rpl passes the char* returned here straight into unf as its second
    /// argument.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe char* ujz(ATL.ju* p0);

    /// <summary>
    /// The dealloc helpers below pass node or element pointers here. Those helpers ignore their own
    /// count argument, so the pointer alone decides what is released.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    /// <summary>
    /// rpl reads only the sign of this result: a negative value makes rpl return true, and zero or
    /// positive makes it return false.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int unf(ATL.em* p0, char* p1);

    /// <summary>
    /// U1 marshals the bool as a single byte. The ternary turns the negated rtm result into 1 or 0,
    /// and the != 0 test turns that back into a bool. For example, rtm returning false gives 1, and
    /// 1 != 0 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rlt(std.ur.const_iterator* self, std.ur.const_iterator* _Right)
    {
        return (!rtm(self, _Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Reinterprets the mutable iterator pointer as its const_iterator form and returns what ryx
    /// finds through it. rto below has an identical body, so the two can be used interchangeably.
    /// </summary>
    internal static unsafe std.vl* rlv(std.ul.iterator* self)
    {
        return ryx((std.ul.const_iterator*)self);
    }

    /// <summary>
    /// Same negation pattern as rlt, built on rtq: the result is true exactly when rtq reports
    /// false for the pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rlx(std.ul.const_iterator* self, std.ul.const_iterator* _Right)
    {
        return (!rtq(self, _Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Reads through the std.dk view of self via rku; rma below has the same body and gives the
    /// same element pointer.
    /// </summary>
    internal static unsafe CEAWS_LegendeEintrag* rlz(std.he* self)
    {
        return rku((std.dk*)self);
    }

    internal static unsafe CEAWS_LegendeEintrag* rma(std.he* self)
    {
        return rku((std.dk*)self);
    }

    /// <summary>
    /// Same forwarding as rtu: the iterator is viewed as const and rzb supplies the element
    /// pointer.
    /// </summary>
    internal static unsafe std.ve* rme(std.us.iterator* self)
    {
        return rzb((std.us.const_iterator*)self);
    }

    /// <summary>
    /// Reinterprets self as a CEAWS_Position* for stq and returns nothing. Any effect comes from
    /// stq acting on the same memory.
    /// </summary>
    internal static unsafe void rmn(std.vk* self)
    {
        stq((CEAWS_Position*)self);
    }

    /// <summary>
    /// Writes zero through a long*, so only the first 8 bytes of the struct are cleared. It returns
    /// self so the call can initialise and yield the pointer in one expression. rmx through rnk,
    /// rub through ruj, scb and scf repeat this exact pattern.
    /// </summary>
    internal static unsafe std.hx* rmw(std.hx* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.hy* rmx(std.hy* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.vx* rmy(std.vx* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.vy* rmz(std.vy* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.hz* rnh(std.hz* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.ia* rni(std.ia* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.wf* rnj(std.wf* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.wg* rnk(std.wg* self)
    {
        *(long*)self = 0;
        return self;
    }

    /// <summary>
    /// Treats the node's first 8 bytes as a node-pointer slot, so a caller can read or write that
    /// link through the returned pointer. rqa, rqq, rre, rrv, rvc and rvr do the same for their
    /// node types.
    /// </summary>
    internal static unsafe std.gv._Node** roa(std.gv._Node* _Pnode)
    {
        return (std.gv._Node**)_Pnode;
    }

    /// <summary>
    /// Identity accessor: the pointer comes back unchanged and nothing is read through it.
    /// </summary>
    internal static unsafe std.gd* orx(std.gd* self)
    {
        return self;
    }

    /// <summary>
    /// Frees _Ptr via delete. Neither self nor count is read, so passing a wrong count does not
    /// change what is released.
    /// </summary>
    internal static unsafe void roo(std.hd* self, std.gv._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.gj* ory(std.gj* self)
    {
        return self;
    }

    internal static unsafe std.ri* rpc(std.ri* self)
    {
        return self;
    }

    /// <summary>
    /// This overload takes other but never reads it. It returns self with its contents untouched,
    /// so nothing from other is copied.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ri* rpc(std.ri* self, std.ri* other)
    {
        return self;
    }

    internal static unsafe std.wv* rpk(std.wv* self)
    {
        return self;
    }

    /// <summary>
    /// The ordering test is the sign of unf applied to _Left and ujz of _Right. For example, a
    /// result of -1 yields true, while 0 or 1 yields false. self is not used.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rpl(std.uu* self, ATL.em* _Left, ATL.em* _Right)
    {
        return (unf(_Left, ujz((ATL.ju*)_Right)) < 0 ? 1 : 0) != 0;
    }

    internal static unsafe std.xd* rpw(std.xd* self)
    {
        return self;
    }

    /// <summary>
    /// self is ignored, and the outcome is whatever stn returns for the two positions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rpx(std.uv* self, CEAWS_Position* _Left, CEAWS_Position* _Right)
    {
        return stn(_Left, _Right);
    }

    internal static unsafe std.wk._Node** rqa(std.wk._Node* _Pnode)
    {
        return (std.wk._Node**)_Pnode;
    }

    /// <summary>
    /// The value pointer is reinterpreted in place as ATL.em*; no conversion or copy happens. rrb,
    /// rsf and rvn do the same for their value types.
    /// </summary>
    internal static unsafe ATL.em* rql(std.vg* _Val)
    {
        return (ATL.em*)_Val;
    }

    internal static unsafe std.xm* rqn(std.xm* self)
    {
        return self;
    }

    internal static unsafe std.wl._Node** rqq(std.wl._Node* _Pnode)
    {
        return (std.wl._Node**)_Pnode;
    }

    internal static unsafe ATL.em* rrb(std.ve* _Val)
    {
        return (ATL.em*)_Val;
    }

    internal static unsafe std.xu* rrd(std.xu* self)
    {
        return self;
    }

    internal static unsafe std.wm._Node** rre(std.wm._Node* _Pnode)
    {
        return (std.wm._Node**)_Pnode;
    }

    /// <summary>
    /// Releases the node through delete, like roo. The count parameter has no effect.
    /// </summary>
    internal static unsafe void rrr(std.yc* self, std.wm._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe std.wn._Node** rrv(std.wn._Node* _Pnode)
    {
        return (std.wn._Node**)_Pnode;
    }

    internal static unsafe ATL.em* rsf(std.vc* _Val)
    {
        return (ATL.em*)_Val;
    }

    internal static unsafe std.yd* rsh(std.yd* self)
    {
        return self;
    }

    internal static unsafe std.vt* rss(std.vt* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.vt* rss(std.vt* self, std.vt* other)
    {
        return self;
    }

    /// <summary>
    /// Runs rld on self viewed as std.un.uo* and returns self, so the adjusted object can be used
    /// in the same expression.
    /// </summary>
    internal static unsafe std.un.up* rla(std.un.up* self)
    {
        rld((std.un.uo*)self);
        return self;
    }

    /// <summary>
    /// The mutable iterator is viewed as a const_iterator so rtc can produce the element pointer;
    /// no separate mutable path exists here.
    /// </summary>
    internal static unsafe std.vc* rta(std.ut.iterator* self)
    {
        return rtc((std.ut.const_iterator*)self);
    }

    /// <summary>
    /// sbe changes the iterator in place through its const view. Returning the same pointer gives
    /// prefix-style semantics: the caller sees the updated position. rtb below does the same with
    /// sbd.
    /// </summary>
    internal static unsafe std.ut.iterator* rlh(std.ut.iterator* self)
    {
        sbe((std.ut.const_iterator*)self);
        return self;
    }

    internal static unsafe std.ut.iterator* rtb(std.ut.iterator* self)
    {
        sbd((std.ut.const_iterator*)self);
        return self;
    }

    /// <summary>
    /// Same in-place pattern: rkr updates self through the std.dh.di view before self is returned.
    /// </summary>
    internal static unsafe std.dh.dj* rlo(std.dh.dj* self)
    {
        rkr((std.dh.di*)self);
        return self;
    }

    internal static unsafe std.vk* rtf(std.um.iterator* self)
    {
        return ryt((std.um.const_iterator*)self);
    }

    /// <summary>
    /// sbj moves the iterator through its const view; the returned pointer is the updated original,
    /// not a copy.
    /// </summary>
    internal static unsafe std.ur.iterator* rtk(std.ur.iterator* self)
    {
        sbj((std.ur.const_iterator*)self);
        return self;
    }

    internal static unsafe std.vl* rto(std.ul.iterator* self)
    {
        return ryx((std.ul.const_iterator*)self);
    }

    internal static unsafe std.ul.iterator* rlw(std.ul.iterator* self)
    {
        sbm((std.ul.const_iterator*)self);
        return self;
    }

    /// <summary>
    /// rkw works on self as std.dk*, and self is then returned for chaining.
    /// </summary>
    internal static unsafe std.he* rmb(std.he* self)
    {
        rkw((std.dk*)self);
        return self;
    }

    internal static unsafe std.ve* rtu(std.us.iterator* self)
    {
        return rzb((std.us.const_iterator*)self);
    }

    internal static unsafe std.us.iterator* rtv(std.us.iterator* self)
    {
        sbq((std.us.const_iterator*)self);
        return self;
    }

    internal static unsafe std.yn* rub(std.yn* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.yo* ruc(std.yo* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.yp* rud(std.yp* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.yq* rue(std.yq* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.yr* rug(std.yr* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.ys* ruh(std.ys* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.yt* rui(std.yt* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.yu* ruj(std.yu* self)
    {
        *(long*)self = 0;
        return self;
    }

    /// <summary>
    /// Asks sfh for _Count nodes with a second argument of 0. self is unused, so the allocation
    /// does not depend on the owning object.
    /// </summary>
    internal static unsafe std.gv._Node* rup(std.hd* self, ulong _Count)
    {
        return sfh(_Count, 0);
    }

    /// <summary>
    /// Copies the 8-byte value in _Val into the slot only when _Ptr is non-null. With _Ptr null the
    /// method does nothing, and _Val is not read in that case.
    /// </summary>
    internal static unsafe void ruq(std.hv* self, std.gv._Node** _Ptr, std.gv._Node** _Val)
    {
        std.gv._Node** target;
        target = (std.gv._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    /// <summary>
    /// Empty body: calling it on a slot has no effect, and the slot keeps whatever it held.
    /// </summary>
    internal static unsafe void rur(std.hv* self, std.gv._Node** _Ptr)
    {
    }

    internal static unsafe ulong rut(std.fz* self)
    {
        // The ternary returns num unless num is 0, in which case it returns 1. num is a nonzero
        // constant, so the result is 153722867280912930. rwj, rwx, rxr, ryd and the later count
        // methods follow the same trace with their own constants.
        ulong num = 153722867280912930UL;
        return 0UL >= num ? 1UL : num;
    }

    /// <summary>
    /// Releases the element array through delete. count is not consulted.
    /// </summary>
    internal static unsafe void ruy(std.gj* self, CEAWS_LegendeEintrag* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Forwards the element count to sfp with a second argument of 0. The returned pointer must
    /// later go to a matching release such as ruy.
    /// </summary>
    internal static unsafe CEAWS_LegendeEintrag* ruz(std.gj* self, ulong _Count)
    {
        return sfp(_Count, 0);
    }

    internal static unsafe std.wh._Node** rvc(std.wh._Node* _Pnode)
    {
        return (std.wh._Node**)_Pnode;
    }

    internal static unsafe ATL.em* rvn(std.vl* _Val)
    {
        return (ATL.em*)_Val;
    }

    /// <summary>
    /// The copy-style overload leaves self as it was and ignores other.
    /// </summary>
    [SpecialName]
    internal static unsafe std.wv* rpk(std.wv* self, std.wv* other)
    {
        return self;
    }

    internal static unsafe void rvo(std.yw* self, std.wh._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// No-op on the slot, like rur.
    /// </summary>
    internal static unsafe void rvp(std.yx* self, std.wh._Node** _Ptr)
    {
    }

    internal static unsafe std.wj._Node** rvr(std.wj._Node* _Pnode)
    {
        return (std.wj._Node**)_Pnode;
    }

    /// <summary>
    /// Plain reinterpretation: the same address is viewed as a CEAWS_Position*.
    /// </summary>
    internal static unsafe CEAWS_Position* rwc(std.vk* _Val)
    {
        return (CEAWS_Position*)_Val;
    }

    [SpecialName]
    internal static unsafe std.xd* rpw(std.xd* self, std.xd* other)
    {
        return self;
    }

    internal static unsafe void rwd(std.yz* self, std.wj._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void rwf(std.za* self, std.wj._Node** _Ptr)
    {
    }

    internal static unsafe ulong rwj(std.ur* self)
    {
        ulong num = 1152921504606846975UL;
        return 0UL >= num ? 1UL : num;
    }

    [SpecialName]
    internal static unsafe std.xm* rqn(std.xm* self, std.xm* other)
    {
        return self;
    }

    internal static unsafe void rwr(std.zb* self, std.wk._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Hands the node to sfu; self is not involved in the work.
    /// </summary>
    internal static unsafe void rws(std.zb* self, std.wk._Node* _Ptr)
    {
        sfu(_Ptr);
    }

    internal static unsafe void rwt(std.zc* self, std.wk._Node** _Ptr)
    {
    }

    internal static unsafe ulong rwx(std.us* self)
    {
        ulong num = 1152921504606846975UL;
        return 0UL >= num ? 1UL : num;
    }

    [SpecialName]
    internal static unsafe std.xu* rrd(std.xu* self, std.xu* other)
    {
        return self;
    }

    internal static unsafe void rxf(std.zd* self, std.wl._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void rxh(std.ze* self, std.wl._Node** _Ptr)
    {
    }

    /// <summary>
    /// Node allocation via sfz with 0 as the second argument. rrr is the matching delete-based
    /// release for this node type.
    /// </summary>
    internal static unsafe std.wm._Node* rxl(std.yc* self, ulong _Count)
    {
        return sfz(_Count, 0);
    }

    /// <summary>
    /// Null-guarded store of _Val's 8 bytes into the slot; a null _Ptr leaves everything untouched.
    /// </summary>
    internal static unsafe void rxm(std.zf* self, std.wm._Node** _Ptr, std.wm._Node** _Val)
    {
        std.wm._Node** target;
        target = (std.wm._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe void rxn(std.zf* self, std.wm._Node** _Ptr)
    {
    }

    internal static unsafe ulong rxr(std.ut* self)
    {
        ulong num = 164703072086692425UL;
        return 0UL >= num ? 1UL : num;
    }

    [SpecialName]
    internal static unsafe std.yd* rsh(std.yd* self, std.yd* other)
    {
        return self;
    }

    internal static unsafe void rxz(std.zg* self, std.wn._Node* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes the node to sgc only; the zg owner is not read.
    /// </summary>
    internal static unsafe void rya(std.zg* self, std.wn._Node* _Ptr)
    {
        sgc(_Ptr);
    }

    internal static unsafe void ryb(std.zh* self, std.wn._Node** _Ptr)
    {
    }

    internal static unsafe ulong ryd(std.lw* self)
    {
        ulong num = 384307168202282325UL;
        return 0UL >= num ? 1UL : num;
    }

    /// <summary>
    /// Frees the CEAWS_SpVector block through delete without using count.
    /// </summary>
    internal static unsafe void ryi(std.vt* self, CEAWS_SpVector* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Obtains room for _Count CEAWS_SpVector items from sgj, passing 0 as the second argument.
    /// </summary>
    internal static unsafe CEAWS_SpVector* ryj(std.vt* self, ulong _Count)
    {
        return sgj(_Count, 0);
    }

    /// <summary>
    /// saz writes its answer into result, and the method returns result rather than self, so the
    /// caller gets the filled output object. _Keyval is passed through untouched.
    /// </summary>
    internal static unsafe std.nl* ryl(std.ne* self, std.nl* result, AcApDocument** _Keyval)
    {
        saz(self, result, _Keyval);
        return result;
    }

    internal static unsafe std.nu* ryo(std.nu* self)
    {
        return self;
    }

    /// <summary>
    /// sbe runs directly on the const iterator, with no cast needed, and the updated iterator is
    /// returned.
    /// </summary>
    internal static unsafe std.ut.const_iterator* ryr(std.ut.const_iterator* self)
    {
        sbe(self);
        return self;
    }

    internal static unsafe std.ut.const_iterator* rys(std.ut.const_iterator* self)
    {
        sbd(self);
        return self;
    }

    /// <summary>
    /// sbh and sbg, used by ryu and ryv, both move the const iterator in place before returning it.
    /// </summary>
    internal static unsafe std.um.const_iterator* ryu(std.um.const_iterator* self)
    {
        sbh(self);
        return self;
    }

    internal static unsafe std.um.const_iterator* ryv(std.um.const_iterator* self)
    {
        sbg(self);
        return self;
    }

    internal static unsafe std.ur.const_iterator* ryw(std.ur.const_iterator* self)
    {
        sbj(self);
        return self;
    }

    internal static unsafe std.ul.const_iterator* ryy(std.ul.const_iterator* self)
    {
        sbm(self);
        return self;
    }

    internal static unsafe std.ul.const_iterator* ryz(std.ul.const_iterator* self)
    {
        sbl(self);
        return self;
    }

    internal static unsafe std.us.const_iterator* rzc(std.us.const_iterator* self)
    {
        sbq(self);
        return self;
    }

    /// <summary>
    /// True exactly when sbu returns false for self and _Right, using the same double conversion as
    /// rlt.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rzi(std.uq* self, std.uq* _Right)
    {
        return (!sbu(self, _Right) ? 1 : 0) != 0;
    }

    internal static unsafe ulong rzj(std.lv* self)
    {
        ulong num = 288230376151711743UL;
        return 0UL >= num ? 1UL : num;
    }

    /// <summary>
    /// Frees the CEAWS_LegendeSpalte block through delete; count is ignored.
    /// </summary>
    internal static unsafe void rzm(std.zi* self, CEAWS_LegendeSpalte* _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocation request for _Count CEAWS_LegendeSpalte items, forwarded to sgl with 0.
    /// </summary>
    internal static unsafe CEAWS_LegendeSpalte* rzn(std.zi* self, ulong _Count)
    {
        return sgl(_Count, 0);
    }

    internal static unsafe ulong rzo(std.dh* self)
    {
        ulong num = 192153584101141162UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe ulong rzr(std.gj* self)
    {
        ulong num = 153722867280912930UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe ulong rzu(std.ul* self)
    {
        ulong num = 177372539170284150UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe ulong sad(std.um* self)
    {
        ulong num = 177372539170284150UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe ulong sak(std.xm* self)
    {
        ulong num = 1152921504606846975UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe std.wk._Node* sal(std.zb* self, ulong _Count)
    {
        return sgr(_Count, 0);
    }

    internal static unsafe ulong sao(std.xu* self)
    {
        ulong num = 1152921504606846975UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe std.wl._Node* sap(std.zd* self, ulong _Count)
    {
        return sgt(_Count, 0);
    }

    /// <summary>
    /// Same nonzero-constant trace: the method returns 2305843009213693951.
    /// </summary>
    internal static unsafe ulong saq(std.un* self)
    {
        ulong num = 2305843009213693951UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe ulong sau(std.yd* self)
    {
        ulong num = 164703072086692425UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe std.wn._Node* sav(std.zg* self, ulong _Count)
    {
        return sgw(_Count, 0);
    }

    internal static unsafe ulong saw(std.vt* self)
    {
        ulong num = 384307168202282325UL;
        return 0UL >= num ? 1UL : num;
    }

    [SpecialName]
    internal static unsafe std.nu* ryo(std.nu* self, std.nu* other)
    {
        return self;
    }

    internal static unsafe void sbc(std.nq* self, std.nj._Node** _Ptr)
    {
    }

    /// <summary>
    /// sbg advances the same memory through the const view, and the mutable iterator pointer is
    /// returned.
    /// </summary>
    internal static unsafe std.um.iterator* sbf(std.um.iterator* self)
    {
        sbg((std.um.const_iterator*)self);
        return self;
    }

    internal static unsafe std.ul.iterator* sbk(std.ul.iterator* self)
    {
        sbl((std.ul.const_iterator*)self);
        return self;
    }

    /// <summary>
    /// _Off is already a long, so the cast changes nothing. sdm moves self by that offset, and self
    /// is returned. sbr and sbs follow the same pattern with sdn and sdo.
    /// </summary>
    internal static unsafe std.he* sbn(std.he* self, long _Off)
    {
        sdm((std.dk*)self, (long)_Off);
        return self;
    }

    /// <summary>
    /// Negation of rmf for the pair of const iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sbp(std.us.const_iterator* self, std.us.const_iterator* _Right)
    {
        return (!rmf(self, _Right) ? 1 : 0) != 0;
    }

    internal static unsafe std.td* sbr(std.td* self, long _Off)
    {
        sdn((std.tf*)self, (long)_Off);
        return self;
    }

    internal static unsafe std.yl* sbs(std.yl* self, long _Off)
    {
        sdo((std.uq*)self, (long)_Off);
        return self;
    }

    /// <summary>
    /// Negation of pmk; a false from pmk yields true here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sbv(std.ne.const_iterator* self, std.ne.const_iterator* _Right)
    {
        return (!pmk(self, _Right) ? 1 : 0) != 0;
    }

    internal static unsafe std.zl* scb(std.zl* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe std.zm* scf(std.zm* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal static unsafe ulong scg(std.zi* self)
    {
        ulong num = 288230376151711743UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe ulong sci(std.gd* self)
    {
        ulong num = 192153584101141162UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe ulong scn(std.wv* self)
    {
        ulong num = 177372539170284150UL;
        return 0UL >= num ? 1UL : num;
    }

    /// <summary>
    /// Node allocation via sha with 0; scp below hands a node to shb.
    /// </summary>
    internal static unsafe std.wh._Node* sco(std.yw* self, ulong _Count)
    {
        return sha(_Count, 0);
    }

    internal static unsafe void scp(std.yw* self, std.wh._Node* _Ptr)
    {
        shb(_Ptr);
    }

    /// <summary>
    /// Writes _Val's 8 bytes into the slot only when the slot pointer is non-null. scw, sda, sde,
    /// sdi and sdy repeat this for their node types.
    /// </summary>
    internal static unsafe void scq(std.yx* self, std.wh._Node** _Ptr, std.wh._Node** _Val)
    {
        std.wh._Node** target;
        target = (std.wh._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe ulong scu(std.xd* self)
    {
        ulong num = 177372539170284150UL;
        return 0UL >= num ? 1UL : num;
    }

    internal static unsafe std.wj._Node* scv(std.yz* self, ulong _Count)
    {
        return she(_Count, 0);
    }

    internal static unsafe void scw(std.za* self, std.wj._Node** _Ptr, std.wj._Node** _Val)
    {
        std.wj._Node** target;
        target = (std.wj._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe void sda(std.zc* self, std.wk._Node** _Ptr, std.wk._Node** _Val)
    {
        std.wk._Node** target;
        target = (std.wk._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe void sde(std.ze* self, std.wl._Node** _Ptr, std.wl._Node** _Val)
    {
        std.wl._Node** target;
        target = (std.wl._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe void sdi(std.zh* self, std.wn._Node** _Ptr, std.wn._Node** _Val)
    {
        std.wn._Node** target;
        target = (std.wn._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    /// <summary>
    /// Forwards the node to shn and ignores self.
    /// </summary>
    internal static unsafe void sdl(std.np* self, std.nj._Node* _Ptr)
    {
        shn(_Ptr);
    }

    /// <summary>
    /// sdz updates the iterator in place, and the same pointer is returned for chaining. sbo does
    /// the same with sea.
    /// </summary>
    internal static unsafe std.ur.const_iterator* sbi(std.ur.const_iterator* self)
    {
        sdz(self);
        return self;
    }

    internal static unsafe std.us.const_iterator* sbo(std.us.const_iterator* self)
    {
        sea(self);
        return self;
    }

    internal static unsafe void sdy(std.nq* self, std.nj._Node** _Ptr, std.nj._Node** _Val)
    {
        std.nj._Node** target;
        target = (std.nj._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    /// <summary>
    /// Swaps two pointer slots. When both arguments are the same address the method returns at
    /// once, so nothing is read or written. Otherwise, if _Left holds A and _Right holds B,
    /// afterwards _Left holds B and _Right holds A.
    /// </summary>
    internal static unsafe void sei(std._Aux_cont** _Left, std._Aux_cont** _Right)
    {
        if (_Left == _Right)
            return;
        std._Aux_cont* aux_cont = *_Left;
        *(long*)_Left = *(long*)_Right;
        *_Right = aux_cont;
    }

    /// <summary>
    /// Reports true without reading self or other, so any two objects compare as equal here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool seo(std.gd* self, std.gd* other)
    {
        return true;
    }

    /// <summary>
    /// Same three-step swap for gv node pointers, with the same early return when both slots are
    /// one address.
    /// </summary>
    internal static unsafe void sep(std.gv._Node** _Left, std.gv._Node** _Right)
    {
        if (_Left == _Right)
            return;
        std.gv._Node* node = *_Left;
        *(long*)_Left = *(long*)_Right;
        *_Right = node;
    }

    /// <summary>
    /// Moves the values through long* reinterpretation, which keeps the bit pattern. For example,
    /// ulong.MaxValue stored in _Left ends up unchanged in _Right.
    /// </summary>
    internal static unsafe void seq(ulong* _Left, ulong* _Right)
    {
        if (_Left == _Right)
            return;
        ulong num = (ulong)*(long*)_Left;
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)num;
    }

    /// <summary>
    /// The iterators are passed by value, and a default forward_iterator_tag is added so that sip
    /// receives the tag argument its signature expects.
    /// </summary>
    internal static unsafe void ser(std.dh* self, std.dh.di _Where, std.dh.di _First, std.dh.di _Last)
    {
        sip(self, _Where, _First, _Last, default(std.forward_iterator_tag));
    }

    /// <summary>
    /// Unconditional true, like seo; neither pointer is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sew(std.ri* self, std.ri* other)
    {
        return true;
    }

    /// <summary>
    /// Pointer swap for wm nodes, skipped when both slots are the same address.
    /// </summary>
    internal static unsafe void sex(std.wm._Node** _Left, std.wm._Node** _Right)
    {
        if (_Left == _Right)
            return;
        std.wm._Node* node = *_Left;
        *(long*)_Left = *(long*)_Right;
        *_Right = node;
    }

    /// <summary>
    /// Forwards to siw with a default forward_iterator_tag, mirroring ser.
    /// </summary>
    internal static unsafe void sey(std.un* self, std.un.uo _Where, std.un.uo _First, std.un.uo _Last)
    {
        siw(self, _Where, _First, _Last, default(std.forward_iterator_tag));
    }

    /// <summary>
    /// Returns self unchanged; other is accepted but not read.
    /// </summary>
    internal static unsafe std.hv* sfg(std.hv* self, std.gd* other)
    {
        return self;
    }

    /// <summary>
    /// Stores *_Val into *_Ptr only when _Ptr is not null. Unlike ruq, this form takes no owner
    /// object.
    /// </summary>
    internal static unsafe void sfi(std.gv._Node** _Ptr, std.gv._Node** _Val)
    {
        std.gv._Node** target;
        target = (std.gv._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    /// <summary>
    /// Empty body: the slot is left as it is.
    /// </summary>
    internal static unsafe void sfj(std.gv._Node** _Ptr)
    {
    }

    /// <summary>
    /// Pass-through: self is returned and other is ignored. sfq, sgi and sgy behave the same way.
    /// </summary>
    internal static unsafe std.hq* sfo(std.hq* self, std.gj* other)
    {
        return self;
    }

    internal static unsafe std.hq* sfq(std.hq* self, std.ri* other)
    {
        return self;
    }

    /// <summary>
    /// sfr, sft, sfv, sfx, sgb and sgd are no-ops on the given slot.
    /// </summary>
    internal static unsafe void sfr(std.wh._Node** _Ptr)
    {
    }

    internal static unsafe void sft(std.wj._Node** _Ptr)
    {
    }

    internal static unsafe void sfv(std.wk._Node** _Ptr)
    {
    }

    internal static unsafe void sfx(std.wl._Node** _Ptr)
    {
    }

    internal static unsafe std.zf* sfy(std.zf* self, std.ri* other)
    {
        return self;
    }

    /// <summary>
    /// Null-guarded copy of the 8-byte node pointer from _Val into _Ptr.
    /// </summary>
    internal static unsafe void sga(std.wm._Node** _Ptr, std.wm._Node** _Val)
    {
        std.wm._Node** target;
        target = (std.wm._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe void sgb(std.wm._Node** _Ptr)
    {
    }

    internal static unsafe void sgd(std.wn._Node** _Ptr)
    {
    }

    internal static unsafe std.hq* sgi(std.hq* self, std.vt* other)
    {
        return self;
    }

    /// <summary>
    /// Identity return; sgm through sgz and shd, shg and shi below ignore their other argument in
    /// the same way.
    /// </summary>
    internal static unsafe std.hd* sgm(std.hd* self, std.gd* other)
    {
        return self;
    }

    internal static unsafe std.yx* sgo(std.yx* self, std.wv* other)
    {
        return self;
    }

    internal static unsafe std.za* sgp(std.za* self, std.xd* other)
    {
        return self;
    }

    internal static unsafe std.zc* sgq(std.zc* self, std.xm* other)
    {
        return self;
    }

    internal static unsafe std.ze* sgs(std.ze* self, std.xu* other)
    {
        return self;
    }

    internal static unsafe std.yc* sgu(std.yc* self, std.ri* other)
    {
        return self;
    }

    internal static unsafe std.zh* sgv(std.zh* self, std.yd* other)
    {
        return self;
    }

    internal static unsafe void sgx(std.nj._Node** _Ptr)
    {
    }

    internal static unsafe std.hq* sgy(std.hq* self, std.gd* other)
    {
        return self;
    }

    internal static unsafe std.yw* sgz(std.yw* self, std.wv* other)
    {
        return self;
    }

    /// <summary>
    /// Stores the wh node pointer from _Val only when the destination slot exists. shf and shh do
    /// the same for wj and wk nodes.
    /// </summary>
    internal static unsafe void shc(std.wh._Node** _Ptr, std.wh._Node** _Val)
    {
        std.wh._Node** target;
        target = (std.wh._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe std.yz* shd(std.yz* self, std.xd* other)
    {
        return self;
    }

    internal static unsafe void shf(std.wj._Node** _Ptr, std.wj._Node** _Val)
    {
        std.wj._Node** target;
        target = (std.wj._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    internal static unsafe std.zb* shg(std.zb* self, std.xm* other)
    {
        return self;
    }

    internal static unsafe void shh(std.wk._Node** _Ptr, std.wk._Node** _Val)
    {
        std.wk._Node** target;
        target = (std.wk._Node**)_Ptr;
        if (_Ptr != null)
        {
            *(long*)target = *(long*)_Val;
        }
    }

    /// <summary>
    /// Returns self; the xu argument does not change it.
    /// </summary>
    internal static unsafe std.zd* shi(std.zd* self, std.xu* other)
    {
        return self;
    }
}
