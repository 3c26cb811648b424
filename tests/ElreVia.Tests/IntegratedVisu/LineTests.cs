using System.Collections;
using System.Drawing;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.VisuGenerated;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The line element (visufbelemline) as the host runs it: made by the element factory, given its points, colour and
    /// line width through SetValuesGeneric as a generated page gives them, cycled by the host stand-in.
    /// </summary>
    public class LineTests
    {
        /// <summary>A line drawn down to the right and one drawn up to the right (the element's two diagonals, 4 and 3): its
        /// colour along its path, in its width, and white beside it and in its bounding box's other corners.</summary>
        [Theory]
        [InlineData(50, 150)]
        [InlineData(150, 50)]
        public void TheLineIsDrawnAlongItsPath(int nStartY, int nEndY)
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            IVisualElementIEC line = new __VisuElementFactory().CreateElement("visufbelemline", context);
            G.cmpvisuhandler.VisuPoint[] points =
            {
                new G.cmpvisuhandler.VisuPoint(context) { X = 100, Y = (short)nStartY },
                new G.cmpvisuhandler.VisuPoint(context) { X = 300, Y = (short)nEndY },
            };
            // The points and their count, the colour (Colors.ColorMaskHigh) and the width (LineStyle.Width).
            Hashtable values = new Hashtable { { 1976098288L, points }, { 3905702663L, (short)2 }, { 2341735680L, 0xFF0000FFL }, { 3107618019L, (short)5 } };
            line.GetType().GetMethod("SetValuesGeneric", new[] { typeof(Hashtable) }).Invoke(line, new object[] { values });
            ElementPage page = new ElementPage("Page", context);
            page.Add(line, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            for (int x = 110; x <= 290; x += 30)
            {
                int y = nStartY + (x - 100) * (nEndY - nStartY) / 200;
                Assert.Equal(Color.Blue.ToArgb(), host.Picture.GetPixel(x, y).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), host.Picture.GetPixel(x, y + 1).ToArgb());
                Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(x, y + 8).ToArgb());
                Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(x, y - 8).ToArgb());
            }
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(110, 200 - nStartY).ToArgb());
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(290, 200 - nEndY).ToArgb());
        }
    }
}
