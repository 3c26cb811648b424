/*
 * Holds six settings: three bools and three shorts. __init sets their defaults: fqe and fqf true,
 * fco 20, fqg 40, fcp 20 and iwq false. Only the constructor that takes a context applies these
 * defaults, through arm and __init. The parameterless constructor leaves every field at false or
 * 0.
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
    public class Akm
    {
        
        public bool fqe;
        
        public bool fqf;
        
        public short fco;
        
        public short fqg;
        
        public short fcp;
        
        public bool iwq;
        
        public Akm(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public Akm()
        {
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            this.fqe = true;
            this.fqf = true;
            this.fco = 20;
            this.fqg = 40;
            this.fcp = 20;
            this.iwq = false;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = ((__GlobalContext)(GlobalContext));
            // The parameterless constructor is enough here, because __MOVE overwrites all six
            // fields right after and the skipped defaults never show.
            Akm __cpy = new Akm();
            __cpy.__MOVE(this, GlobalContext);
            return __cpy;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Every field is a bool or a short, so the copy shares nothing with its source.
            Akm __typed_cpy = ((Akm)(obj));
            this.fqe = __typed_cpy.fqe;
            this.fqf = __typed_cpy.fqf;
            this.fco = __typed_cpy.fco;
            this.fqg = __typed_cpy.fqg;
            this.fcp = __typed_cpy.fcp;
            this.iwq = __typed_cpy.iwq;
        }
        
        public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }
}
