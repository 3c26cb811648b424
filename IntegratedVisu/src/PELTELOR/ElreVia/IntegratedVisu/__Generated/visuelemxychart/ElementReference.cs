/*
 * Pairs a short Index with a reference to a ClientData2 object. Construction goes through
 * Initialize to __init, which sets Index to 0 and ClientData to null. __getDeepCopy builds such an
 * instance and overwrites both fields with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {

    public class ElementReference {
        
        public short Index;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData;
        
        public ElementReference(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Index = 0;
            this.ClientData = null;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            ElementReference i;
            i = new ElementReference(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException when obj is not an ElementReference, and a null
            // obj throws NullReferenceException at the Index read.
            ElementReference f = ((ElementReference)(obj));
            this.Index = f.Index;
            // ClientData is copied by reference, so the copy and the source share one ClientData
            // object.
            this.ClientData = f.ClientData;
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Both flags are ignored. Every call resets the two fields and returns false, and
            // ClientData is dropped rather than cleared.
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
