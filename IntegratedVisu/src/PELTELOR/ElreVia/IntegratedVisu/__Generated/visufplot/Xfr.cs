/*
 * Declares seven parameterless getters, each needing only the global context. They expose a string
 * measurer, a ClientData2, a short array, a namespace as an IEC string, a RenderTarget, a draw
 * context and a VisualElement. Xht.Paint, Xkd.Paint and Xkd.xlf all receive this interface.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Xfr
    {
        PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer2 xfs(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 xft(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short[] xfu(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetNamespace(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget xfv(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// The draw context returned here has the same type that Pld.Draw and Pxl.Draw consume.
        /// </summary>
        PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext xfw(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement xfx(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
