/*
 * Holds an int and a long value with reset, copy and move operations; the constructor that takes a
 * context zeroes both through ResetState, which calls __init, and __getDeepCopy builds a blank
 * instance and then fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols {
    public class SpecialControlState {
        public int IntValue;
        public long LongValue;
        /// <summary>
        /// Resetting here starts both fields at zero; the parameterless constructor skips this and
        /// leaves the C# defaults, which are also zero.
        /// </summary>
        public SpecialControlState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            ResetState(false, false, GlobalContext);
        }
        public SpecialControlState() {
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            IntValue = 0;
            LongValue = 0L;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            SpecialControlState copy = new SpecialControlState();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException if obj is not a SpecialControlState.
            SpecialControlState source = (SpecialControlState)obj;
            IntValue = source.IntValue;
            LongValue = source.LongValue;
        }
        /// <summary>
        /// Both flags are ignored, and the method always returns false after reinitializing.
        /// </summary>
        public virtual bool ResetState(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
