/*
 * Declares Qfc, whose single operation qfd receives one PlotVector together with the shared global
 * context and returns nothing, so any result must travel through the vector or the context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Qfc
    {
        void qfd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qey, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
