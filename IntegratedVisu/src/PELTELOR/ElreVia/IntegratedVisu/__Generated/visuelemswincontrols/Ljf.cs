/*
 * Holds two online variable values that start at their defaults and can be copied into a fresh
 * instance.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    public class Ljf {
        
        public OnlineVariableValue ljg;
        
        public OnlineVariableValue ljh;
        
        /// <summary>
        /// Construction runs arm, which calls __init, so both fields begin at their default values.
        /// </summary>
        public Ljf(IGlobalContext GlobalContext) {
            __GlobalContext f = (__GlobalContext)(object)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext f = (__GlobalContext)(object)GlobalContext;
            ljg = default(OnlineVariableValue);
            ljh = default(OnlineVariableValue);
        }
        
        /// <summary>
        /// The new instance is first reset by its constructor, then takes this instance's field
        /// values through __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext f = (__GlobalContext)(object)GlobalContext;
            Ljf fb_temp = new Ljf(GlobalContext);
            fb_temp.__MOVE(this, GlobalContext);
            return fb_temp;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            // The cast throws if obj is not an Ljf.
            Ljf fb = ((Ljf)(obj));
            ljg = fb.ljg;
            ljh = fb.ljh;
        }
        
        /// <summary>
        /// Both flags are ignored; the call only resets the fields and always returns false.
        /// </summary>
        public virtual bool arm(
                    bool crs, 
                    bool baj, 
                    IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            // Return value
            bool baq = default(bool);
            return baq;
        }
    }
}
