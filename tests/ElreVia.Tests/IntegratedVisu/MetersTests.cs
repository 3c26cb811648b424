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
    /// The meters and bar displays (visuelemmeter) as the host runs them: made by the factory, set up through their
    /// SetValuesGeneric ids as a generated page sets them (X, Y, width, height, the value 2216112), on a registered page,
    /// cycled by the host, drawn into its picture.
    /// </summary>
    public class MetersTests
    {
        private static object Run(VisualizationHost host, string stTypeName, Hashtable values)
        {
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            object element = new __VisuElementFactory().CreateElement(stTypeName, context);
            values[1649127785L] = 100;
            values[357335551L] = 100;
            values[2422045748L] = 200;
            values[2134141914L] = 150;
            element.GetType().GetMethod("CreateAnimationInstances").Invoke(element, new object[] { values, context });
            element.GetType().GetMethod("SetValuesGeneric").Invoke(element, new object[] { values });
            ElementPage page = new ElementPage("Page", context);
            page.Add((IVisualElementIEC)element, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            return element;
        }

        private static bool Drawn(Bitmap picture, int nLeft, int nTop, int nRight, int nBottom)
        {
            for (int x = nLeft; x <= nRight; x++)
                for (int y = nTop; y <= nBottom; y++)
                    if (picture.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                        return true;
            return false;
        }

        /// <summary>The 180 degree meter's needle from the hub (200, 170) at the value's angle, inside its scale's ticks: a
        /// tenth of the scale up from the left end, nine tenths near the right end.</summary>
        [Theory]
        [InlineData(10F, true)]
        [InlineData(90F, false)]
        public void TheMeterDrawsItsNeedleAtTheValuesAngle(float fValue, bool bLeft)
        {
            VisualizationHost host = new VisualizationHost();
            Run(host, "visufbelemmeter180", new Hashtable { { 2216112L, fValue } });
            Assert.Equal(bLeft, Drawn(host.Picture, 175, 158, 190, 166));
            Assert.Equal(!bLeft, Drawn(host.Picture, 210, 158, 225, 166));
        }

        /// <summary>The 180 degree meter's scale labels, printed in the format that the page gives (id 1500670465, the scale's
        /// Layout.Caption) at the ends of its major ticks, are drawn on the first cycles: "0" left of the scale, "100" right of it.</summary>
        [Fact]
        public void TheMeterDrawsItsScaleLabelsOnTheFirstCycles()
        {
            VisualizationHost host = new VisualizationHost();
            Run(host, "visufbelemmeter180", new Hashtable { { 2216112L, 10F }, { 1500670465L, "%.0f" } });
            Assert.True(Drawn(host.Picture, 125, 160, 145, 180));
            Assert.True(Drawn(host.Picture, 255, 160, 280, 180));
        }

        /// <summary>The bar display draws its bar on a surface of its own (24 ... 23) in the surface's coordinates: the
        /// host shows it at the element's place, not at the client's corner.</summary>
        [Fact]
        public void TheBarDisplayDrawsItsBarInItsPlace()
        {
            VisualizationHost host = new VisualizationHost();
            Run(host, "visufbelembardisplay", new Hashtable());
            Assert.Equal(Color.Lime.ToArgb(), host.Picture.GetPixel(150, 133).ToArgb());
            Assert.False(Drawn(host.Picture, 0, 0, 99, 99));
        }

        /// <summary>The bar display's bar follows its value (2216112) as the page sets it again: 90 fills it to near its right
        /// end; 10, set on the next cycles, leaves a short bar and the rest cleared (the old bar's rectangle, mapped out of
        /// the surface with CloneBounds, is the invalid area).</summary>
        [Fact]
        public void TheBarDisplaysBarFollowsItsValue()
        {
            VisualizationHost host = new VisualizationHost();
            Hashtable values = new Hashtable { { 2216112L, 90F } };
            object element = Run(host, "visufbelembardisplay", values);
            Assert.Equal(Color.Lime.ToArgb(), host.Picture.GetPixel(250, 133).ToArgb());
            values[2216112L] = 10F;
            element.GetType().GetMethod("SetValuesGeneric").Invoke(element, new object[] { values });
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(250, 133).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), host.Picture.GetPixel(115, 133).ToArgb());
        }

        /// <summary>The histogram draws one bar per element of its array (2700714660, indices 3474540816..48782508), read
        /// through the host's online manager, as high as its value on the scale 0..100: 20, 80, 50.</summary>
        [Fact]
        public void TheHistogramDrawsItsBarsFromItsArray()
        {
            VisualizationHost host = new VisualizationHost();
            host.Variables["PLC_PRG.aData[0]"] = 20F;
            host.Variables["PLC_PRG.aData[1]"] = 80F;
            host.Variables["PLC_PRG.aData[2]"] = 50F;
            Run(host, "visufbhistogram", new Hashtable { { 2700714660L, "PLC_PRG.aData" }, { 3474540816L, 0 }, { 48782508L, 2 } });
            Assert.Equal(new[] { false, true, false }, new[] { Drawn(host.Picture, 150, 150, 150, 150), Drawn(host.Picture, 196, 150, 196, 150), Drawn(host.Picture, 240, 150, 240, 150) });
            Assert.Equal(new[] { false, true, true }, new[] { Drawn(host.Picture, 150, 190, 150, 190), Drawn(host.Picture, 196, 190, 196, 190), Drawn(host.Picture, 240, 190, 240, 190) });
            Assert.Equal(new[] { true, true, true }, new[] { Drawn(host.Picture, 150, 225, 150, 225), Drawn(host.Picture, 196, 225, 196, 225), Drawn(host.Picture, 240, 225, 240, 225) });
        }

        /// <summary>The histogram's scale labels, printed in the format that the page gives (id 1500670465, its LabelStyle's
        /// Caption), stand in its label columns (34 pixels wide) at its major ticks, and its title (518627256, the
        /// LabelStyle's Label) at the top of the plot, on the first cycles: "100" at the top, "0" at the bottom, in dark text.</summary>
        [Fact]
        public void TheHistogramDrawsItsScaleLabelsAndTitle()
        {
            VisualizationHost host = new VisualizationHost();
            Run(host, "visufbhistogram", new Hashtable { { 1500670465L, "%.0f" }, { 518627256L, "Title" } });
            Assert.Equal(new[] { true, true, true, true, true }, new[] { Dark(host.Picture, 100, 100, 133, 114), Dark(host.Picture, 100, 229, 133, 243),
                Dark(host.Picture, 266, 100, 299, 114), Dark(host.Picture, 266, 229, 299, 243), Dark(host.Picture, 141, 109, 259, 120) });
        }

        /// <summary>The element handler's passes of a cycle as the histogram answers them: the measuring pass (4,
        /// InitMeasureString) and the background pass (65536) name neither Static (1) nor Dynamic (2), so it writes nothing
        /// into its client's paint buffer in them (its title was written in all three each cycle, drawn over itself); the
        /// static and dynamic pass (3) draws it.</summary>
        [Fact]
        public void TheHistogramPaintsOnlyInTheStaticAndDynamicPasses()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemmeter.MeterElement11 histogram = (G.visuelemmeter.MeterElement11)Run(host, "visufbhistogram", new Hashtable { { 518627256L, "Title" } });
            int nCount = histogram.Data.PaintBuffer.pt(context);
            histogram.Paint(4L, context);
            histogram.Paint(65536L, context);
            Assert.Equal(nCount, histogram.Data.PaintBuffer.pt(context));
            histogram.Paint(3L, context);
            Assert.True(histogram.Data.PaintBuffer.pt(context) > nCount);
        }

        private static bool Dark(Bitmap picture, int nLeft, int nTop, int nRight, int nBottom)
        {
            for (int x = nLeft; x <= nRight; x++)
                for (int y = nTop; y <= nBottom; y++)
                    if (picture.GetPixel(x, y).GetBrightness() < 0.4F)
                        return true;
            return false;
        }

        /// <summary>The potentiometer dragged from its top to its left side writes the value at the pointer's angle, below
        /// the one it started from, into its variable (id 397264524) through the host's online manager.</summary>
        [Fact]
        public void DraggingThePotentiometerChangesItsVariable()
        {
            VisualizationHost host = new VisualizationHost();
            host.Variables["PLC_PRG.rPot"] = 50.0F;
            Run(host, "visufbelempotentiometer", new Hashtable { { 397264524L, "PLC_PRG.rPot" } });
            host.PostPointer(VisualizationHost.EventMouseDown, 200, 110);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseMove, 120, 175);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 120, 175);
            host.RunCycle();
            Assert.InRange((float)host.Variables["PLC_PRG.rPot"], 0F, 49F);
        }
    }
}
