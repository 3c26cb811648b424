/*
 * Holds two flags, hyx and hyy, both false after __init, plus virtual hooks whose bodies here do
 * nothing. hzd, hze, hzh, hzi and hzj return false, and alb, hzk and hzl are empty, so any other
 * behaviour must come from a subclass override. The constructor calls arm, arm calls __init and
 * returns false, and __getDeepCopy builds a new instance and copies both flags through __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
    
    
    public class Aha {
        
        public bool hyx;
        
        public bool hyy;
        
        public Aha(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.hyx = false;
            this.hyy = false;
        }

        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Aha dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Aha(GlobalContext);
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        /// <summary>
        /// obj is cast to Aha, so any other type throws InvalidCastException.
        /// </summary>
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Aha source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Aha)(obj));
            this.hyx = source.hyx;
            this.hyy = source.hyy;
        }

        public virtual bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }

        /// <summary>
        /// Returns false in every case; hze, hzh, hzi and hzj below behave the same way.
        /// </summary>
        public virtual bool hzd(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rtnValue = false;
            return rtnValue;
        }

        public virtual bool hze(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rtnValue = false;
            return rtnValue;
        }

        public virtual bool hzh(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rtnValue = false;
            return rtnValue;
        }

        public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        public virtual bool hzi(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rtnValue = false;
            return rtnValue;
        }

        public virtual bool hzj(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool rtnValue = false;
            return rtnValue;
        }

        /// <summary>
        /// Empty hook, like hzl and alb.
        /// </summary>
        public virtual void hzk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        public virtual void hzl(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
