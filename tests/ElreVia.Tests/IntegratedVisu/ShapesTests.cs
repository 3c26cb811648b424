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
    /// The basic elements (visuelems) as the host runs them: made by the element factory, given their values as a generated
    /// page gives them (SetValuesGeneric with the elements' value ids), on a page registered with the visu manager, cycled by
    /// the host stand-in, their paint commands drawn into its picture, the client's mouse events posted into its queue.
    /// </summary>
    public class ShapesTests
    {
        // The value ids that the elements' SetValuesGeneric reads (the same ids in every element of the family).
        private const long DisplayMode = 564465120L;
        private const long X = 1649127785L;
        private const long Y = 357335551L;
        private const long Width = 2422045748L;
        private const long Height = 2134141914L;
        private const long FrameColor = 494569607L;
        private const long FillColor = 2812299069L;
        private const long Caption = 390574330L;
        private const long HasFocusFrame = 394923068L;

        /// <summary>With bAnimated, the element's animation instances are made from the values first, as the generated page
        /// makes them for an element with animations.</summary>
        private static IVisualElementIEC Run(VisualizationHost host, string stType, Hashtable values, bool bAnimated = false)
        {
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            IVisualElementIEC element = new __VisuElementFactory().CreateElement(stType, context);
            values[X] = 100;
            values[Y] = 50;
            if (!values.ContainsKey(Width))
                values[Width] = 200;
            values[Height] = values.ContainsKey(Height) ? values[Height] : 100;
            if (bAnimated)
                element.GetType().GetMethod("CreateAnimationInstances").Invoke(element, new object[] { values, context });
            // As the generated page sets them, on the element's own class (no interface declares the call).
            element.GetType().GetMethod("SetValuesGeneric", new[] { typeof(Hashtable) }).Invoke(element, new object[] { values });
            ElementPage page = new ElementPage("Page", context);
            page.Add(element, context);
            page.Register(context);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            return element;
        }

        private static bool Holds(Bitmap picture, Color color, int nLeft, int nTop, int nRight, int nBottom)
        {
            for (int x = nLeft; x <= nRight; x++)
                for (int y = nTop; y <= nBottom; y++)
                    if (picture.GetPixel(x, y).ToArgb() == color.ToArgb())
                        return true;
            return false;
        }

        /// <summary>The simple element in its shape modes (VISUENUMSIMPLETYPE: rectangle, rounded rectangle, ellipse; a flat
        /// one is a line): filled with its fill colour inside, its frame colour at the edge; the corner of the region belongs
        /// to the rectangle only.</summary>
        [Theory]
        [InlineData(0, 100, true)]
        [InlineData(1, 100, false)]
        [InlineData(2, 100, false)]
        [InlineData(0, 0, false)]
        public void TheSimpleElementDrawsItsShape(short sMode, int nHeight, bool bCornerFilled)
        {
            VisualizationHost host = new VisualizationHost();
            Run(host, "visufbelemsimple", new Hashtable { { DisplayMode, sMode }, { Height, nHeight }, { FrameColor, 0xFF0000FFL }, { FillColor, 0xFFFF0000L } });
            Assert.Equal(nHeight > 0 ? Color.Red.ToArgb() : Color.White.ToArgb(), host.Picture.GetPixel(200, 100).ToArgb());
            Assert.Equal(bCornerFilled ? Color.Red.ToArgb() : Color.White.ToArgb(), host.Picture.GetPixel(102, 52).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), host.Picture.GetPixel(200, 50).ToArgb());
        }

        /// <summary>The polygon element in its types (VISUENUMPOLYGONTYPE): a polygon filled inside its frame, a polyline only
        /// its lines.</summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)]
        public void ThePolygonElementDrawsItsType(short sType, bool bFilled)
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.cmpvisuhandler.VisuPoint[] points = new G.cmpvisuhandler.VisuPoint[3];
            short[] coordinates = { 100, 50, 300, 50, 200, 150 };
            for (int i = 0; i < points.Length; i++)
                points[i] = new G.cmpvisuhandler.VisuPoint(context) { X = coordinates[2 * i], Y = coordinates[2 * i + 1] };
            Run(host, "visufbelempolygon", new Hashtable { { 1602607585L, points }, { 2567711679L, (short)3 }, { DisplayMode, sType }, { FrameColor, 0xFF0000FFL }, { FillColor, 0xFFFF0000L } });
            Assert.Equal(bFilled ? Color.Red.ToArgb() : Color.White.ToArgb(), host.Picture.GetPixel(200, 80).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), host.Picture.GetPixel(200, 50).ToArgb());
        }

        /// <summary>The elements that draw a frame, an arc or a caption by the renderer's other commands: a frame and a tab
        /// control (their place's frame in the control colour and a text, DrawText2 and DrawTextAligned), a pie (DrawArc),
        /// a group box with its caption measured by the host (MeasureText) and its frame lines; one without a caption
        /// measures an empty text.</summary>
        [Theory]
        [InlineData("visufbframe", "Box", 0xFFD4D0C8L, 98, 98, 102, 102)]
        [InlineData("visufbtabcontrol", "Box", 0xFFD4D0C8L, 98, 60, 106, 140)]
        [InlineData("visufbelempie", "Box", 0xFF000000L, 97, 95, 103, 105)]
        [InlineData("visufbgroupbox", "Box", 0xFF6A6864L, 100, 140, 300, 152)]
        [InlineData("visufbgroupbox", null, 0xFF6A6864L, 100, 140, 300, 152)]
        public void TheElementDrawsItsParts(string stType, string stCaption, long lColor, int nLeft, int nTop, int nRight, int nBottom)
        {
            VisualizationHost host = new VisualizationHost();
            Hashtable values = new Hashtable { { HasFocusFrame, true } };
            if (stCaption != null)
                values[Caption] = stCaption;
            Run(host, stType, values);
            Assert.True(Holds(host.Picture, Color.FromArgb(unchecked((int)lColor)), nLeft, nTop, nRight, nBottom));
        }

        /// <summary>A group (and a group box) given its children's index and offset arrays under the second group of ids keeps
        /// each array in its own place.</summary>
        [Theory]
        [InlineData("visufbgroup")]
        [InlineData("visufbgroupbox")]
        public void AGroupKeepsItsChildIndicesAndOffsetsApart(string stType)
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelems.GroupElement group = (G.visuelems.GroupElement)new __VisuElementFactory().CreateElement(stType, context);
            short[] indices = { 1, 2 };
            short[] offsets = { 10, 20 };
            group.GetType().GetMethod("SetValuesGeneric", new[] { typeof(Hashtable) }).Invoke(group,
                new object[] { new Hashtable { { 9223372036854775798L, indices }, { 9223372036854775796L, offsets } } });
            Assert.Same(indices, group.GetElementIdArray(new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0), context));
            Assert.Same(offsets, group.GetArray(new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0), context));
        }

        /// <summary>A frame whose list of screens is empty (no screen to show) draws its placeholder frame.</summary>
        [Fact]
        public void AFrameWithoutScreensDrawsItsPlaceholder()
        {
            VisualizationHost host = new VisualizationHost();
            Run(host, "visufbframe", new Hashtable { { 1547928903L, new IVisualisationIEC[0] }, { 87295452L, (short)0 } });
            Assert.True(Holds(host.Picture, Color.FromArgb(unchecked((int)0xFFD4D0C8L)), 98, 98, 102, 102));
        }

        /// <summary>A tab control of two pages whose selected-page variable holds a page that it lacks (5) runs its cycles
        /// and draws its frame.</summary>
        [Fact]
        public void ATabControlRunsWithASelectedPageThatItLacks()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables["PLC_PRG.nPage"] = (short)5;
            Run(host, "visufbtabcontrol", new Hashtable { { 2349357054L, (short)2 },
                { 2837776246L, new[] { new G.visuelems.TextImageItem(context), new G.visuelems.TextImageItem(context) } },
                { 1311860368L, "PLC_PRG.nPage" } }, true);
            Assert.True(Holds(host.Picture, Color.FromArgb(unchecked((int)0xFFD4D0C8L)), 98, 60, 106, 140));
        }

        /// <summary>The structs that the host builds through the public object factory (032's IVisuGeneratedAssemblyObjectFactory)
        /// as the elements read them: its points tested against a drawn rectangle (IVisualElementIEC.ContainsPoint), a font
        /// that the element fills with its text font (GetTextProperties), colours, a look and text properties in the fields
        /// that the renderer and the elements read.</summary>
        [Fact]
        public void TheHostsStructsReachTheElements()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            IVisuGeneratedAssemblyObjectFactory factory = new __PublicObjectFactory();
            IVisualElementIEC rectangle = Run(host, "visufbelemsimple", new Hashtable());
            Assert.True(rectangle.ContainsPoint(factory.CreateIVisuStructPoint(200, 100, context), context));
            Assert.False(rectangle.ContainsPoint(factory.CreateIVisuStructPoint(50, 25, context), context));
            IVisuStructFont font = factory.CreateIVisuStructFont(30, 0, 0xFF00FF00L, context);
            Assert.Equal(30, ((G.visuelembase.FontSettings)font).Height);
            rectangle.GetTextProperties(font, new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0), new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0), context);
            Assert.NotEqual(30, ((G.visuelembase.FontSettings)font).Height);
            G.visuelembase.FilledColorScheme colors = (G.visuelembase.FilledColorScheme)factory.CreateIVisuStructColors(0xFF0000FFL, 0xFFFF0000L, context);
            Assert.Equal(new[] { 0xFF0000FFL, 0xFFFF0000L }, new[] { colors.PrimaryColor, colors.SecondaryColor });
            G.visuelembase.ElementLook look = (G.visuelembase.ElementLook)factory.CreateIVisuStructElementLook(3, 1, 5, context);
            Assert.Equal(new[] { 3L, 1L, 5L }, new[] { look.Version, look.ValueA, look.ValueB });
            G.visuelembase.TextStyle text = (G.visuelembase.TextStyle)factory.CreateIVisuStructTextProperties(1, 4, context);
            Assert.Equal(new[] { 1L, 4L }, new[] { (long)text.Style, (long)text.Size });
            G.cmpvisuhandler.VisuRectangle area = (G.cmpvisuhandler.VisuRectangle)factory.CreateIVisuStructSimpleRectangle(
                factory.CreateIVisuStructPoint(1, 2, context), factory.CreateIVisuStructPoint(3, 4, context), context);
            Assert.Equal(new short[] { 1, 2, 3, 4 }, new[] { area.TopLeft.X, area.TopLeft.Y, area.BottomRight.X, area.BottomRight.Y });
        }

        /// <summary>A button drawn as a raised face with its caption; a mouse press on it arms it and draws it pressed (its
        /// dark edge top left), the release raises it again.</summary>
        [Fact]
        public void AButtonIsPressedByAClick()
        {
            VisualizationHost host = new VisualizationHost();
            G.visuelems.ButtonElement button = (G.visuelems.ButtonElement)Run(host, "visufbelembutton", new Hashtable { { Caption, "Start" } });
            Color face = host.Picture.GetPixel(150, 70);
            Color raisedTopEdge = host.Picture.GetPixel(150, 50);
            Assert.NotEqual(Color.White.ToArgb(), face.ToArgb());
            Assert.True(Holds(host.Picture, Color.Black, 180, 90, 220, 110));
            host.PostPointer(VisualizationHost.EventMouseDown, 200, 100);
            host.RunCycle();
            Assert.True(button.ConfirmState.Armed);
            Color pressedTopEdge = host.Picture.GetPixel(150, 50);
            Assert.NotEqual(raisedTopEdge.ToArgb(), pressedTopEdge.ToArgb());
            host.PostPointer(VisualizationHost.EventMouseUp, 200, 100);
            host.RunCycle();
            Assert.False(button.ConfirmState.Armed);
            Assert.Equal(raisedTopEdge.ToArgb(), host.Picture.GetPixel(150, 50).ToArgb());
        }

        /// <summary>A simple element moved between cycles (its rectangle moved and rebuilt by SetPosition2) is drawn at its
        /// new place and its old area is cleared: its update counter folds its region, so that GetUpdateRects names the new
        /// area and the old one.</summary>
        [Fact]
        public void AMovedSimpleElementLeavesNoOldArea()
        {
            VisualizationHost host = new VisualizationHost();
            G.visuelems.VisualElement rectangle = (G.visuelems.VisualElement)Run(host, "visufbelemsimple", new Hashtable { { FillColor, 0xFFFF0000L } });
            rectangle.GeometryData.X = 400;
            rectangle.SetPosition2(0, 0, (G.__GlobalContext)host.GlobalContext);
            host.RunCycle();
            Assert.Equal(Color.Red.ToArgb(), host.Picture.GetPixel(450, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(150, 100).ToArgb());
        }

        /// <summary>The invisible input (visufbeleminvisibleinput) draws nothing while the visualisation runs and hands a
        /// click in its place to its input (a toggle input on a variable) under the number that the page gave it: the click
        /// inverts the variable.</summary>
        [Fact]
        public void AClickOnTheInvisibleInputReachesItsInput()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables["PLC_PRG.bInput"] = false;
            G.visuinputs.ToggleInputElement input = new G.visuinputs.ToggleInputElement(context);
            input.Behavior = (G.visuinputs.ToggleInput)new __PublicObjectFactory().CreateComplexInput("visu_toggleinput", context);
            ((G.visuinputs.ToggleInputVariable)input.Behavior).SetValuesGeneric(new Hashtable { { 1186196937L, "PLC_PRG.bInput" } });
            Run(host, "visufbeleminvisibleinput", new Hashtable { { 2831247615L, input } });
            Assert.False(Holds(host.Picture, Color.Black, 100, 50, 300, 150));
            host.PostPointer(VisualizationHost.EventMouseDown, 200, 100);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 200, 100);
            host.RunCycle();
            Assert.Equal(true, host.Variables["PLC_PRG.bInput"]);
        }

        /// <summary>A button whose input is a toggle input on a variable (id 2831247615, as the push switch's): a click on it
        /// writes TRUE into the variable through the host's online manager.</summary>
        [Fact]
        public void AClickOnAButtonWritesTrueIntoItsVariable()
        {
            VisualizationHost host = new VisualizationHost();
            host.Variables["PLC_PRG.bStart"] = false;
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuinputs.ToggleInputElement input = new G.visuinputs.ToggleInputElement(context);
            input.Behavior = (G.visuinputs.ToggleInput)new __PublicObjectFactory().CreateComplexInput("visu_toggleinput", context);
            ((G.visuinputs.ToggleInputVariable)input.Behavior).SetValuesGeneric(new Hashtable { { 1186196937L, "PLC_PRG.bStart" } });
            Run(host, "visufbelembutton", new Hashtable { { Caption, "Start" }, { 2831247615L, input } });
            host.PostPointer(VisualizationHost.EventMouseDown, 200, 100);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 200, 100);
            host.RunCycle();
            host.RunCycle();
            Assert.Equal(true, host.Variables["PLC_PRG.bStart"]);
        }
    }
}
