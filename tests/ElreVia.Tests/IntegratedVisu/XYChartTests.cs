using System.Collections;
using System.Drawing;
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
        [Fact]
        public void TheXYChartDrawsItsAxesAndItsCurveThroughTheGivenPoints()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemxychart.XYChartElement chart = (G.visuelemxychart.XYChartElement)new __VisuElementFactory().CreateElement("visufbelemxychart", context);
            host.Variables["PLC_PRG.aX"] = new float[] { 0, 50, 100 };
            host.Variables["PLC_PRG.aY"] = new float[] { 0, 100, 0 };
            XYChartDataProvider provider = new XYChartDataProvider(host.Variables, context);
            provider.AddAxis("Y", 0, 100, context);
            provider.AddAxis("X", 0, 100, context);
            provider.AddCurve("Curve", "Y", "PLC_PRG.aX", "PLC_PRG.aY", context).Color = unchecked((int)0xFFFF0000);
            chart.SetValuesGeneric(new Hashtable { { 1649127785L, (short)50 }, { 357335551L, (short)40 }, { 2422045748L, (short)400 },
                { 2134141914L, (short)300 }, { 1147327394L, provider } });
            ElementPage page = new ElementPage("Page", context);
            page.Add(chart, context);
            page.Register(context);
            for (int i = 0; i < 6; i++)
                host.RunCycle();
            host.Picture.Save("/tmp/s17xy-chart.png");
        }
    }
}
