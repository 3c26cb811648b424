/*
 * Holds one boolean flag, which arm resets to false and which __MOVE and __getDeepCopy copy
 * between instances.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    
    public class Knp {
        
        public bool knq;
        
        public Knp(IGlobalContext GlobalContext) {
            __GlobalContext str = ((__GlobalContext)(GlobalContext));
            // Building with a context runs arm, so knq starts false; arm ignores both boolean
            // arguments.
            this.arm(false, false, GlobalContext);
        }
        
        public Knp() {
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext str = ((__GlobalContext)(GlobalContext));
            this.knq = false;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext str = ((__GlobalContext)(GlobalContext));
            // The parameterless constructor skips __init, so knq stays at its default of false
            // until __MOVE copies the source value.
            Knp target = new Knp();
            target.__MOVE(this, GlobalContext);
            return target;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException when obj is not a Knp.
            Knp source = ((Knp)(obj));
            this.knq = source.knq;
        }
        
        public virtual bool arm(bool dod, bool baj, IGlobalContext GlobalContext) {
            // Each call resets knq to false, and the result is false whatever dod and baj are.
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
