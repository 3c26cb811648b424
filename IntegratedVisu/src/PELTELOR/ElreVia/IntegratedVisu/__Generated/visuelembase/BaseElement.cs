/*
 * Minimal element with a copy and reset protocol. The constructor calls Reset, and Reset calls the
 * virtual __init and returns false. __getDeepCopy builds a new instance and then pulls state into
 * it through __MOVE. Here __init and __MOVE touch no fields, so a subclass overrides them to set
 * up and copy its own state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;


    
     
    public class BaseElement {
        public BaseElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            // Reset is virtual, so when a subclass is constructed this call already runs the
            // subclass's Reset and __init.
            Reset(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            BaseElement temp = new BaseElement(GlobalContext);
            temp.__MOVE(this, GlobalContext);
            return temp;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            BaseElement source = ((BaseElement)(obj));
        }
        public virtual bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
