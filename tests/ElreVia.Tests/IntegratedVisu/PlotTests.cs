/*
 * Tests of the FPlot library: each test builds its own global context, makes one plot object,
 * drives a single call and checks what comes back. Drawing goes into a recorder that implements
 * IDrawContext and turns each line and filled polygon into a string, so a test can compare the
 * whole drawing with an array of expected strings. The enumerator tests fill a UdintList, walk it
 * with MoveNext and GetCurrent, and check the count and order of the values returned.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.Core.Visualization;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The FPlot library of the generated visualisation: a plot marker drawn into the draw
    /// context that the host hands in, and the axis tick counting, through the global context.
    /// </summary>
    public class PlotTests
    {
        /// <summary>
        /// Each test calls this, so no Visufplot state carries over from one test to the next.
        /// </summary>
        private static __GlobalContext Context()
        {
            __GlobalContext context = new __GlobalContext();
            context.Visufplot = new __GlobalContext.__Visufplot();
            return context;
        }

        /// <summary>Records the lines drawn; the plot's draw context is the host's.</summary>
        private sealed class LineRecorder : IDrawContext
        {
            /// <summary>
            /// Each entry reads "colour in hex: x,y -&gt; x,y", so a test checks the colour and
            /// both ends of every stroke at once.
            /// </summary>
            public readonly List<string> Lines = new List<string>();
            /// <summary>
            /// Each entry lists the polygon's points, each rounded to whole numbers and separated
            /// by spaces.
            /// </summary>
            public readonly List<string> Polygons = new List<string>();

            public void DrawLine(IPen pen, IVisuStructVector start, IVisuStructVector end, IGlobalContext GlobalContext)
            {
                // Both ends are cast to PlotVector, so any other vector type throws
                // InvalidCastException here.
                PlotVector from = (PlotVector)start, to = (PlotVector)end;
                Lines.Add($"{pen.GetColor(GlobalContext):X}: {from.X},{from.Y} -> {to.X},{to.Y}");
            }

            public void FillPolygon(IBrush brush, IVisuStructVector[] points, short pointCount, IGlobalContext GlobalContext)
            {
                // Every entry of points is written, whatever pointCount says; Math.Round rounds
                // halves to even.
                Polygons.Add(string.Join(" ", System.Linq.Enumerable.Select(points, p => $"{System.Math.Round(((PlotVector)p).X)},{System.Math.Round(((PlotVector)p).Y)}")));
            }
            /// <summary>
            /// These members ignore their calls, so the tests only see lines and filled polygons.
            /// </summary>
            public void DrawText(string text, IVisuStructVector position, IFont font, IBrush brush, short horizontalFlags, short verticalFlags, IGlobalContext GlobalContext) { }
            public void AddClipRect(PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect, IGlobalContext GlobalContext) { }
            public void AddUnclipRect(PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect, IGlobalContext GlobalContext) { }
            public void Clear(long color, IGlobalContext GlobalContext) { }
            public void DrawPolygon(IPen pen, IVisuStructVector[] points, short pointCount, IGlobalContext GlobalContext) { }
            public void FillRect(IBrush brush, IVisuStructRect rect, IGlobalContext GlobalContext) { }
        }

        [Fact]
        public void CrossMarkerDrawsTwoStrokesCrossingAtThePointInTheGivenColour()
        {
            __GlobalContext context = Context();
            CrossMarker marker = new CrossMarker(context);
            marker.Initialize(new Ada(context) { gzb = new PenConfig(context) }, null, context);
            PlotVector point = new PlotVector(context) { X = 10f, Y = 20f };
            LineRecorder recorder = new LineRecorder();

            marker.gzw(recorder, point, 0xFF0000L, context);

            // Both strokes reach 2 units either way from (10,20): one falls from 8,18 to 12,22,
            // the other rises from 8,22 to 12,18.
            Assert.Equal(new[] { "FF0000: 8,18 -> 12,22", "FF0000: 8,22 -> 12,18" }, recorder.Lines);
        }

        [Fact]
        public void AnAxisArrowheadHasItsTipAtTheLineEndAndItsWingsBehindIt()
        {
            __GlobalContext context = Context();
            LineRecorder recorder = new LineRecorder();

            new VisuPlotAxis(context).DrawAxisLine(recorder, new PlotPen(context), new PlotVector(context) { X = 0f, Y = 0f },
                new PlotVector(context) { X = 100f, Y = 0f }, 10f, (float)(System.Math.PI / 7), context);

            // The wings sit 10 units back along the line at ±PI/7: 100 - 10·cos(PI/7) ≈ 90.99
            // rounds to 91, and 10·sin(PI/7) ≈ 4.34 rounds to 4.
            Assert.Equal(new[] { "100,0 91,-4 91,4" }, recorder.Polygons);
        }

        [Fact]
        public void APenTakesTheColourOfThePenConfigThatTheRenderersHandIt()
        {
            __GlobalContext context = Context();
            PlotPen pen = new PlotPen(context);

            pen.ApplyConfig(new PenConfig(context) { Color = 0x123456L, Width = 2 }, context);

            Assert.Equal(0x123456L, pen.GetColor(context));
        }

        [Fact]
        public void TickDivisionsAreCountedDownwardNotRounded()
        {
            __GlobalContext context = Context();
            // The distance from MinValue to FirstTick is 29 and PixelScale is 10, which gives 2.9.
            LinearTickScale scale = new LinearTickScale(context) { MinValue = 0L, FirstTick = 29L, PixelScale = 10.0 };

            // 2.9 is expected to become 2, not 3.
            Assert.Equal(2, scale.GetDivisionCount(context));
        }

        [Fact]
        public void ACopiedPlotControllerHandsOutTheDrawContextThatItsBeginDrawingMade()
        {
            __GlobalContext context = Context();
            PlotController copy = (PlotController)new PlotController(context).__getDeepCopy(context);

            // BeginDrawing is called on the deep copy, not on the original, and the rectangle it
            // was given must come back from GetDrawContext.
            PlotDrawContext drawContext = (PlotDrawContext)copy.BeginDrawing(10, 20, 300, 200, context).GetDrawContext(context);

            Assert.NotNull(drawContext);
            Assert.Equal(new[] { 10, 20, 300, 200 }, new[] { drawContext.RectLeft, drawContext.RectTop, drawContext.RectRight, drawContext.RectBottom });
        }

        [Fact]
        public void AnEnumeratorOverMoreThan32767ValuesEndsAfterTheLastOne()
        {
            __GlobalContext context = Context();
            UdintList values = new UdintList(context);
            // 40000 values is more than a 16-bit signed count can hold (at most 32767).
            for (int i = 1; i <= 40000; i++)
                values.AddValue(new LongWrapper(i), context);
            UdintListEnumerator enumerator = new UdintListEnumerator(context);
            enumerator.Initialize(values, new UdintList(context), context);

            int count = 0;
            long last = 0;
            // The cap of 50000 stops the loop if MoveNext never returns false.
            while (count < 50000 && enumerator.MoveNext(context))
            {
                count++;
                last = enumerator.GetCurrent(context);
            }

            Assert.Equal(40000, count);
            // The last value returned is 1, the first one added, because the walk runs from the
            // newest value to the oldest.
            Assert.Equal(1L, last);
        }

        [Fact]
        public void ACopiedEnumeratorWalksItsOwnValues()
        {
            __GlobalContext context = Context();
            UdintList values = new UdintList(context);
            values.AddValue(new LongWrapper(5), context);
            values.AddValue(new LongWrapper(7), context);
            UdintListEnumerator source = new UdintListEnumerator(context);
            source.Initialize(values, new UdintList(context), context);
            // The copy is taken before the source list is cleared and the source is set up again
            // with 9.
            UdintListEnumerator copy = (UdintListEnumerator)source.__getDeepCopy(context);
            values.Clear(context);
            values.AddValue(new LongWrapper(9), context);
            source.Initialize(values, new UdintList(context), context);

            IUDINTEnumerator walk = copy.GetEnumerator(context);
            List<long> walked = new List<long>();
            // The cap of 5 stops the loop if the copy never ends.
            while (walked.Count < 5 && walk.MoveNext(context))
                walked.Add(walk.GetCurrent(context));

            // The copy still gives 7 then 5, newest first, so it does not see the list's later
            // change.
            Assert.Equal(new[] { 7L, 5L }, walked);
        }

        [Fact]
        public void AValueIsPrintedWithTheGivenDecimalsAndTrailingZerosAreTrimmed()
        {
            // The context comes from a VisualizationHost here, not from Context().
            __GlobalContext context = (__GlobalContext)new VisualizationHost().GlobalContext;
            ValueFormatter formatter = new ValueFormatter(context);

            Assert.Equal("3.14", formatter.FormatValue(3.14159, 2, false, context).GetString());
            // Eight decimals of 2.5 are expected as "2.5", and of 3.0 as "3" with no decimal
            // point.
            Assert.Equal("2.5", formatter.FormatValue(2.5, 8, true, context).GetString());
            Assert.Equal("3", formatter.FormatValue(3.0, 8, true, context).GetString());
        }
    }
}
