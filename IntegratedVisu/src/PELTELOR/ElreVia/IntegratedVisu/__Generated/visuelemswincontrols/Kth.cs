/*
 * Kth holds a short value and a text style, and __init resets them to zero and the context's
 * Visuelembase.Commands.Texts style. The constructor reaches __init through arm, so every new
 * instance starts reset. __getDeepCopy builds such an instance and then overwrites both fields
 * from the source through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    
    
    public class Kth {
        
        public short kti;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle ktj;
        
        public Kth(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.arm(false, false,GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // GlobalContext must be a __GlobalContext, or this cast throws InvalidCastException.
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.kti = 0;
            this.ktj = __context.Visuelembase.Commands.Texts;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Kth __tmp_1_1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Kth(GlobalContext);
            __tmp_1_1.__MOVE(this,GlobalContext);
            return __tmp_1_1;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // A null obj passes this cast but fails on the field read below, and an object of
            // another type throws InvalidCastException.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Kth __tmp_1_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Kth) (obj));
            this.kti = __tmp_1_1.kti;
            this.ktj = __tmp_1_1.ktj;
        }
        
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            // Both flags are ignored, so arm always returns false and only the reset has an
            // effect.
            bool result = false;
            return result;
        }
    }
}
