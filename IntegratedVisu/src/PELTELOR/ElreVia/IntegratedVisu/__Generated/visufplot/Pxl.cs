/*
 * Declares nine plot members. Through them, callers add axes, pass diagrams in, enumerate
 * diagrams, receive a PlotVector size, swap the axis scaler, scale the axes and draw. Each member
 * takes the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Pxl
    {
        void AddAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pxm, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable pxn(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// cqw here takes a PlotVector. Xkd.cqw takes a VisuRectangle instead, so the two are
        /// unrelated overloads.
        /// </summary>
        void cqw(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void ChangeScaler(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisScaler pxo, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// pxp, ScaleAxes and pxq take only the context and return nothing, so they work purely on
        /// the implementer's state or the global context.
        /// </summary>
        void pxp(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void ScaleAxes(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Unlike Pld.Draw, this Draw receives only the draw context, with no transform or axis
        /// arguments.
        /// </summary>
        void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void pxq(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void pxr(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram pxs, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
