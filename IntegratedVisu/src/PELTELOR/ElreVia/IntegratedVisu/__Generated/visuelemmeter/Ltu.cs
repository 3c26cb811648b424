/*
 * Groups the values kept in an element's ltm: the text lto, a nested Ltw record in ltv and the
 * flag lty. The constructor runs arm, which calls __init, so every new Ltu starts with an empty
 * lto, a fresh ltv and lty false. __getDeepCopy relies on this by constructing first and then
 * letting __MOVE overwrite the fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    
    
    public class Ltu {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lto;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltw ltv;

        public bool lty;

        public Ltu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextTypedRef = ((__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextTypedRef = ((__GlobalContext)(GlobalContext));
            this.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
            this.ltv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltw(GlobalContext);
            this.lty = false;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextTypedRef = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltu ___tmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltu(GlobalContext);
            ___tmpCopy.__MOVE(this, GlobalContext);
            return ___tmpCopy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltu ___sourceTypedRef = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltu)(obj));
            // lto must already exist, which construction guarantees. It stays the same object and
            // has its __MOVE called with the source's lto, while ltv is replaced by the result of
            // __getDeepCopy.
            this.lto.__MOVE(___sourceTypedRef.lto);
            this.ltv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Ltw)(___sourceTypedRef.ltv.__getDeepCopy(GlobalContext)));
            this.lty = ___sourceTypedRef.lty;
        }

        /// <summary>
        /// Resets all three fields through __init and returns false in every case.
        /// </summary>
        public virtual bool arm(bool dqc, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ReturnValue = false;
            return ReturnValue;
        }
    }
}
