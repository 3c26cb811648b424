namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {

    /// <summary>
    /// Ltu's nested ltv, whose name lto the meter
    /// compares with MeterDefaults and whose ltx Luu sets by key.
    /// </summary>
    public class Ltw {

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lto;

        public long ltx;

        public Ltw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.lto = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Ltw copy = new Ltw(GlobalContext);
            copy.lto.__MOVE(this.lto);
            copy.ltx = this.ltx;
            return copy;
        }
    }
}
