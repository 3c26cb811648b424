/*
 * Overrides ifp so that it returns the alarm stub's inactive timestamp. Everything else runs the
 * usual construct, initialize and copy chain. The constructor calls arm, and arm calls __init,
 * which runs base.__init first, so the inherited state is reset before anything else happens.
 * __getDeepCopy builds a fresh Aim that way and then lets __MOVE overwrite the four inherited
 * fields iff, amm, ifg and ifh with the source's values.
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
    public class Aim : Aig
    {
        public Aim(IGlobalContext GlobalContext) : 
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
            Aim __cpy = new Aim(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Plain assignment: a reference-typed field ends up shared between source and copy,
            // while a value-typed one is duplicated.
            Aim __typed_cpy = ((Aim)(obj));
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
        
        public override long ifp(IAlarmMetaObjectStub3 ifs, IGlobalContext GlobalContext)
        {
            long result = 0;
            // The timestamp is read from the stub on every call and nothing is cached, so a stub
            // whose state changes gives a new result. A null ifs throws NullReferenceException
            // here.
            result = ifs.GetTimestampInactive(GlobalContext);
            return result;
        }
        
        public override void alb(IGlobalContext GlobalContext)
        {
        }
    }
}
