/*
 * Roc holds one bool flag, hrj, which is reset to false. The context constructor calls arm, and
 * arm calls __init to do that reset. __getDeepCopy builds a fresh instance with the parameterless
 * constructor, so no reset runs, and then copies the flag from the source with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    public class Roc {
        
        public bool hrj;
        
        public Roc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// No reset runs here, so hrj stays at the language default of false. __getDeepCopy uses
        /// this constructor because __MOVE overwrites hrj straight afterwards.
        /// </summary>
        public Roc() {
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.hrj = false;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Roc i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Roc();
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Roc f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Roc)(obj));
            this.hrj = f.hrj;
        }
        
        /// <summary>
        /// cqm and baj are not read. arm resets the object through __init and returns false for
        /// every input.
        /// </summary>
        public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
