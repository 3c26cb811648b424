/*
 * Holds one chart sample as a short flag and a long value. The constructor runs Initialize, which
 * calls __init to zero both fields. __getDeepCopy builds a fresh instance and fills it from this
 * one through __MOVE. Both fields are value types, so a copy shares nothing with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
    
    
    public class SamplePoint {
        
        public short Flag;
        
        public long Value;
        
        public SamplePoint(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast result is not used, but the cast still throws InvalidCastException when the
            // context is not a __GlobalContext; a null context passes.
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Flag = 0;
            this.Value = 0L;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            SamplePoint i;
            i = new SamplePoint(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            SamplePoint f = ((SamplePoint)(obj));
            this.Flag = f.Flag;
            this.Value = f.Value;
        }
        
        /// <summary>
        /// Always returns false, and retain and inCopy are not read.
        /// </summary>
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
