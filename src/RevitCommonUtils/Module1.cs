/*
 * Provides static pointer helpers on the partial Module1 for the qmd_ geometry record types, from
 * qmd_point and qmd_sectface through qmd_torus, qmd_circle and qmd_elliptical_arc. Most types get
 * some of these: an allocation method that forwards a count with a second argument of 0 to a
 * type-specific Module1 routine; a size-limit method that returns a fixed positive constant; an
 * identity method; two forwarding methods that pass a source pointer through one helper before
 * handing it on with an allocator pointer and a destination; and a range method. Range methods
 * either offset a container pointer by 12 bytes or add an iterator tag before delegating. No
 * fields are declared, so each result comes only from the arguments or a constant.
 */
namespace RevitCommonUtils
{
    internal partial class Module1
    {
        /// <summary>
        /// Releases _Ptr by passing it to Module1.delete. Neither a nor __unnamed001 is read, so
        /// callers may pass any value for them. Of the types in this file, only qmd_elliptical_arc
        /// has a release method like this; its allocation counterpart in this file is bjq.
        /// </summary>
        internal static unsafe void bhx(std.nk* a, qmd_elliptical_arc* _Ptr, uint __unnamed001)
        {
            Module1.delete(_Ptr);
        }
        
        /// <summary>
        /// Returns the pointer that Module1.bok gives for _Count qmd_sectface records, called with
        /// a second argument of 0. a is not read. What happens on a zero or oversized count is
        /// decided inside bok. bhz, which takes the same std.lr pointer type, reports the fixed
        /// limit for this type.
        /// </summary>
        internal static unsafe qmd_sectface* bhy(std.lr* a, uint _Count)
        {
            qmd_sectface* allocated = Module1.bok(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bhz(std.lr* a)
        {
            // The constant is above zero, so the test below selects it and the method always
            // returns 29417584. The fallback of 1 would apply only if the constant were 0. a is
            // never read.
            uint count = 29417584u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Same shape as bhy: forwards _Count and 0 to Module1.bol and returns its qmd_segface
        /// pointer unchanged; a is unused.
        /// </summary>
        internal static unsafe qmd_segface* bia(std.lt* a, uint _Count)
        {
            qmd_segface* allocated = Module1.bol(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bib(std.lt* a)
        {
            // 29417584 is positive, so the comparison keeps it and the result is 29417584, the
            // same limit bhz reports.
            uint count = 29417584u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Forwards _Count and 0 to Module1.bom and returns the qmd_ringsectface pointer it yields,
        /// ignoring a.
        /// </summary>
        internal static unsafe qmd_ringsectface* bic(std.lv* a, uint _Count)
        {
            qmd_ringsectface* allocated = Module1.bom(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bid(std.lv* a)
        {
            // Since 19004280 is greater than 0, the first branch runs and 19004280 is returned;
            // the else branch cannot be reached with this constant.
            uint count = 19004280u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Gets qmd_arcface storage for _Count records from Module1.bon, passing 0 as its second
        /// argument; a is not read.
        /// </summary>
        internal static unsafe qmd_arcface* bie(std.lx* a, uint _Count)
        {
            qmd_arcface* allocated = Module1.bon(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bif(std.lx* a)
        {
            // Returns 27889398: the constant passes the greater-than-zero test, so m takes it and
            // maxSize copies m.
            uint count = 27889398u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Forwards _Count with a 0 second argument to Module1.boo and returns the resulting
        /// qmd_circface pointer.
        /// </summary>
        internal static unsafe qmd_circface* big(std.lz* a, uint _Count)
        {
            qmd_circface* allocated = Module1.boo(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bih(std.lz* a)
        {
            // Returns 58040098 after the same positive check; bjj for qmd_torus reports this same
            // figure.
            uint count = 58040098u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Returns Module1.bop's qmd_polyface pointer for _Count records; the std.mb argument a
        /// only selects this overload and is not read.
        /// </summary>
        internal static unsafe qmd_polyface* bii(std.mb* a, uint _Count)
        {
            qmd_polyface* allocated = Module1.bop(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bij(std.mb* a)
        {
            // 15449522 is positive, so it is the result; this is the smallest limit among these
            // size methods.
            uint count = 15449522u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Allocates through Module1.boq with _Count and 0 and passes the qmd_cccollar pointer
        /// straight back.
        /// </summary>
        internal static unsafe qmd_cccollar* bik(std.md* a, uint _Count)
        {
            qmd_cccollar* allocated = Module1.boq(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bil(std.md* a)
        {
            // Yields 35204649, unchanged by the positive test; bjd for qmd_ballsegment returns the
            // same value.
            uint count = 35204649u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Asks Module1.bor for _Count qmd_cyl records, passing 0 as the second argument; a is
        /// unused.
        /// </summary>
        internal static unsafe qmd_cyl* bim(std.mf* a, uint _Count)
        {
            qmd_cyl* allocated = Module1.bor(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bin(std.mf* a)
        {
            // Selects and returns 39768215, since it is greater than 0.
            uint count = 39768215u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Delegates to Module1.bos with _Count and 0 and returns the qmd_cone pointer it gives.
        /// </summary>
        internal static unsafe qmd_cone* bio(std.mh* a, uint _Count)
        {
            qmd_cone* allocated = Module1.bos(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bip(std.mh* a)
        {
            // Returns 25264513 through the positive branch; bir for qmd_Cir_Rect_Reduction uses
            // the same constant.
            uint count = 25264513u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Returns the qmd_Cir_Rect_Reduction pointer from Module1.bot for _Count records, with a
        /// second argument of 0.
        /// </summary>
        internal static unsafe qmd_Cir_Rect_Reduction* biq(std.mj* a, uint _Count)
        {
            qmd_Cir_Rect_Reduction* allocated = Module1.bot(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bir(std.mj* a)
        {
            // Gives 25264513, the same figure as bip, because the positive test keeps the
            // constant.
            uint count = 25264513u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Forwards _Count and 0 to Module1.bou and returns the qmd_box pointer it produces; a is
        /// unused.
        /// </summary>
        internal static unsafe qmd_box* bis(std.ml* a, uint _Count)
        {
            qmd_box* allocated = Module1.bou(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bit(std.ml* a)
        {
            // 20452225 is positive, so the method returns it unchanged.
            uint count = 20452225u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Obtains qmd_paface storage for _Count records from Module1.bov with a 0 second argument.
        /// </summary>
        internal static unsafe qmd_paface* biu(std.mo* a, uint _Count)
        {
            qmd_paface* allocated = Module1.bov(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint biv(std.mo* a)
        {
            // Returns 27889398, matching bif for qmd_arcface, after the constant passes the
            // greater-than-zero test.
            uint count = 27889398u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Forwards _Count and 0 to Module1.bow and returns the resulting qmd_paface_zero_width
        /// pointer.
        /// </summary>
        internal static unsafe qmd_paface_zero_width* biw(std.mq* a, uint _Count)
        {
            qmd_paface_zero_width* allocated = Module1.bow(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bix(std.mq* a)
        {
            // Returns 40518559, since the positive branch is taken.
            uint count = 40518559u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Calls Module1.box with _Count and 0 and returns its qmd_elbow pointer; a is not read.
        /// </summary>
        internal static unsafe qmd_elbow* biy(std.ms* a, uint _Count)
        {
            qmd_elbow* allocated = Module1.box(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint biz(std.ms* a)
        {
            // The positive test keeps 37675151, which is also the limit bjh reports for
            // qmd_cpcollar.
            uint count = 37675151u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Returns Module1.boy's qmd_nut pointer for _Count records, passing 0 as the second
        /// argument.
        /// </summary>
        internal static unsafe qmd_nut* bja(std.mu* a, uint _Count)
        {
            qmd_nut* allocated = Module1.boy(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bjb(std.mu* a)
        {
            // Returns 42107522 through the greater-than-zero branch.
            uint count = 42107522u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Forwards _Count and 0 to Module1.boz for qmd_ballsegment storage and returns that
        /// pointer.
        /// </summary>
        internal static unsafe qmd_ballsegment* bjc(std.mw* a, uint _Count)
        {
            qmd_ballsegment* allocated = Module1.boz(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bjd(std.mw* a)
        {
            // Yields 35204649, the same value as bil, because the constant is positive.
            uint count = 35204649u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Gets qmd_ball storage for _Count records from Module1.bpa with a 0 second argument; a is
        /// unused.
        /// </summary>
        internal static unsafe qmd_ball* bje(std.my* a, uint _Count)
        {
            qmd_ball* allocated = Module1.bpa(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bjf(std.my* a)
        {
            // Returns 102261126, the positive constant chosen by the test.
            uint count = 102261126u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Forwards _Count and 0 to Module1.bpb and returns the qmd_cpcollar pointer unchanged.
        /// </summary>
        internal static unsafe qmd_cpcollar* bjg(std.na* a, uint _Count)
        {
            qmd_cpcollar* allocated = Module1.bpb(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bjh(std.na* a)
        {
            // Returns 37675151; the comparison with 0 keeps the constant.
            uint count = 37675151u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Calls Module1.bpc with _Count and 0 and returns the qmd_torus pointer it yields.
        /// </summary>
        internal static unsafe qmd_torus* bji(std.nc* a, uint _Count)
        {
            qmd_torus* allocated = Module1.bpc(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bjj(std.nc* a)
        {
            // Returns 58040098, the same limit as bih, since the constant exceeds 0.
            uint count = 58040098u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Returns the qmd_polyline pointer that Module1.bpd gives for _Count records; a is not
        /// read.
        /// </summary>
        internal static unsafe qmd_polyline* bjk(std.ne* a, uint _Count)
        {
            qmd_polyline* allocated = Module1.bpd(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bjl(std.ne* a)
        {
            // Returns 143165576 via the positive branch; this is the largest limit among these
            // size methods.
            uint count = 143165576u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Forwards _Count and 0 to Module1.bpe and returns the qmd_circular_arc pointer.
        /// </summary>
        internal static unsafe qmd_circular_arc* bjm(std.ng* a, uint _Count)
        {
            qmd_circular_arc* allocated = Module1.bpe(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bjn(std.ng* a)
        {
            // Gives back 22605091, since it passes the greater-than-zero test.
            uint count = 22605091u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Delegates to Module1.bpf with _Count and 0 for qmd_circle storage.
        /// </summary>
        internal static unsafe qmd_circle* bjo(std.ni* a, uint _Count)
        {
            qmd_circle* allocated = Module1.bpf(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bjp(std.ni* a)
        {
            // Returns 61356675 through the positive branch.
            uint count = 61356675u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Allocates _Count qmd_elliptical_arc records through Module1.bpg with a 0 second
        /// argument. Storage of this type can be released with bhx, which calls Module1.delete.
        /// </summary>
        internal static unsafe qmd_elliptical_arc* bjq(std.nk* a, uint _Count)
        {
            qmd_elliptical_arc* allocated = Module1.bpg(_Count, 0);
            return allocated;
        }
        
        internal static unsafe uint bjr(std.nk* a)
        {
            // 34087042 is greater than 0, so the method returns it unchanged.
            uint count = 34087042u;
            uint m;
            if (0u < count)
            {
                m = count;
            }
            else
            {
                m = 1u;
            }
            uint maxSize = m;
            return maxSize;
        }
        
        /// <summary>
        /// Returns _Val as given. The pointer is never dereferenced, so a null pointer comes back
        /// as null without a fault.
        /// </summary>
        internal static unsafe qmd_point* bjt(qmd_point* _Val)
        {
            qmd_point* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Passes _Src through Module1.bqi first, then hands bqi's result, together with the
        /// untouched _Alval and _Pdest, to Module1.bqj. Nothing is returned, so any effect comes
        /// from those two helpers.
        /// </summary>
        internal static unsafe void bju(std.jj* _Alval, qmd_point* _Pdest, qmd_point* _Src)
        {
            Module1.bqj(_Alval, _Pdest, Module1.bqi(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_sectface pointers: it returns _Val without reading it.
        /// </summary>
        internal static unsafe qmd_sectface* bjv(qmd_sectface* _Val)
        {
            qmd_sectface* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Converts _Src with Module1.bqk, then passes the result with _Alval and _Pdest to
        /// Module1.bql.
        /// </summary>
        internal static unsafe void bjw(std.lr* _Alval, qmd_sectface* _Pdest, qmd_sectface* _Src)
        {
            Module1.bql(_Alval, _Pdest, Module1.bqk(_Src));
        }
        
        /// <summary>
        /// Same parameters as bjw but a different pair of helpers: _Src goes through Module1.bqm,
        /// and Module1.bph receives the result.
        /// </summary>
        internal static unsafe void bjx(std.lr* _Alval, qmd_sectface* _Pdest, qmd_sectface* _Src)
        {
            Module1.bph(_Alval, _Pdest, Module1.bqm(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_segface pointer _Val unchanged; null passes straight through.
        /// </summary>
        internal static unsafe qmd_segface* bjy(qmd_segface* _Val)
        {
            qmd_segface* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Runs _Src through Module1.bqn and gives the result, with _Alval and _Pdest, to
        /// Module1.bqo.
        /// </summary>
        internal static unsafe void bjz(std.lt* _Alval, qmd_segface* _Pdest, qmd_segface* _Src)
        {
            Module1.bqo(_Alval, _Pdest, Module1.bqn(_Src));
        }
        
        /// <summary>
        /// Second qmd_segface forwarder: it uses Module1.bqp on the source and Module1.bpi for the
        /// destination step.
        /// </summary>
        internal static unsafe void bka(std.lt* _Alval, qmd_segface* _Pdest, qmd_segface* _Src)
        {
            Module1.bpi(_Alval, _Pdest, Module1.bqp(_Src));
        }
        
        /// <summary>
        /// Hands back _Val unchanged for qmd_ringsectface.
        /// </summary>
        internal static unsafe qmd_ringsectface* bkb(qmd_ringsectface* _Val)
        {
            qmd_ringsectface* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Passes _Src through Module1.bqq before calling Module1.bqr with _Alval and _Pdest.
        /// </summary>
        internal static unsafe void bkc(std.lv* _Alval, qmd_ringsectface* _Pdest, qmd_ringsectface* _Src)
        {
            Module1.bqr(_Alval, _Pdest, Module1.bqq(_Src));
        }
        
        /// <summary>
        /// Alternative to bkc that uses Module1.bqs on _Src and then Module1.bpj.
        /// </summary>
        internal static unsafe void bkd(std.lv* _Alval, qmd_ringsectface* _Pdest, qmd_ringsectface* _Src)
        {
            Module1.bpj(_Alval, _Pdest, Module1.bqs(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_arcface pointer as given.
        /// </summary>
        internal static unsafe qmd_arcface* bke(qmd_arcface* _Val)
        {
            qmd_arcface* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Feeds Module1.bqt's result for _Src into Module1.bqu along with _Alval and _Pdest.
        /// </summary>
        internal static unsafe void bkf(std.lx* _Alval, qmd_arcface* _Pdest, qmd_arcface* _Src)
        {
            Module1.bqu(_Alval, _Pdest, Module1.bqt(_Src));
        }
        
        /// <summary>
        /// Uses Module1.bqv on the source, then Module1.bpk, with the same _Alval and _Pdest.
        /// </summary>
        internal static unsafe void bkg(std.lx* _Alval, qmd_arcface* _Pdest, qmd_arcface* _Src)
        {
            Module1.bpk(_Alval, _Pdest, Module1.bqv(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_circface pointers.
        /// </summary>
        internal static unsafe qmd_circface* bkh(qmd_circface* _Val)
        {
            qmd_circface* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Converts _Src with Module1.bqw and forwards it to Module1.bqx with _Alval and _Pdest.
        /// </summary>
        internal static unsafe void bki(std.lz* _Alval, qmd_circface* _Pdest, qmd_circface* _Src)
        {
            Module1.bqx(_Alval, _Pdest, Module1.bqw(_Src));
        }
        
        /// <summary>
        /// Second qmd_circface forwarder: it chains Module1.bqy into Module1.bpl.
        /// </summary>
        internal static unsafe void bkj(std.lz* _Alval, qmd_circface* _Pdest, qmd_circface* _Src)
        {
            Module1.bpl(_Alval, _Pdest, Module1.bqy(_Src));
        }
        
        /// <summary>
        /// Returns _Val for qmd_polyface without touching the record.
        /// </summary>
        internal static unsafe qmd_polyface* bkk(qmd_polyface* _Val)
        {
            qmd_polyface* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Passes Module1.bqz's result for _Src into Module1.bra along with _Alval and _Pdest.
        /// </summary>
        internal static unsafe void bkl(std.mb* _Alval, qmd_polyface* _Pdest, qmd_polyface* _Src)
        {
            Module1.bra(_Alval, _Pdest, Module1.bqz(_Src));
        }
        
        /// <summary>
        /// Chains Module1.brb on _Src into Module1.bpm with the unchanged _Alval and _Pdest.
        /// </summary>
        internal static unsafe void bkm(std.mb* _Alval, qmd_polyface* _Pdest, qmd_polyface* _Src)
        {
            Module1.bpm(_Alval, _Pdest, Module1.brb(_Src));
        }
        
        /// <summary>
        /// Hands the qmd_cccollar pointer back unchanged.
        /// </summary>
        internal static unsafe qmd_cccollar* bkn(qmd_cccollar* _Val)
        {
            qmd_cccollar* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Applies Module1.brc to _Src and passes the result to Module1.brd.
        /// </summary>
        internal static unsafe void bko(std.md* _Alval, qmd_cccollar* _Pdest, qmd_cccollar* _Src)
        {
            Module1.brd(_Alval, _Pdest, Module1.brc(_Src));
        }
        
        /// <summary>
        /// Applies Module1.bre to _Src, then calls Module1.bpn with _Alval and _Pdest.
        /// </summary>
        internal static unsafe void bkp(std.md* _Alval, qmd_cccollar* _Pdest, qmd_cccollar* _Src)
        {
            Module1.bpn(_Alval, _Pdest, Module1.bre(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_cyl pointers; no dereference takes place.
        /// </summary>
        internal static unsafe qmd_cyl* bkq(qmd_cyl* _Val)
        {
            qmd_cyl* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Forwards Module1.brf's result for _Src to Module1.brg with _Alval and _Pdest.
        /// </summary>
        internal static unsafe void bkr(std.mf* _Alval, qmd_cyl* _Pdest, qmd_cyl* _Src)
        {
            Module1.brg(_Alval, _Pdest, Module1.brf(_Src));
        }
        
        /// <summary>
        /// Second qmd_cyl forwarder: it chains Module1.brh into Module1.bpo.
        /// </summary>
        internal static unsafe void bks(std.mf* _Alval, qmd_cyl* _Pdest, qmd_cyl* _Src)
        {
            Module1.bpo(_Alval, _Pdest, Module1.brh(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_cone pointer as received.
        /// </summary>
        internal static unsafe qmd_cone* bkt(qmd_cone* _Val)
        {
            qmd_cone* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Passes _Src through Module1.bri and hands the result to Module1.brj.
        /// </summary>
        internal static unsafe void bku(std.mh* _Alval, qmd_cone* _Pdest, qmd_cone* _Src)
        {
            Module1.brj(_Alval, _Pdest, Module1.bri(_Src));
        }
        
        /// <summary>
        /// Runs Module1.brk on _Src before calling Module1.bpp.
        /// </summary>
        internal static unsafe void bkv(std.mh* _Alval, qmd_cone* _Pdest, qmd_cone* _Src)
        {
            Module1.bpp(_Alval, _Pdest, Module1.brk(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_Cir_Rect_Reduction pointers.
        /// </summary>
        internal static unsafe qmd_Cir_Rect_Reduction* bkw(qmd_Cir_Rect_Reduction* _Val)
        {
            qmd_Cir_Rect_Reduction* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Chains Module1.brl on _Src into Module1.brm, passing _Alval and _Pdest through.
        /// </summary>
        internal static unsafe void bkx(std.mj* _Alval, qmd_Cir_Rect_Reduction* _Pdest, qmd_Cir_Rect_Reduction* _Src)
        {
            Module1.brm(_Alval, _Pdest, Module1.brl(_Src));
        }
        
        /// <summary>
        /// Uses Module1.brn on the source, then Module1.bpq.
        /// </summary>
        internal static unsafe void bky(std.mj* _Alval, qmd_Cir_Rect_Reduction* _Pdest, qmd_Cir_Rect_Reduction* _Src)
        {
            Module1.bpq(_Alval, _Pdest, Module1.brn(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_box pointer unchanged.
        /// </summary>
        internal static unsafe qmd_box* bkz(qmd_box* _Val)
        {
            qmd_box* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Applies Module1.bro to _Src and gives the result to Module1.brp.
        /// </summary>
        internal static unsafe void bla(std.ml* _Alval, qmd_box* _Pdest, qmd_box* _Src)
        {
            Module1.brp(_Alval, _Pdest, Module1.bro(_Src));
        }
        
        /// <summary>
        /// Applies Module1.brq to _Src, then calls Module1.bpr with _Alval and _Pdest.
        /// </summary>
        internal static unsafe void blb(std.ml* _Alval, qmd_box* _Pdest, qmd_box* _Src)
        {
            Module1.bpr(_Alval, _Pdest, Module1.brq(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_paface pointers.
        /// </summary>
        internal static unsafe qmd_paface* blc(qmd_paface* _Val)
        {
            qmd_paface* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Forwards Module1.brr's result for _Src to Module1.brs.
        /// </summary>
        internal static unsafe void bld(std.mo* _Alval, qmd_paface* _Pdest, qmd_paface* _Src)
        {
            Module1.brs(_Alval, _Pdest, Module1.brr(_Src));
        }
        
        /// <summary>
        /// Chains Module1.brt on the source into Module1.bps.
        /// </summary>
        internal static unsafe void ble(std.mo* _Alval, qmd_paface* _Pdest, qmd_paface* _Src)
        {
            Module1.bps(_Alval, _Pdest, Module1.brt(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_paface_zero_width pointer as given.
        /// </summary>
        internal static unsafe qmd_paface_zero_width* blf(qmd_paface_zero_width* _Val)
        {
            qmd_paface_zero_width* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Passes _Src through Module1.bru, then calls Module1.brv with _Alval and _Pdest.
        /// </summary>
        internal static unsafe void blg(std.mq* _Alval, qmd_paface_zero_width* _Pdest, qmd_paface_zero_width* _Src)
        {
            Module1.brv(_Alval, _Pdest, Module1.bru(_Src));
        }
        
        /// <summary>
        /// Second forwarder for this type: it chains Module1.brw into Module1.bpt.
        /// </summary>
        internal static unsafe void blh(std.mq* _Alval, qmd_paface_zero_width* _Pdest, qmd_paface_zero_width* _Src)
        {
            Module1.bpt(_Alval, _Pdest, Module1.brw(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_elbow pointers.
        /// </summary>
        internal static unsafe qmd_elbow* bli(qmd_elbow* _Val)
        {
            qmd_elbow* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Runs _Src through Module1.brx and forwards the result to Module1.bry.
        /// </summary>
        internal static unsafe void blj(std.ms* _Alval, qmd_elbow* _Pdest, qmd_elbow* _Src)
        {
            Module1.bry(_Alval, _Pdest, Module1.brx(_Src));
        }
        
        /// <summary>
        /// Applies Module1.brz to _Src, then calls Module1.bpu.
        /// </summary>
        internal static unsafe void blk(std.ms* _Alval, qmd_elbow* _Pdest, qmd_elbow* _Src)
        {
            Module1.bpu(_Alval, _Pdest, Module1.brz(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_nut pointer unchanged.
        /// </summary>
        internal static unsafe qmd_nut* bll(qmd_nut* _Val)
        {
            qmd_nut* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Chains Module1.bsa on _Src into Module1.bsb with _Alval and _Pdest.
        /// </summary>
        internal static unsafe void blm(std.mu* _Alval, qmd_nut* _Pdest, qmd_nut* _Src)
        {
            Module1.bsb(_Alval, _Pdest, Module1.bsa(_Src));
        }
        
        /// <summary>
        /// Uses Module1.bsc on the source, then Module1.bpv.
        /// </summary>
        internal static unsafe void bln(std.mu* _Alval, qmd_nut* _Pdest, qmd_nut* _Src)
        {
            Module1.bpv(_Alval, _Pdest, Module1.bsc(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_ballsegment pointers.
        /// </summary>
        internal static unsafe qmd_ballsegment* blo(qmd_ballsegment* _Val)
        {
            qmd_ballsegment* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Forwards Module1.bsd's result for _Src to Module1.bse.
        /// </summary>
        internal static unsafe void blp(std.mw* _Alval, qmd_ballsegment* _Pdest, qmd_ballsegment* _Src)
        {
            Module1.bse(_Alval, _Pdest, Module1.bsd(_Src));
        }
        
        /// <summary>
        /// Applies Module1.bsf to _Src and passes the result to Module1.bpw.
        /// </summary>
        internal static unsafe void blq(std.mw* _Alval, qmd_ballsegment* _Pdest, qmd_ballsegment* _Src)
        {
            Module1.bpw(_Alval, _Pdest, Module1.bsf(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_ball pointer as received.
        /// </summary>
        internal static unsafe qmd_ball* blr(qmd_ball* _Val)
        {
            qmd_ball* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Passes _Src through Module1.bsg and hands the result, with _Alval and _Pdest, to
        /// Module1.bsh.
        /// </summary>
        internal static unsafe void bls(std.my* _Alval, qmd_ball* _Pdest, qmd_ball* _Src)
        {
            Module1.bsh(_Alval, _Pdest, Module1.bsg(_Src));
        }
        
        /// <summary>
        /// Chains Module1.bsi on the source into Module1.bpx.
        /// </summary>
        internal static unsafe void blt(std.my* _Alval, qmd_ball* _Pdest, qmd_ball* _Src)
        {
            Module1.bpx(_Alval, _Pdest, Module1.bsi(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_cpcollar pointers.
        /// </summary>
        internal static unsafe qmd_cpcollar* blu(qmd_cpcollar* _Val)
        {
            qmd_cpcollar* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Applies Module1.bsj to _Src and forwards the result to Module1.bsk.
        /// </summary>
        internal static unsafe void blv(std.na* _Alval, qmd_cpcollar* _Pdest, qmd_cpcollar* _Src)
        {
            Module1.bsk(_Alval, _Pdest, Module1.bsj(_Src));
        }
        
        /// <summary>
        /// Uses Module1.bsl on _Src, then calls Module1.bpy.
        /// </summary>
        internal static unsafe void blw(std.na* _Alval, qmd_cpcollar* _Pdest, qmd_cpcollar* _Src)
        {
            Module1.bpy(_Alval, _Pdest, Module1.bsl(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_torus pointer unchanged.
        /// </summary>
        internal static unsafe qmd_torus* blx(qmd_torus* _Val)
        {
            qmd_torus* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Runs _Src through Module1.bsm and passes the result to Module1.bsn.
        /// </summary>
        internal static unsafe void bly(std.nc* _Alval, qmd_torus* _Pdest, qmd_torus* _Src)
        {
            Module1.bsn(_Alval, _Pdest, Module1.bsm(_Src));
        }
        
        /// <summary>
        /// Chains Module1.bso on the source into Module1.bpz.
        /// </summary>
        internal static unsafe void blz(std.nc* _Alval, qmd_torus* _Pdest, qmd_torus* _Src)
        {
            Module1.bpz(_Alval, _Pdest, Module1.bso(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_connectionpoint pointers. This type has no allocation or size method in
        /// this file.
        /// </summary>
        internal static unsafe qmd_connectionpoint* bma(qmd_connectionpoint* _Val)
        {
            qmd_connectionpoint* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Passes _Src through Module1.bsp and hands the result to Module1.bsq, with the std.jv
        /// allocator pointer and _Pdest.
        /// </summary>
        internal static unsafe void bmb(std.jv* _Alval, qmd_connectionpoint* _Pdest, qmd_connectionpoint* _Src)
        {
            Module1.bsq(_Alval, _Pdest, Module1.bsp(_Src));
        }
        
        /// <summary>
        /// Second qmd_connectionpoint forwarder: it applies Module1.bsr to _Src and then calls
        /// Module1.cvz.
        /// </summary>
        internal static unsafe void bmc(std.jv* _Alval, qmd_connectionpoint* _Pdest, qmd_connectionpoint* _Src)
        {
            Module1.cvz(_Alval, _Pdest, Module1.bsr(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_polyline pointer as given.
        /// </summary>
        internal static unsafe qmd_polyline* bmd(qmd_polyline* _Val)
        {
            qmd_polyline* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Forwards Module1.bss's result for _Src to Module1.bst.
        /// </summary>
        internal static unsafe void bme(std.ne* _Alval, qmd_polyline* _Pdest, qmd_polyline* _Src)
        {
            Module1.bst(_Alval, _Pdest, Module1.bss(_Src));
        }
        
        /// <summary>
        /// Chains Module1.bsu on the source into Module1.bqa.
        /// </summary>
        internal static unsafe void bmf(std.ne* _Alval, qmd_polyline* _Pdest, qmd_polyline* _Src)
        {
            Module1.bqa(_Alval, _Pdest, Module1.bsu(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_circular_arc pointers.
        /// </summary>
        internal static unsafe qmd_circular_arc* bmg(qmd_circular_arc* _Val)
        {
            qmd_circular_arc* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Applies Module1.bsv to _Src and passes the result to Module1.bsw.
        /// </summary>
        internal static unsafe void bmh(std.ng* _Alval, qmd_circular_arc* _Pdest, qmd_circular_arc* _Src)
        {
            Module1.bsw(_Alval, _Pdest, Module1.bsv(_Src));
        }
        
        /// <summary>
        /// Uses Module1.bsx on the source, then calls Module1.bqb.
        /// </summary>
        internal static unsafe void bmi(std.ng* _Alval, qmd_circular_arc* _Pdest, qmd_circular_arc* _Src)
        {
            Module1.bqb(_Alval, _Pdest, Module1.bsx(_Src));
        }
        
        /// <summary>
        /// Returns the qmd_circle pointer unchanged.
        /// </summary>
        internal static unsafe qmd_circle* bmj(qmd_circle* _Val)
        {
            qmd_circle* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Runs _Src through Module1.bsy and gives the result to Module1.bsz.
        /// </summary>
        internal static unsafe void bmk(std.ni* _Alval, qmd_circle* _Pdest, qmd_circle* _Src)
        {
            Module1.bsz(_Alval, _Pdest, Module1.bsy(_Src));
        }
        
        /// <summary>
        /// Chains Module1.bta on _Src into Module1.bqc.
        /// </summary>
        internal static unsafe void bml(std.ni* _Alval, qmd_circle* _Pdest, qmd_circle* _Src)
        {
            Module1.bqc(_Alval, _Pdest, Module1.bta(_Src));
        }
        
        /// <summary>
        /// Identity for qmd_elliptical_arc pointers.
        /// </summary>
        internal static unsafe qmd_elliptical_arc* bmm(qmd_elliptical_arc* _Val)
        {
            qmd_elliptical_arc* result = _Val;
            return result;
        }
        
        /// <summary>
        /// Forwards Module1.btb's result for _Src to Module1.btc.
        /// </summary>
        internal static unsafe void bmn(std.nk* _Alval, qmd_elliptical_arc* _Pdest, qmd_elliptical_arc* _Src)
        {
            Module1.btc(_Alval, _Pdest, Module1.btb(_Src));
        }
        
        /// <summary>
        /// Applies Module1.btd to _Src, then calls Module1.bqd.
        /// </summary>
        internal static unsafe void bmo(std.nk* _Alval, qmd_elliptical_arc* _Pdest, qmd_elliptical_arc* _Src)
        {
            Module1.bqd(_Alval, _Pdest, Module1.btd(_Src));
        }
        
        /// <summary>
        /// Delegates to Module1.bte with _First, _Last and _Ptr. The fourth argument is the address
        /// 12 bytes past a, reinterpreted as std.jj*, the same type bju takes as _Alval. The
        /// 12-byte offset depends on the memory layout of std.ii, so it must be updated if that
        /// layout changes.
        /// </summary>
        internal static unsafe qmd_point* bmp(std.ii* a, qmd_point* _First, qmd_point* _Last, qmd_point* _Ptr)
        {
            qmd_point* result = Module1.bte(_First, _Last, _Ptr, ((std.jj*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Like bmp: it passes the address 12 bytes into a, read as std.lr*, to Module1.btf
        /// together with the range pointers and _Ptr, and returns btf's result.
        /// </summary>
        internal static unsafe qmd_sectface* bmq(std.ij* a, qmd_sectface* _First, qmd_sectface* _Last, qmd_sectface* _Ptr)
        {
            qmd_sectface* result = Module1.btf(_First, _Last, _Ptr, ((std.lr*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Gets an iterator tag from Module1.btg for the same range and passes it to the
        /// four-argument bmr overload. C# overload resolution picks that overload by the extra
        /// std._Nonscalar_ptr_iterator_tag parameter, so this call does not recurse into itself.
        /// </summary>
        internal static unsafe void bmr(qmd_sectface* _First, qmd_sectface* _Last, std.lr* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.btg(_First, _Last);
            Module1.bmr(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Returns Module1.bth's result, using a plus 12 bytes read as std.lt* as the last
        /// argument.
        /// </summary>
        internal static unsafe qmd_segface* bms(std.ik* a, qmd_segface* _First, qmd_segface* _Last, qmd_segface* _Ptr)
        {
            qmd_segface* result = Module1.bth(_First, _Last, _Ptr, ((std.lt*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Tags the range with Module1.bti and hands it to the four-argument bmt overload, which is
        /// a different method from this one.
        /// </summary>
        internal static unsafe void bmt(qmd_segface* _First, qmd_segface* _Last, std.lt* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.bti(_First, _Last);
            Module1.bmt(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Forwards to Module1.btj, with a offset by 12 bytes and read as std.lv*.
        /// </summary>
        internal static unsafe qmd_ringsectface* bmu(std.il* a, qmd_ringsectface* _First, qmd_ringsectface* _Last, qmd_ringsectface* _Ptr)
        {
            qmd_ringsectface* result = Module1.btj(_First, _Last, _Ptr, ((std.lv*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Gets a tag from Module1.btk and passes it to the tag-taking bmv overload.
        /// </summary>
        internal static unsafe void bmv(qmd_ringsectface* _First, qmd_ringsectface* _Last, std.lv* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.btk(_First, _Last);
            Module1.bmv(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Calls Module1.btl with the range, _Ptr, and a plus 12 bytes read as std.lx*.
        /// </summary>
        internal static unsafe qmd_arcface* bmw(std.im* a, qmd_arcface* _First, qmd_arcface* _Last, qmd_arcface* _Ptr)
        {
            qmd_arcface* result = Module1.btl(_First, _Last, _Ptr, ((std.lx*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Adds the tag from Module1.btm and dispatches to the four-argument bmx overload.
        /// </summary>
        internal static unsafe void bmx(qmd_arcface* _First, qmd_arcface* _Last, std.lx* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.btm(_First, _Last);
            Module1.bmx(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Returns Module1.btn's result; the 12-byte offset into a is read as std.lz*.
        /// </summary>
        internal static unsafe qmd_circface* bmy(std.io* a, qmd_circface* _First, qmd_circface* _Last, qmd_circface* _Ptr)
        {
            qmd_circface* result = Module1.btn(_First, _Last, _Ptr, ((std.lz*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Tags the range via Module1.bto before calling the tag-taking bmz overload.
        /// </summary>
        internal static unsafe void bmz(qmd_circface* _First, qmd_circface* _Last, std.lz* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.bto(_First, _Last);
            Module1.bmz(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Delegates to Module1.btp with a offset by 12 bytes, read as std.mb*.
        /// </summary>
        internal static unsafe qmd_polyface* bna(std.ip* a, qmd_polyface* _First, qmd_polyface* _Last, qmd_polyface* _Ptr)
        {
            qmd_polyface* result = Module1.btp(_First, _Last, _Ptr, ((std.mb*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Gets a tag from Module1.btq and forwards it to the bnb overload that takes one.
        /// </summary>
        internal static unsafe void bnb(qmd_polyface* _First, qmd_polyface* _Last, std.mb* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.btq(_First, _Last);
            Module1.bnb(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Calls Module1.btr with the range pointers, _Ptr, and a plus 12 bytes read as std.md*.
        /// </summary>
        internal static unsafe qmd_cccollar* bnc(std.iq* a, qmd_cccollar* _First, qmd_cccollar* _Last, qmd_cccollar* _Ptr)
        {
            qmd_cccollar* result = Module1.btr(_First, _Last, _Ptr, ((std.md*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Passes the tag from Module1.bts to the four-argument bnd overload.
        /// </summary>
        internal static unsafe void bnd(qmd_cccollar* _First, qmd_cccollar* _Last, std.md* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.bts(_First, _Last);
            Module1.bnd(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Returns Module1.btt's result, using the std.mf pointer found 12 bytes into a.
        /// </summary>
        internal static unsafe qmd_cyl* bne(std.ir* a, qmd_cyl* _First, qmd_cyl* _Last, qmd_cyl* _Ptr)
        {
            qmd_cyl* result = Module1.btt(_First, _Last, _Ptr, ((std.mf*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Tags the range with Module1.btu and calls the tag-taking bnf overload.
        /// </summary>
        internal static unsafe void bnf(qmd_cyl* _First, qmd_cyl* _Last, std.mf* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.btu(_First, _Last);
            Module1.bnf(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Forwards to Module1.btv with a offset by 12 bytes, read as std.mh*.
        /// </summary>
        internal static unsafe qmd_cone* bng(std.it* a, qmd_cone* _First, qmd_cone* _Last, qmd_cone* _Ptr)
        {
            qmd_cone* result = Module1.btv(_First, _Last, _Ptr, ((std.mh*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Gets a tag from Module1.btw and dispatches to the four-argument bnh.
        /// </summary>
        internal static unsafe void bnh(qmd_cone* _First, qmd_cone* _Last, std.mh* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.btw(_First, _Last);
            Module1.bnh(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Calls Module1.btx with a plus 12 bytes read as std.mj*.
        /// </summary>
        internal static unsafe qmd_Cir_Rect_Reduction* bni(std.iu* a, qmd_Cir_Rect_Reduction* _First, qmd_Cir_Rect_Reduction* _Last, qmd_Cir_Rect_Reduction* _Ptr)
        {
            qmd_Cir_Rect_Reduction* result = Module1.btx(_First, _Last, _Ptr, ((std.mj*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Adds the tag from Module1.bty and calls the tag-taking bnj overload.
        /// </summary>
        internal static unsafe void bnj(qmd_Cir_Rect_Reduction* _First, qmd_Cir_Rect_Reduction* _Last, std.mj* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.bty(_First, _Last);
            Module1.bnj(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Returns Module1.btz's result, using the std.ml pointer found 12 bytes into a.
        /// </summary>
        internal static unsafe qmd_box* bnk(std.iv* a, qmd_box* _First, qmd_box* _Last, qmd_box* _Ptr)
        {
            qmd_box* result = Module1.btz(_First, _Last, _Ptr, ((std.ml*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Tags the range via Module1.bua and forwards it to the four-argument bnl.
        /// </summary>
        internal static unsafe void bnl(qmd_box* _First, qmd_box* _Last, std.ml* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.bua(_First, _Last);
            Module1.bnl(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Delegates to Module1.bub with a offset by 12 bytes, read as std.mo*.
        /// </summary>
        internal static unsafe qmd_paface* bnm(std.iw* a, qmd_paface* _First, qmd_paface* _Last, qmd_paface* _Ptr)
        {
            qmd_paface* result = Module1.bub(_First, _Last, _Ptr, ((std.mo*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Passes the tag from Module1.buc to the tag-taking bnn overload.
        /// </summary>
        internal static unsafe void bnn(qmd_paface* _First, qmd_paface* _Last, std.mo* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.buc(_First, _Last);
            Module1.bnn(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Calls Module1.bud with a plus 12 bytes read as std.mq*.
        /// </summary>
        internal static unsafe qmd_paface_zero_width* bno(std.ix* a, qmd_paface_zero_width* _First, qmd_paface_zero_width* _Last, qmd_paface_zero_width* _Ptr)
        {
            qmd_paface_zero_width* result = Module1.bud(_First, _Last, _Ptr, ((std.mq*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Gets a tag from Module1.bue and dispatches to the four-argument bnp.
        /// </summary>
        internal static unsafe void bnp(qmd_paface_zero_width* _First, qmd_paface_zero_width* _Last, std.mq* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.bue(_First, _Last);
            Module1.bnp(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Returns Module1.buf's result, using the std.ms pointer 12 bytes into a.
        /// </summary>
        internal static unsafe qmd_elbow* bnq(std.iy* a, qmd_elbow* _First, qmd_elbow* _Last, qmd_elbow* _Ptr)
        {
            qmd_elbow* result = Module1.buf(_First, _Last, _Ptr, ((std.ms*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Tags the range with Module1.bug before calling the tag-taking bnr.
        /// </summary>
        internal static unsafe void bnr(qmd_elbow* _First, qmd_elbow* _Last, std.ms* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.bug(_First, _Last);
            Module1.bnr(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Forwards to Module1.buh with a offset by 12 bytes, read as std.mu*.
        /// </summary>
        internal static unsafe qmd_nut* bns(std.iz* a, qmd_nut* _First, qmd_nut* _Last, qmd_nut* _Ptr)
        {
            qmd_nut* result = Module1.buh(_First, _Last, _Ptr, ((std.mu*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Adds the tag from Module1.bui and calls the four-argument bnt overload.
        /// </summary>
        internal static unsafe void bnt(qmd_nut* _First, qmd_nut* _Last, std.mu* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.bui(_First, _Last);
            Module1.bnt(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Calls Module1.buj with a plus 12 bytes read as std.mw*.
        /// </summary>
        internal static unsafe qmd_ballsegment* bnu(std.ja* a, qmd_ballsegment* _First, qmd_ballsegment* _Last, qmd_ballsegment* _Ptr)
        {
            qmd_ballsegment* result = Module1.buj(_First, _Last, _Ptr, ((std.mw*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Passes the tag from Module1.buk to the tag-taking bnv overload.
        /// </summary>
        internal static unsafe void bnv(qmd_ballsegment* _First, qmd_ballsegment* _Last, std.mw* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.buk(_First, _Last);
            Module1.bnv(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Returns Module1.bul's result, using the std.my pointer found 12 bytes into a.
        /// </summary>
        internal static unsafe qmd_ball* bnw(std.jb* a, qmd_ball* _First, qmd_ball* _Last, qmd_ball* _Ptr)
        {
            qmd_ball* result = Module1.bul(_First, _Last, _Ptr, ((std.my*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Gets a tag from Module1.bum and dispatches to the four-argument bnx.
        /// </summary>
        internal static unsafe void bnx(qmd_ball* _First, qmd_ball* _Last, std.my* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.bum(_First, _Last);
            Module1.bnx(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Delegates to Module1.bun with a offset by 12 bytes, read as std.na*.
        /// </summary>
        internal static unsafe qmd_cpcollar* bny(std.jc* a, qmd_cpcollar* _First, qmd_cpcollar* _Last, qmd_cpcollar* _Ptr)
        {
            qmd_cpcollar* result = Module1.bun(_First, _Last, _Ptr, ((std.na*)((nint)a + 12)));
            return result;
        }
        
        /// <summary>
        /// Tags the range via Module1.buo and forwards it to the tag-taking bnz overload.
        /// </summary>
        internal static unsafe void bnz(qmd_cpcollar* _First, qmd_cpcollar* _Last, std.na* _Al)
        {
            std._Nonscalar_ptr_iterator_tag iteratorTag = Module1.buo(_First, _Last);
            Module1.bnz(_First, _Last, _Al, iteratorTag);
        }
        
        /// <summary>
        /// Calls Module1.bup with the range, _Ptr, and a plus 12 bytes read as std.nc*. Unlike the
        /// other range types, qmd_torus has no tag-dispatching companion here.
        /// </summary>
        internal static unsafe qmd_torus* boa(std.jd* a, qmd_torus* _First, qmd_torus* _Last, qmd_torus* _Ptr)
        {
            qmd_torus* result = Module1.bup(_First, _Last, _Ptr, ((std.nc*)((nint)a + 12)));
            return result;
        }
    }
}
