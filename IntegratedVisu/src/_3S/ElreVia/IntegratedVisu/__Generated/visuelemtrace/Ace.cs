/*
 * Routes three requests through a connected element and reads the answers back. Each of hls, hlt
 * and hlw fills the shared ewl object with a selector from Ael and arguments masked to their low
 * 32 bits. It then calls ConO.ElementCall with ConE and Ver and, on success, reads a result from
 * ewl. The constructor calls arm, which runs __init to create ewl, so ewl exists before any
 * request. All three methods reuse the same ewl, so fields set by one call remain for the next.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.VisuGenerated;
using System;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    public class Ace : Acf
    {
        public Aek ewl;
        public Ace(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext __gl = (__GlobalContext)(Object)GlobalContext;
            // arm ignores both flags; it only runs __init, which creates ewl, and returns false.
            arm(false, false, GlobalContext);
        }
        public override void __init(IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __gl = (__GlobalContext)(Object)GlobalContext;
            ewl = new Aek(GlobalContext);
        }
        public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
        {
            __GlobalContext __gl = (__GlobalContext)(Object)GlobalContext;
            Ace __copyInstance = new Ace(GlobalContext);
            __copyInstance.__MOVE(this, GlobalContext);
            return __copyInstance;
        }
        public override void __MOVE(
            object obj,
            _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Ace __instance = (Ace) obj;
            Executed = __instance.Executed;
            ConN = __instance.ConN;
            ConP = __instance.ConP;
            ConO = __instance.ConO;
            ConE = __instance.ConE;
            Ver = __instance.Ver;
            // ewl is taken through its own __getDeepCopy, not by copying the reference.
            ewl = (Aek)__instance.ewl.__getDeepCopy(GlobalContext);
        }

       
        public override bool arm(bool increment, bool decrement, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // __init replaces ewl with a new Aek, so calling arm again drops anything an earlier
            // request left in ewl.
            __init(GlobalContext);
            bool arm = false;
            return arm;
        } // Init
        
        public override __IecString hls( Int64 hlx , Int64 hly , __IecString msg , _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __gl = (__GlobalContext)(Object)GlobalContext;
            __IecString No = null;
            
            // If ConO equals __gl.Visuelembase.E.yd, no call is made and null is returned.
            if((object)ConO != __gl.Visuelembase.E.yd)
            {
                ewl.ewm = __gl.Visuelemtrace.Ael.hoo ;
                // Masking with 4294967295 keeps the low 32 bits: -1 becomes 4294967295, and
                // 0x100000005 becomes 5.
                ewl.hoj = hlx & 4294967295;
                ewl.hok = hly & 4294967295;
                // dao is read only when ElementCall returns true; otherwise the result stays null.
                if (ConO.ElementCall((IVisualElementIEC)ConE, Ver, ewl, GlobalContext))
                    No = ewl.dao;
            }
            return No ;
            
        }

        public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public override __IecString hlt( Int64 hlx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __gl = (__GlobalContext)(Object)GlobalContext;
            __IecString No = null;
            
            if((object)ConO != __gl.Visuelembase.E.yd)
            {
                ewl.ewm = __gl.Visuelemtrace.Ael.hon ;
                // hlt sets only hoj, so hok keeps whatever an earlier hls call stored.
                ewl.hoj = hlx & 4294967295 ;
                if (ConO.ElementCall((IVisualElementIEC)ConE, Ver, ewl, GlobalContext))
                    No = ewl.dao;
            }
            return No ;
            
        }                      

        public override Int64 hlw(Int64 hma, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __gl = (__GlobalContext)(Object)GlobalContext;
            Int64 aal = 0;
            
            if((object)ConO != __gl.Visuelembase.E.yd)
            {
                ewl.ewm = __gl.Visuelemtrace.Ael.hol;
                ewl.hma = hma & 4294967295;
                if (ConO.ElementCall((IVisualElementIEC)ConE, Ver, ewl, GlobalContext))
                    aal = ewl.hok & 4294967295;
            }
            return aal;
        }

    } // Ace
}
