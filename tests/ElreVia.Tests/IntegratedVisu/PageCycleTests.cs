using System.Drawing;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// A visualisation cycle as the host runs it: a project's page (the converter's page stand-in) holding one rectangle made
    /// by the element factory, registered with the visu manager, cycles of the instance, and the paint commands drawn by the
    /// host stand-in.
    /// </summary>
    public class PageCycleTests
    {
        [Fact]
        public void TheCycleDrawsThePagesRectangleInItsFillColour()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelems.VisualElement rectangle = (G.visuelems.VisualElement)new __VisuElementFactory().CreateElement("visufbelemsimple", context);
            rectangle.GeometryData.X = 100;
            rectangle.GeometryData.Y = 50;
            rectangle.GeometryData.Extra1 = 200;
            rectangle.GeometryData.Extra2 = 100;
            rectangle.ValueSnapshot.NormalColors.PrimaryColor = 0xFF0000FFL;
            rectangle.ValueSnapshot.NormalColors.SecondaryColor = 0xFFFF0000L;
            ElementPage page = new ElementPage("Page", context);
            page.Add(rectangle, context);
            page.Register(context);
            for (int i = 0; i < 5; i++)
                host.RunCycle();
            Assert.Equal(Color.Red.ToArgb(), host.Picture.GetPixel(200, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(50, 25).ToArgb());
        }
    }
}
