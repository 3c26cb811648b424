/*
 * Holds two short constants, zero and one, in an otherwise empty class.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    public class Isk {
        public const short Isl = 0;
        public const short Ism = 1;
        public Isk() {
        }
    }
}
