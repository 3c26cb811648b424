using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The XY chart's and the cam displayer's library functions, called through the global context as
    /// their elements call them (the chart's labels, the displayer's grid and axis colours), and the
    /// library chart element's sample scaling.
    /// </summary>
    public class ChartLibraryTests
    {
        [Fact]
        public void LabelReferencesSplitAtTheLastDotAndTheirTextCountsItsLineBreaks()
        {
            __GlobalContext context = new __GlobalContext();
            context.Visuelemxychart = new __GlobalContext.__Visuelemxychart();
            __IecString list = new __IecString(), id = new __IecString();
            Assert.Equal(0, context.Visuelemxychart.SplitFontName(new __IecString("Lib.Texts.Speed"), list, id, context));
            Assert.Equal("Lib.Texts", list.GetString());
            Assert.Equal("Speed", id.GetString());
            Assert.Equal(-2, context.Visuelemxychart.SplitFontName(new __IecString("Speed"), list, id, context));
            Assert.Equal(-1, context.Visuelemxychart.SplitFontName(new __IecString("T.\u20ac"), list, id, context));

            char[] buffer = new char[81];
            short[] lineStarts = new short[10];
            Assert.Equal(2, context.Visuelemxychart.CopyTextAndCountLineBreaks("ab\r\ncd\nef".ToCharArray(), buffer, lineStarts, context));
            Assert.Equal("ab\ncd\nef", new string(buffer, 0, 8));
            Assert.Equal(new short[] { 3, 6 }, new[] { lineStarts[0], lineStarts[1] });
        }

        [Fact]
        public void GridColoursAreLightenedAndAxisColoursDarkenedPerChannelKeepingAlpha()
        {
            __GlobalContext context = new __GlobalContext();
            context.Visuelemcamdisplayer = new __GlobalContext.__Visuelemcamdisplayer();
            Assert.Equal(0xFF1973CDL, context.Visuelemcamdisplayer.LightenColor(0xFF0064C8L, 10, context));
            Assert.Equal(0x80004696L, context.Visuelemcamdisplayer.DarkenColor(0x800064D6L, 30, context));
        }

        [Fact]
        public void AChartWithoutRangeVariablesScalesItsSamplesBetweenItsOwnBounds()
        {
            __GlobalContext context = (__GlobalContext)new __VisualizationInstanceClass().GlobalContext;
            context.AddExtensionInstance("MnVisuElements", new __GlobalContextMnVisuElements(context));
            Cii chart = new Cii(context);
            chart.ckw.cky.cel = new[] { new Cla(context) };
            // Not running: the chart draws its design samples. The y axis runs -50..100 (no variable gives either bound)
            // over a plot 150 high.
            context.Visuelembase.Commands.IsRunning = false;
            chart.ciu = -50;
            chart.ciq = 150;
            chart.cnn(0, 0, context);
            Assert.Equal(-50f, chart.cje);
            // The third design sample, -40, lies 10 above the lower bound: 10 pixels above the plot's bottom.
            Assert.Equal(140, chart.cir[2].Y);
        }
    }
}
