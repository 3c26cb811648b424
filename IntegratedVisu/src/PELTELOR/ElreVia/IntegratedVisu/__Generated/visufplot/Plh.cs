/*
 * Declares a contract with two members, each also receiving the global context: pli, which takes a
 * draw context, a PlotVector and a long, and Initialize, which takes a Pjv and a display driver.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Plh
    {
        void pli(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector plj, long ane, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void Initialize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pjv plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
