/*
 * Declares twenty-five plot members covering painting through an Xfr, initialization, visibility,
 * colors, fonts, rectangles and a Wui. Others take or return float, double and short values. Each
 * takes the global context last. Several members share names with Xht or Pxl but differ in
 * parameters, so they overload rather than clash.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Xkd
    {
        /// <summary>
        /// xke takes a double named value, while xky takes a short with the same parameter name.
        /// </summary>
        void xke(double value, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// jln and xku both take a float dx. jln returns a short and xku returns a float.
        /// </summary>
        short jln(float dx, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// This Paint signature is identical to Xht.Paint.
        /// </summary>
        void Paint(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Xfr xhv, bool xhw, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// SetColor pairs a short bid with a long. xkj and xlh also key on a short named bid.
        /// </summary>
        void SetColor(short bid, long ahd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short xki(short ud, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// xkj takes a VisuRectangle for a bid, and xlh returns one for a bid, so the two match in
        /// type.
        /// </summary>
        void xkj(short bid, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// cqw takes a VisuRectangle here but a PlotVector in Pxl.
        /// </summary>
        void cqw(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle xkn, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xko(short xkp, short xkq, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// sq receives font settings as a FontSettings object.
        /// </summary>
        void sq(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xkr(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xks(bool xkt, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float xku(float dx, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// xkv returns a float computed from two flags alone.
        /// </summary>
        float xkv(bool xkw, bool xkx, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// This Initialize takes no arguments besides the context, unlike Pld.Initialize and
        /// Qku.Initialize.
        /// </summary>
        void Initialize(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xky(short value, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// xkz takes a Wui, and xlc returns one, so the two match in type.
        /// </summary>
        void xkz(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Wui xla, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xlb(long xir, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Wui xlc(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// xld is the only member taking two doubles.
        /// </summary>
        void xld(double bjp, double xle, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// xlf takes an Xfr without the flag that Paint also requires.
        /// </summary>
        void xlf(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Xfr xhv, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// This xia takes one short fewer than Xht.xia.
        /// </summary>
        void xia(short cbt, long agp, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pkx ica, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetVisible(bool xlg, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// GetValue maps a short to a float.
        /// </summary>
        float GetValue(short awm, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// This coz lacks the trailing VisuRectangle that Xht.coz takes.
        /// </summary>
        void coz(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString taa, short xhx, int xhz, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle xlh(short bid, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
