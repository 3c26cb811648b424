/*
 * Holds an array of visual elements, a parallel array of element numbers and a count, all reset to
 * null and zero when constructed. Construction runs FB_Init, which calls __init. __getDeepCopy
 * builds a fresh instance and then __MOVE copies the field values into it, so the copy refers to
 * the same arrays as the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    using PELTELOR.ElreVia.VisuGenerated;
    
    
    public class VisuElements {
        
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements;
        
        public short[] elementNumbers;
        
        public short count;
        
        public VisuElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException if GlobalContext is not a __GlobalContext.
            __GlobalContext __Globals = ((__GlobalContext)(GlobalContext));
            this.FB_Init(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
        {
            __GlobalContext __Globals = ((__GlobalContext)(GlobalContext));
            this.elements = null;
            this.elementNumbers = null;
            this.count = ((short)(0));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
        {
            __GlobalContext __Globals = ((__GlobalContext)(GlobalContext));
            VisuElements ret = new VisuElements(GlobalContext);
            ret.__MOVE(this, GlobalContext);
            return ret;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
        {
            // Only array references are assigned, so later edits to array contents are seen
            // through both objects.
            VisuElements vars = ((VisuElements)(obj));
            this.elements = vars.elements;
            this.elementNumbers = vars.elementNumbers;
            this.count = vars.count;
        }
        
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            // The two flags are not read here, and the result is always false.
            bool result = false;
            return result;
        }
    }
}
