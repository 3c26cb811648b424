/*
 * Roe holds a bool that resets to true and a reference to a visuelembase.Bpw that resets to null.
 * The context constructor runs arm, and arm runs __init to set both defaults. __getDeepCopy builds
 * a new instance through that same constructor and then overwrites both fields with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    public class Roe {
        
        public bool rof;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bpw rog;
        
        public Roe(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // rof is reset to true, unlike the flag in Roc, so a freshly built Roe starts with
            // this flag set.
            this.rof = true;
            this.rog = null;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Roe i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Roe(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Roe f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Roe)(obj));
            this.rof = f.rof;
            // rog is copied as a reference, so a copy from __getDeepCopy and its source share one
            // Bpw instance. A change made to that object through either one is visible through the
            // other.
            this.rog = f.rog;
        }
        
        /// <summary>
        /// cqm and baj are ignored; arm only resets the fields through __init and returns false.
        /// </summary>
        public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
