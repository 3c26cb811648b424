/*
 * The constructor sets all four fields directly: lub to 2147483647 (Int32.MaxValue), ens to pi as
 * a float, luc to "<default>" and lud to an empty __IecString.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    
    
    public class Lua {
        
        public long lub;

        public float ens;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString luc;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lud;

        public Lua(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.lub = 2147483647;
            this.ens = 3.1415926535897932f;
            this.luc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("<default>");
            this.lud = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
        }

        /// <summary>
        /// Leaves every field as the constructor set it. It only casts the context, which throws
        /// InvalidCastException for a context that is not a __GlobalContext.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContextTypedRef = ((__GlobalContext)(GlobalContext));
        }
    }
}
