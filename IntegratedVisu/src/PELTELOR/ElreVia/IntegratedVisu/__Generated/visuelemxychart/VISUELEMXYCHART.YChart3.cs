/*
 * Holds working storage for a chart: 32 XyChartAxis entries in Points, 32 XyChartCurve entries in
 * Markers, and one XYChartStringMeasurer. The constructor sets only the 30 by 30 default size, so
 * both arrays and Measurer stay null until __Init runs.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using System.Windows.Forms;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
    using __Predefined;
    using PELTELOR.ElreVia.ConvertedIECCode;
    public class ChartDataBuffers
    {
        public XyChartAxis[] Points;
        public XyChartCurve[] Markers;
        public XYChartStringMeasurer Measurer;
        public short DefaultWidth;
        public short DefaultHeight;
        public ChartDataBuffers(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            DefaultWidth = 30;
            DefaultHeight = 30;
        }
        /// <summary>
        /// Each call replaces both arrays and the measurer with new objects. Each loop bound of 32
        /// repeats the length put in mdimTemp__[0] just before the array is created, so the two
        /// numbers have to be kept equal.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            ChartDataBuffers __ChartDataBuffers = this;
            int i;
            int[] mdimTemp__ = new int[1];
            mdimTemp__[0] = 32;
            __ChartDataBuffers.Points = __ArrayCopy.__CREATE_73(mdimTemp__, GlobalContext);
            for (i = 0; i < 32; i++)
            {
                Points[i] = new XyChartAxis(GlobalContext);
            }
            /* END_FOR */
            ChartDataBuffers __ChartDataBuffers_1 = this;
            mdimTemp__ = new int[1];
            mdimTemp__[0] = 32;
            __ChartDataBuffers_1.Markers = __ArrayCopy.__CREATE_74(mdimTemp__, GlobalContext);
            for (i = 0; i < 32; i++)
            {
                Markers[i] = new XyChartCurve(GlobalContext);
            }
            /* END_FOR */
            Measurer = new XYChartStringMeasurer(GlobalContext);
        }
    }
}
