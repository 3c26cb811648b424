/*
 * Extends both XYChart data-provider interfaces and adds three accessors that return a Wxm, a Wyy
 * and an Xbs.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    public interface Wxk : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider2, PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Wxm wxl(short wyw, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Wyy wyx(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// xbr takes the same short wyw as wxl, while wyx needs no index at all.
        /// </summary>
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Xbs xbr(short wyw, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
