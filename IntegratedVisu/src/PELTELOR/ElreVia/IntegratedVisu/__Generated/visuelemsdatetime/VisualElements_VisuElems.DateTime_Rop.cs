/*
 * Rop holds an __IecString that defaults to "<default>", two long values and a bool that defaults
 * to false. The context constructor runs arm, and arm runs __init to set these defaults.
 * __getDeepCopy builds a new Rop through that constructor, so the defaults are set first, and then
 * __MOVE overwrites all four fields from the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    public class Rop {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hzd;
        
        public long hzm;
        
        public bool roq;
        
        public long hpp;
        
        public Rop(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.hzd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("<default>");
            // Both literals are written as long. Each is larger than int.MaxValue (for example
            // 4278190080 > 2147483647), so neither fits in an int.
            this.hzm = ((long)(4278190080));
            this.roq = false;
            this.hpp = ((long)(4283453520));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rop i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rop(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rop f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rop)(obj));
            // The string is copied in place through __IecString.__MOVE. This needs this.hzd to be
            // non-null, which __init ensures; the other three fields are plain value copies.
            this.hzd.__MOVE(f.hzd);
            this.hzm = f.hzm;
            this.roq = f.roq;
            this.hpp = f.hpp;
        }
        
        /// <summary>
        /// cqm and baj are not used; arm restores the defaults through __init and returns false.
        /// </summary>
        public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
