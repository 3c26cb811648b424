/*
 * Declares Qkc, a set of void operations that each end with the shared global context: qkd and qkh
 * take only that context, qkj takes one PlotVector, qki takes two, and qke and qkg combine scalars
 * or text with further PlotVector arguments. Nothing here fixes a call order or any shared state,
 * so implementers decide both.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Qkc
    {
        void qkd(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Takes two floats, an int and two Pie values.
        /// </summary>
        void qke(float qex, float qev, int qkf, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector ppq, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qeu, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// qkg pairs a char array and a flag with three PlotVector values, so text and vectors
        /// arrive together in one call.
        /// </summary>
        void qkg(char[] qez, bool byy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qey, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qeu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qdv, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void qkh(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void qki(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector fqh, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector pje, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void qkj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qey, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
