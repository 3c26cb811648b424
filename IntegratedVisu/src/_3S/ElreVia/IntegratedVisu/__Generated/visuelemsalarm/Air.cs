/*
 * Holds an int igx and a long array igy. Otherwise it provides virtual hooks that do nothing (alb,
 * Initialize) and methods that return false (fbh, SetClientData), all of which subclasses can
 * override. The constructor calls the virtual arm, which calls __init. Because arm is virtual, an
 * override in a subclass runs before that subclass's own constructor body. __init resets igx to 0
 * and builds a new igy array.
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
    public class Air
    {
        
        public long[] igy;
        
        public int igx;
        
        public Air(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.igx = 0;
            // The array comes from __ArrayCopy.__CREATE_22 with the dimension list {1}. Each
            // __init call replaces igy with a new array and drops whatever reference was held
            // before.
            this.igy = __ArrayCopy.__CREATE_22(new int[] {
                        1}, GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            Air __cpy = new Air(GlobalContext);
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Air __typed_cpy = ((Air)(obj));
            this.igx = __typed_cpy.igx;
            // igy is an array, so after __MOVE the copy and its source share one array, and writes
            // through either are seen by both.
            this.igy = __typed_cpy.igy;
        }
        
        public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
        
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        
        public virtual bool fbh(bool baj, IGlobalContext GlobalContext)
        {
            // result is never assigned, so fbh returns false for every input.
            bool result = default(bool);
            return result;
        }
        
        public virtual void Initialize(IGlobalContext GlobalContext)
        {
        }
        
        public virtual bool SetClientData(Dz qo, IGlobalContext GlobalContext)
        {
            // As with fbh, the result stays at its default, so qo is ignored and false is
            // returned.
            bool result = default(bool);
            return result;
        }
    }
}
