/*
 * Orders two alarm stubs by their text. The inherited ifi yields the text under key Afu.ibo for
 * each stub, and _globalContext.Stringutils.igk compares the two raw string values. When igk
 * returns Aij.ige, the comparison counts as undecided and base.ifl decides instead. Any other
 * result from igk is returned unchanged. Unlike Aio, the working strings here are created without
 * a size argument.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    using _3S.ElreVia.Core.Objects;
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.CoreIEC611312;
    using _3S.ElreVia.IntegratedVisu.__Generated;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using _3S.ElreVia.IntegratedVisu.__Generated.standarddt;
    using _3S.ElreVia.IntegratedVisu.__Generated.standardlib;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemscheduler;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsremote;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemstags;
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.AlarmTable;
    public class Aip : Aig, Aii
    {
        public Aip(IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
        }
        
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            Aip __cpy = new Aip(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Aip __typed_cpy = ((Aip)(obj));
            this.iff = __typed_cpy.iff;
            this.amm = __typed_cpy.amm;
            this.ifg = __typed_cpy.ifg;
            this.ifh = __typed_cpy.ifh;
        }
        
        public override bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
        
        public override short ifl(IAlarmMetaObjectStub3 ifm, IAlarmMetaObjectStub3 ifn, IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            short result = 0;
            __IecString var;
            __IecString seg_0_var = new __IecString();
            __IecString seg_1_var = new __IecString();
            __IecString html_seg_1_var;
            __IecString seg_2_var = new __IecString();
            __IecString seg_3_var = new __IecString();
            // Each text is wrapped in a temporary __IecString and moved into seg_2_var or
            // seg_3_var. igk then receives their .value contents rather than the __IecString
            // objects.
            html_seg_1_var = new __IecString(this.ifi(_globalContext.Visuelemsalarm.Afu.ibo, ifm, GlobalContext));
            seg_2_var.__MOVE(html_seg_1_var);
            html_seg_1_var = new __IecString(this.ifi(_globalContext.Visuelemsalarm.Afu.ibo, ifn, GlobalContext));
            seg_3_var.__MOVE(html_seg_1_var);
            // Argument order matters: ifm's text is passed first, so swapping the stubs swaps the
            // operands igk sees.
            result = _globalContext.Stringutils.igk(seg_2_var.value, seg_3_var.value, GlobalContext);
            // Only the exact value Aij.ige triggers the fallback, so igk must return that value
            // for texts it treats as tied. Any other value, even one other than igd or igf, goes
            // straight back to the caller.
            if ((result == _globalContext.Visuelemsalarm.Aij.ige))
            {
                result = base.ifl(ifm, ifn, GlobalContext);
            }
            return result;
        }
        
        public override void alb(IGlobalContext GlobalContext)
        {
        }
    }
}
