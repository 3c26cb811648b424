/*
 * Wraps a single string, jin, which __init sets to empty and the constructor initialises through
 * arm. __MOVE copies the source text into the existing jin instead of replacing the reference, so
 * jin must already exist, which the constructor ensures. arm ignores its flags and returns false.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Jit {
        public __Predefined.__IecString jin;
        public Jit(IGlobalContext GlobalContext) {
            arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            jin = new __Predefined.__IecString("");
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            Jit copy = new Jit(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Jit orig = (Jit)obj;
            jin.__MOVE((__Predefined.__IecString)(orig.jin));
        }
        public virtual bool arm(bool cyt, bool baj, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool __functionValue;
            __functionValue = false;
            return __functionValue;
        }
    }
}
