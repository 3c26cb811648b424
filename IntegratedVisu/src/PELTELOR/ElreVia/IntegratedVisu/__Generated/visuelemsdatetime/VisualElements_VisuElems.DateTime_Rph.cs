/*
 * Rph holds a single long, ane, that resets to 0. The context constructor runs arm, and arm runs
 * __init to do that reset. The parameterless constructor skips the reset, and __getDeepCopy uses
 * it before __MOVE copies ane from the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    public class Rph {
        
        public long ane;
        
        public Rph(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// No reset runs here, so ane stays at the language default of 0 until __MOVE or __init
        /// sets it.
        /// </summary>
        public Rph() {
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.ane = ((long)(0));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rph i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rph();
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rph f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rph)(obj));
            this.ane = f.ane;
        }
        
        /// <summary>
        /// cqm and baj are not read; arm resets ane to 0 through __init and returns false.
        /// </summary>
        public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
