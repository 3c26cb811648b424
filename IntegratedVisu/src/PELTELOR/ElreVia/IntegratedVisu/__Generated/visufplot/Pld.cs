/*
 * Declares Draw and Initialize. Draw receives a draw context, a 2D transform, a Pjv and a plot
 * axis. Initialize takes a Plh and a display driver.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Pld
    {
        void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pjv plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void Initialize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Plh plg, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
