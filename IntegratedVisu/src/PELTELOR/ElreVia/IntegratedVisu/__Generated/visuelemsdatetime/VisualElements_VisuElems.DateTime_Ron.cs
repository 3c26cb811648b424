/*
 * Ron pairs an __IecString that starts empty with a Rop child. The context constructor runs arm,
 * and arm runs __init, which creates both fields. __MOVE copies the string into this object's own
 * string instance and replaces roo with a deep copy, so a copy does not share the Rop with its
 * source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    public class Ron {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hzd;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rop roo;
        
        public Ron(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.hzd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
            this.roo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rop(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ron i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ron(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ron f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Ron)(obj));
            // The string is copied through hzd's own __MOVE into the existing instance, not by
            // reassigning the reference. This needs this.hzd to be non-null, which __init makes
            // true for objects built with the context constructor.
            this.hzd.__MOVE(f.hzd);
            // roo is replaced by the result of Rop.__getDeepCopy, and the Rop made during
            // construction is dropped. A null f.roo throws here.
            this.roo = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rop)(f.roo.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// arm ignores cqm and baj, resets both fields through __init, and returns false.
        /// </summary>
        public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
