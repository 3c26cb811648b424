/*
 * Keeps two integer values that can be reset to zero, copied from another instance, or duplicated
 * into a new instance. Check resets both values and returns false, and the constructor that takes
 * a context calls it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public class StateChecker {
        public int FirstValue;
        public int SecondValue;
        public StateChecker(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = (__GlobalContext)(object)GlobalContext;
            // Through Check and __init, an instance built this way starts with both values at 0.
            Check(false, false, GlobalContext);
        }
        public StateChecker() {
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = (__GlobalContext)(object)GlobalContext;
            FirstValue = 0;
            SecondValue = 0;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = (__GlobalContext)(object)GlobalContext;
            StateChecker i = new StateChecker();
            // The new instance is built with the parameterless constructor, and __MOVE then copies
            // this instance's values into it.
            i.__MOVE(this, GlobalContext);
            return i;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // If obj is not a StateChecker, this cast throws InvalidCastException.
            StateChecker f = (StateChecker)obj;
            FirstValue = f.FirstValue;
            SecondValue = f.SecondValue;
        }

        public virtual bool Check(bool firstInput, bool secondInput, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Because of this reset, FirstValue and SecondValue are 0 after each call.
            __init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
