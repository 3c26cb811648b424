/*
 * Rox holds two shorts, a long and a bool. The context constructor runs arm, and arm runs __init,
 * which sets them to 2, 4278190080, 1 and false. __getDeepCopy builds a new instance with those
 * defaults and then __MOVE copies the four fields one by one. All four are value types, so the
 * copy shares no state with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    
    
    public class Rox {
        
        public short roy;
        
        public long ane;
        
        public short vi;
        
        public bool hrb;
        
        public Rox(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.roy = ((short)(2));
            // The literal is larger than int.MaxValue, so it is written as long; it matches the
            // value Rop.hzm resets to.
            this.ane = ((long)(4278190080));
            this.vi = ((short)(1));
            this.hrb = false;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rox i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rox(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        /// <summary>
        /// Each field is a value type, so a plain assignment is enough to make the copy independent
        /// of obj.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rox f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Rox)(obj));
            this.roy = f.roy;
            this.ane = f.ane;
            this.vi = f.vi;
            this.hrb = f.hrb;
        }
        
        /// <summary>
        /// arm ignores both bool arguments, resets the four fields through __init, and returns
        /// false.
        /// </summary>
        public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
