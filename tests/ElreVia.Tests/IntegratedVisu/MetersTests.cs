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
        private static void Run(VisualizationHost host, string stTypeName, Hashtable values)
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
