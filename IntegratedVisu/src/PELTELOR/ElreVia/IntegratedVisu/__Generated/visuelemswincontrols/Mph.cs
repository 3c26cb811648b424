/*
 * Extends Mpj with six members that return an Mkn, bools, and VisuRectangle values from
 * cmpvisuhandler. Each is given the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public interface Mph : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mpj
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mkn mqk(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool mql(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle mqm(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// ContainsPoint is the only member that takes input beyond the context: a short and a
        /// VisuPoint, answered with a bool.
        /// </summary>
        bool ContainsPoint(short lqd, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// mqm, mpg and mqn share one signature and return the same rectangle type. Only their
        /// names tell them apart, so callers must choose the right one.
        /// </summary>
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle mpg(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle mqn(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
