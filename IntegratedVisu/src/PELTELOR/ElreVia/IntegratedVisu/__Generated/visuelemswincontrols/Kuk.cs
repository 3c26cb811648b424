/*
 * Groups two Int16 constants, 0 and 1, on a class that holds no instance state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    public class Kuk {

        public const System.Int16 Kul = 0;

        public const System.Int16 Kum = 1;
    }
}
