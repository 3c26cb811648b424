/*
 * Holds two short constants, zero and one, in an instantiable class with no state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    public class Ner {
        public const short Nes = 0;
        public const short jql = 1;
        public Ner() {
        }
    }
}
