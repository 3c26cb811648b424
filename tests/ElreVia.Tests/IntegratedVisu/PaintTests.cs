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
    /// The looks that the elements write with their shapes (fill and frame flags) as the host draws them: an element made by
    /// the factory, set up through its SetValuesGeneric ids, on a page, cycled by the host stand-in.
    /// </summary>
    public class PaintTests
    {
        private const long X = 1649127785L;
        private const long Y = 357335551L;
        private const long Width = 2422045748L;
        private const long Height = 2134141914L;
        private const long FrameColor = 494569607L;
        private const long FillColor = 2812299069L;
        // The simple element's line style (LayoutMetrics.Position, the look's frame flags ValueB).
        private const long LineStyle = 2827249010L;

        // The analog clock's scale type (settings.Border.Thickness, VISUENUMCLOCKLINESTYLE) and its marks' size.
        private const long ClockScaleType = 1106086171L;
        private const long ClockMarkSize = 447039797L;

        /// <summary>The clock's scale of DOTS (3) draws its marks with DrawElementFrame in the shape 2 (VISU_ST_CIRCLE): the
        /// mark at 12 is a filled circle, its square's corners stay white.</summary>
        [Fact]
        public void TheClocksDotsAreDrawnAsCircles()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            IVisualElementIEC clock = new __VisuElementFactory().CreateElement("visufbanalogclockelement", context);
            Hashtable values = new Hashtable { { X, 100 }, { Y, 50 }, { Width, 300 }, { Height, 300 }, { ClockScaleType, (short)3 }, { ClockMarkSize, (short)8 } };
            clock.GetType().GetMethod("SetValuesGeneric", new[] { typeof(Hashtable) }).Invoke(clock, new object[] { values });
            ElementPage page = new ElementPage("Page", context);
            page.Add(clock, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            // The mark at 12 covers 244,50 - 254,60.
            Assert.Equal(Color.Black.ToArgb(), host.Picture.GetPixel(249, 55).ToArgb());
            foreach (Point corner in new[] { new Point(244, 50), new Point(254, 50), new Point(244, 60), new Point(254, 60) })
                Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(corner.X, corner.Y).ToArgb());
        }

        /// <summary>A rectangle whose line style is Dash (PenStyle 1) has gaps in its frame; with Solid (0) none.</summary>
        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public void ASimpleElementsDashedFrameIsDrawnWithGaps(short sStyle, bool bGaps)
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            IVisualElementIEC element = new __VisuElementFactory().CreateElement("visufbelemsimple", context);
            Hashtable values = new Hashtable { { X, 100 }, { Y, 50 }, { Width, 200 }, { Height, 100 }, { FrameColor, 0xFF0000FFL }, { FillColor, 0xFFFFFF00L }, { LineStyle, sStyle } };
            element.GetType().GetMethod("SetValuesGeneric", new[] { typeof(Hashtable) }).Invoke(element, new object[] { values });
            ElementPage page = new ElementPage("Page", context);
            page.Add(element, context);
            page.Register(context);
            host.RunCycle();
            int nFrame = 0;
            for (int x = 110; x <= 290; x++)
                if (host.Picture.GetPixel(x, 50).ToArgb() == Color.Blue.ToArgb())
                    nFrame++;
            Assert.True(nFrame > 40);
            Assert.Equal(bGaps, nFrame < 181);
        }
    }
}
