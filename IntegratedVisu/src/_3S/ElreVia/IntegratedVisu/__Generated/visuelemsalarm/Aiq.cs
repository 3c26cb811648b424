/*
 * Orders two alarm stubs by the number each reports from GetState, and falls back to base.ifl when
 * the two states match. A larger state for ifm yields Aij.igf and a smaller one Aij.igd. This is
 * the same mapping Aio applies to its byte values, so both sort in the same direction on their
 * key. Construction, initialization and copying repeat the chain used by the sibling classes.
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
    public class Aiq : Aig, Aii
    {
        public Aiq(IGlobalContext GlobalContext) : 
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
            Aiq __cpy = new Aiq(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Aiq __typed_cpy = ((Aiq)(obj));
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
            short i1 = ((short)(0));
            short j1 = ((short)(0));
            // GetState is called once per stub on every comparison. A null stub throws
            // NullReferenceException here, before any comparison happens.
            i1 = ifm.GetState(GlobalContext);
            j1 = ifn.GetState(GlobalContext);
            // Example: states 2 and 2 go to base.ifl, states 3 and 1 give igf, and states 1 and 3
            // give igd.
            if ((i1 == j1))
            {
                result = base.ifl(ifm, ifn, GlobalContext);
            }
            else
            {
                if ((i1 > j1))
                {
                    result = _globalContext.Visuelemsalarm.Aij.igf;
                }
                else
                {
                    result = _globalContext.Visuelemsalarm.Aij.igd;
                }
            }
            return result;
        }
        
        public override void alb(IGlobalContext GlobalContext)
        {
        }
    }
}
