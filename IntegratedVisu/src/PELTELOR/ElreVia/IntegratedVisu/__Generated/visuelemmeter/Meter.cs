/*
 * Holds the settings of a Meter visualization element, with mode constants kept as plain shorts.
 * Construction with a context runs Initialize, which calls __init to load default settings;
 * __getDeepCopy starts from an uninitialized block and fills it through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    public class MeterMode {
        public const short Mode0 = 0;
        public const short Mode1 = 1;
        public const short Mode2 = 2;
        public const short Mode3 = 3;
        public MeterMode() {
        }
    }

    /// <summary>
    /// Block definition for visualization element Meter
    /// </summary>
    public class MeterBlock {
        public short Setting1;
        public short Setting2;
        public short Setting3;
        public short Setting4;
        public short Setting5;
        public short Mode;

        /// <summary>
        /// Fields get their defaults here through Initialize and then __init.
        /// </summary>
        public MeterBlock(IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            Initialize(false, false, GlobalContext);
        }

        /// <summary>
        /// Leaves every field at zero; __getDeepCopy relies on __MOVE to overwrite them.
        /// </summary>
        public MeterBlock() { }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            Setting1 = 100;
            Setting2 = 51;
            Setting3 = 50;
            Setting4 = 50;
            Setting5 = 50;
            Mode = MeterMode.Mode0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            MeterBlock copy = new MeterBlock();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Copies all six fields; an obj that is not a MeterBlock throws InvalidCastException.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            MeterBlock source = (MeterBlock) obj;
            Setting1 = source.Setting1;
            Setting2 = source.Setting2;
            Setting3 = source.Setting3;
            Setting4 = source.Setting4;
            Setting5 = source.Setting5;
            Mode = source.Mode;
        }

        /// <summary>
        /// retain and reinit are not read, so every call resets the defaults and returns false.
        /// </summary>
        public virtual bool Initialize(bool retain, bool reinit, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
