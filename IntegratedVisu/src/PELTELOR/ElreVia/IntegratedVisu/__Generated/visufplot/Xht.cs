/*
 * Declares seven plot members that handle ChildSlots, painting through an Xfr, and calls keyed by
 * shorts and longs. Several share names or signatures with Xkd.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Xht
    {
        /// <summary>
        /// xhu returns a ChildSlots, and mqh accepts one, so the two match in type.
        /// </summary>
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots xhu(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Paint has the same signature as Xkd.Paint, so a class implementing both interfaces can
        /// satisfy them with one method.
        /// </summary>
        void Paint(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Xfr xhv, bool xhw, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// This coz adds a VisuRectangle after the three parameters that Xkd.coz takes.
        /// </summary>
        void coz(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString taa, short xhx, int xhz, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle cxu, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// This xia has one more short than Xkd.xia, so the two differ in parameter count.
        /// </summary>
        void xia(short cbt, short agw, long agp, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pkx ica, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xib(short vi, short xic, long qv, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void mqh(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ico, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// xid and xib both take two shorts and a long.
        /// </summary>
        void xid(short xhf, short xhj, long li, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
