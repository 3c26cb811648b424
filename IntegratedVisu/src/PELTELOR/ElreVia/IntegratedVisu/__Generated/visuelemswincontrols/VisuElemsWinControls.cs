/*
 * Declares five short constants, zero through four, that name control modes so callers can refer
 * to each mode by name instead of by number.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    public class ControlModes {
        public const short ModeZero = 0;
        public const short ModeOne = 1;
        public const short ModeTwo = 2;
        public const short ModeThree = 3;
        public const short ModeFour = 4;
    }
}
