/*
 * Orders two alarm stubs by a one-byte number read from their text. For each stub it asks the
 * inherited ifi for the text under key Afu.ibn, converts that text with STRING_TO_BYTE and
 * compares the two numbers. A smaller number for ifm yields Aij.igd and a larger one Aij.igf.
 * Equal numbers hand the decision to base.ifl, so ties are broken by whatever ordering Aig
 * applies. Construction, __init and __MOVE follow the same chain as the sibling classes.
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
    public class Aio : Aig, Aii
    {
        public Aio(IGlobalContext GlobalContext) : 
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
            Aio __cpy = new Aio(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Aio __typed_cpy = ((Aio)(obj));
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
            __IecString seg_0_var = new __IecString(3);
            __IecString seg_1_var = new __IecString(3);
            __IecString html_seg_1_var;
            __IecString seg_2_var = new __IecString(3);
            __IecString seg_3_var = new __IecString(3);
            short i1 = ((short)(0));
            short j1 = ((short)(0));
            // The text is wrapped in a new __IecString and then moved into seg_2_var, which was
            // created with the argument 3. The same temporary variable is reused for the second
            // stub just below.
            html_seg_1_var = new __IecString(this.ifi(_globalContext.Visuelemsalarm.Afu.ibn, ifm, GlobalContext));
            seg_2_var.__MOVE(html_seg_1_var);
            html_seg_1_var = new __IecString(this.ifi(_globalContext.Visuelemsalarm.Afu.ibn, ifn, GlobalContext));
            seg_3_var.__MOVE(html_seg_1_var);
            // The & 255 keeps the widened value within 0 to 255 before it is stored as a short.
            // Example: texts "12" and "7" give i1 = 12 and j1 = 7.
            i1 = ((short)((__ConversionFunctions.STRING_TO_BYTE(seg_2_var) & 255)));
            j1 = ((short)((__ConversionFunctions.STRING_TO_BYTE(seg_3_var) & 255)));
            // Tracing 12 against 7: i1 < j1 is false and i1 > j1 is true, so the result is
            // Aij.igf. Swapping the stubs gives Aij.igd.
            if ((i1 < j1))
            {
                result = _globalContext.Visuelemsalarm.Aij.igd;
            }
            else
            {
                if ((i1 > j1))
                {
                    result = _globalContext.Visuelemsalarm.Aij.igf;
                }
                else
                {
                    // Reached only when both bytes are equal, for example two texts that both
                    // convert to 5.
                    result = base.ifl(ifm, ifn, GlobalContext);
                }
            }
            return result;
        }
        
        public override void alb(IGlobalContext GlobalContext)
        {
        }
    }
}
