/*
 * Base class whose virtual methods supply inert defaults: the queries return false, 0 or a new
 * __IecString, and alb, hyj and hyn take their input and change nothing. Agx derives from it and
 * overrides these methods to reach real variables. __init sets equ to 16777215 and eqw to false.
 * The constructor calls the virtual arm, so in a derived object the override runs before the
 * derived constructor body.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    
    
    public class Agy {
        
        public long equ;
        
        public bool eqw;
        
        public Agy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.equ = ((long)(16777215));
            this.eqw = false;
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Agy dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Agy(GlobalContext);
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        /// <summary>
        /// Copies only equ and eqw, so a derived class that overrides __MOVE must copy them itself,
        /// as Agx does.
        /// </summary>
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Agy source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Agy)(obj));
            this.equ = source.equ;
            this.eqw = source.eqw;
        }

        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }

        public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Always false here; an override decides when a subclass reports otherwise.
        /// </summary>
        public virtual bool hyi(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rtnValue = false;
            return rtnValue;
        }

        public virtual void hyj(int hyo, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Always 0 here.
        /// </summary>
        public virtual int hyk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int rtnValue = 0;
            return rtnValue;
        }

        public virtual _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hyl(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rtnValue = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            return rtnValue;
        }

        public virtual bool hym(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rtnValue = false;
            return rtnValue;
        }

        /// <summary>
        /// Only the local parameter is reassigned, so the caller sees no change.
        /// </summary>
        public virtual void hyn(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hyp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            hyp = hyp.__getDeepCopy();
        }
    }
}
