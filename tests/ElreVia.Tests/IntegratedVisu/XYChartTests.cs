using System.Collections;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The XY chart through the host: made by the factory on a page, given its data provider by the host's element call
    /// (under the element's complex call key), cycled by the host and drawn into its picture.
    /// </summary>
    public class XYChartTests
    {
        /// <summary>The chart at 50, 40 (400 x 300) on a page, its data provider (the host's, or the one that 'makeProvider'
        /// makes) over the host's arrays aX (0, 50, 100) and aY (0, 100, 0) filled by 'fill', after six cycles of the
        /// host.</summary>
        private static VisualizationHost Draw(System.Action<XYChartDataProvider, G.__GlobalContext> fill, out G.visuelemxychart.XYChartElement chart,
            System.Func<VisualizationHost, XYChartDataProvider> makeProvider = null)
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            chart = (G.visuelemxychart.XYChartElement)new __VisuElementFactory().CreateElement("visufbelemxychart", context);
            host.Variables["PLC_PRG.aX"] = new float[] { 0, 50, 100 };
            host.Variables["PLC_PRG.aY"] = new float[] { 0, 100, 0 };
            XYChartDataProvider provider = makeProvider == null ? new XYChartDataProvider(host.Variables, context) : makeProvider(host);
            fill(provider, context);
            chart.SetValuesGeneric(new Hashtable { { 1649127785L, (short)50 }, { 357335551L, (short)40 }, { 2422045748L, (short)400 },
                { 2134141914L, (short)300 }, { 1147327394L, provider } });
            ElementPage page = new ElementPage("Page", context);
            page.Add(chart, context);
            page.Register(context);
            for (int i = 0; i < 6; i++)
                host.RunCycle();
            return host;
        }

        /// <summary>The Y and X axis (0..100) and a red curve with marked points through aX and aY on the Y axis.</summary>
        private static void AxesAndARedCurve(XYChartDataProvider provider, G.__GlobalContext context)
        {
            provider.AddAxis("Y", 0, 100, context);
            provider.AddAxis("X", 0, 100, context);
            G.visuelemxychart.CurveVisuData curve = provider.AddCurve("Curve", "Y", "PLC_PRG.aX", "PLC_PRG.aY", context);
            curve.Color = unchecked((int)0xFFFF0000);
            curve.PointStyle = 1;
        }

        [Fact]
        public void TheXYChartDrawsItsAxesAndItsCurveThroughTheGivenPoints()
        {
            VisualizationHost host = Draw(AxesAndARedCurve, out _);
            // The point (50, 100) is marked in the curve's red at the top of the plot, the X axis runs along its foot in black;
            // the curve's line (line type 0) joins (0, 0) at (70, 314) to it.
            Assert.Equal(Color.Red.ToArgb(), host.Picture.GetPixel(259, 52).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), host.Picture.GetPixel(200, 314).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), host.Picture.GetPixel(160, 180).ToArgb());
            Assert.True(Enumerable.Range(180, 20).Any(y => host.Picture.GetPixel(160, y).ToArgb() == Color.Red.ToArgb()));
        }

        [Fact]
        public void AnXYChartWhoseProviderHasNoAxesIsLaidOutAndDrawn()
        {
            // A provider with a curve but no axis yet: the chart's layout finds no axis at its X axis index and goes on.
            VisualizationHost host = Draw((provider, context) => provider.AddCurve("Curve", "Y", "PLC_PRG.aX", "PLC_PRG.aY", context), out _);
            Assert.True(Enumerable.Range(50, 400).Any(x => host.Picture.GetPixel(x, 40).ToArgb() != Color.White.ToArgb()));
        }

        /// <summary>A curve's index window (IndexMin..IndexMax, 0..0 for all) is clipped to the borders of its X (10 values) and
        /// Y (5 values) arrays; a window outside them makes the curve out of range (true, 0..0).</summary>
        [Theory]
        [InlineData(0, 0, false, 0, 4)]
        [InlineData(2, 8, false, 2, 4)]
        [InlineData(6, 9, true, 0, 0)]
        public void ACurvesWindowIsClippedToItsArrays(int nMin, int nMax, bool bOutOfRange, int nLower, int nUpper)
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables["X"] = new float[10];
            host.Variables["Y"] = new float[5];
            XYChartDataProvider provider = new XYChartDataProvider(host.Variables, context);
            provider.AddCurve("Curve", "Y", "X", "Y", context);
            G.visuelemxychart.CurveWorkingData curve = (G.visuelemxychart.CurveWorkingData)provider.GetPntWorkingDataCurve(0, context);
            curve.DataProvider = provider.GetDataProviderCurve(0, context);
            curve.VisuData.IndexMin = nMin;
            curve.VisuData.IndexMax = nMax;
            G.visuelemxychart.XYChartElement chart = (G.visuelemxychart.XYChartElement)new __VisuElementFactory().CreateElement("visufbelemxychart", context);
            chart.DataProvider = provider;
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lower = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper upper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
            Assert.Equal(bOutOfRange, chart.GetCurveRange(0, lower, upper, context));
            Assert.Equal(new[] { nLower, nUpper }, new[] { lower.value, upper.value });
        }

        [Fact]
        public void AnXYChartRefreshedWithoutADataProviderReturnsAtItsCheck()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemxychart.XYChartElement chart = (G.visuelemxychart.XYChartElement)new __VisuElementFactory().CreateElement("visufbelemxychart", context);
            Assert.Null(Record.Exception(() => chart.RefreshChartData(true, context)));
        }

        /// <summary>A data provider that has no working data for its first axis.</summary>
        private class NoFirstAxisData : XYChartDataProvider, PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider
        {
            public NoFirstAxisData(VisualizationHost host) : base(host.Variables, (G.__GlobalContext)host.GlobalContext) { }

            public new PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructWorkingDataAxis GetPntWorkingDataAxis(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext context)
                => index == 0 ? null : base.GetPntWorkingDataAxis(index, context);
        }

        [Fact]
        public void AnXYChartWhoseCurvesAxisHasNoWorkingDataIsDrawn()
        {
            // The curve keeps its default colour, which follows its axis; that axis has no working data (and no scale to draw the
            // curve on). The chart is laid out and drawn with its X axis along its foot.
            VisualizationHost host = Draw((provider, context) =>
            {
                provider.AddAxis("Y", 0, 100, context);
                provider.AddAxis("X", 0, 100, context);
                provider.AddCurve("Curve", "Y", "PLC_PRG.aX", "PLC_PRG.aY", context);
            }, out _, h => new NoFirstAxisData(h));
            Assert.True(Enumerable.Range(300, 20).Any(y => host.Picture.GetPixel(200, y).ToArgb() == Color.Black.ToArgb()));
        }

        [Fact]
        public void TheXYChartRedrawsItsCurveWhenItsValuesChange()
        {
            VisualizationHost host = Draw(AxesAndARedCurve, out _);
            host.Variables["PLC_PRG.aY"] = new float[] { 0, 50, 0 };
            for (int i = 0; i < 4; i++)
                host.RunCycle();
            // The point (50, 50) is marked half way up the plot, and (50, 100) no longer at its top.
            Assert.NotEqual(Color.Red.ToArgb(), host.Picture.GetPixel(259, 52).ToArgb());
            Assert.True(Enumerable.Range(170, 30).Any(y => host.Picture.GetPixel(259, y).ToArgb() == Color.Red.ToArgb()));
        }

        [Fact]
        public void AClickInTheXYChartsPlotMakesItsStateTheActiveOne()
        {
            G.visuelemxychart.XYChartElement chart;
            VisualizationHost host = Draw(AxesAndARedCurve, out chart);
            host.PostPointer(VisualizationHost.EventMouseDown, 200, 150);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 200, 150);
            host.RunCycle();
            Assert.Same(chart.ChartState, chart.FindActiveClient((G.__GlobalContext)host.GlobalContext));
        }

        [Fact]
        public void AChangedXYChartMarksItsClientForARedraw()
        {
            G.visuelemxychart.XYChartElement chart;
            VisualizationHost host = Draw(AxesAndARedCurve, out chart);
            chart.MarkDirtyClients(true, false, (G.__GlobalContext)host.GlobalContext);
            Assert.True(chart.ChartState.IsFrozen);
            chart.MarkDirtyClients(false, true, (G.__GlobalContext)host.GlobalContext);
            Assert.True(chart.ChartState.NeedsRedraw);
        }

        [Fact]
        public void ASecondClickInTheXYChartsPlotKeepsItsLegendShown()
        {
            G.visuelemxychart.XYChartElement chart;
            VisualizationHost host = Draw(AxesAndARedCurve, out chart);
            for (int i = 0; i < 2; i++)
            {
                host.PostPointer(VisualizationHost.EventMouseDown, 200, 150);
                host.RunCycle();
                host.PostPointer(VisualizationHost.EventMouseUp, 200, 150);
                host.RunCycle();
            }
            Assert.True(chart.ChartState.ShowLegend);
        }

        /// <summary>A zoom to a dragged rectangle (its corners in the padding fields) is applied to the axes once: the next
        /// cycles keep the zoomed range.</summary>
        [Fact]
        public void TheXYChartZoomsToADraggedRectangleOnce()
        {
            G.visuelemxychart.XYChartElement chart;
            VisualizationHost host = Draw(AxesAndARedCurve, out chart);
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemxychart.XyChartAxisVisuSettings axis = (G.visuelemxychart.XyChartAxisVisuSettings)chart.DataProvider.GetPntAxis(0, context);
            chart.ChartState.PaddingLeft = 100;
            chart.ChartState.PaddingRight = 300;
            chart.ChartState.PaddingTop = 100;
            chart.ChartState.PaddingBottom = 250;
            chart.ChartState.ShowAxisLabels = true;
            host.RunCycle();
            float[] zoomed = { axis.RangeMin, axis.RangeMax };
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.NotEqual(new float[] { 0, 100 }, zoomed);
            Assert.Equal(zoomed, new[] { axis.RangeMin, axis.RangeMax });
        }
    }
}
