/*
 * Holds jif, which Kcg.PaintContent reads through the global context as its default text
 * namespace; the constructor leaves jif unset until __Init assigns an empty string.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Jic {
        public __Predefined.__IecString jif;
        public Jic(IGlobalContext GlobalContext) {
        }
        public void __Init(IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            jif = new __Predefined.__IecString("");
        }
    }
}
