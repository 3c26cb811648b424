/*
 * Holds four values that the constructor sets to fixed defaults, while __Init only casts the given
 * context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    public class Hns {
        public long hnt;
        public float fgg;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hnu;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hnv;
        public Hns(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // 2147483647 is the largest 32-bit signed integer, and this long field can hold values
            // above it.
            hnt = 2147483647;
            fgg = 3.1415927410125732f;
            hnu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("<default>");
            hnv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
        }
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException if the context passed in is not a
            // __GlobalContext.
            __GlobalContext f = (__GlobalContext)GlobalContext;
        }
    }
}
