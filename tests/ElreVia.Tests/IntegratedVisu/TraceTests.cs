using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.VisuGenerated;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The trace family through the host: the runtime trace element made by the factory on a page, given its trace (the
    /// complex element call that the host hands in under the element's Trace key), cycled by the host and drawn into its picture.
    /// </summary>
    public class TraceTests
    {
        /// <summary>The controller's trace manager (the stand-in) of a record of one variable in red, recording it from the
        /// host's variables.</summary>
        private static TraceManagerCall Recording(VisualizationHost host)
        {
            PELTELOR.ElreVia.TraceObject.TraceRecord record = new PELTELOR.ElreVia.TraceObject.TraceRecord();
            record.VariableList.Add(new PELTELOR.ElreVia.TraceObject.TraceVariable("PLC_PRG.rLevel") { GraphColor = 0xFF0000 });
            return new TraceManagerCall(record, host.Variables);
        }

        [Fact]
        public void TheTraceDrawsTheValuesRecordedFromTheHostsVariableAndTheCursorAtThePointerOnceTheyStop()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemtrace.TraceElement trace = (G.visuelemtrace.TraceElement)new __VisuElementFactory().CreateElement("visufbelemruntimetrace", context);
            // The position, size, trace and cursor switch as the host sets them (the element's setter keys).
            trace.SetValuesGeneric(new Hashtable { { 1649127785L, (short)50 }, { 357335551L, (short)40 }, { 2422045748L, (short)400 },
                { 2134141914L, (short)300 }, { 4036688549L, Recording(host) }, { 84403240L, true } });
            ElementPage page = new ElementPage("Page", context);
            page.Add(trace, context);
            page.Register(context);
            // The controller's variable goes 20, 80, 20, ... over the cycles; the trace manager records it once an update.
            for (int i = 0; i < 6; i++)
            {
                host.Variables["PLC_PRG.rLevel"] = i % 2 == 0 ? 20 : 80;
                host.RunCycle();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(Color.Beige.ToArgb(), host.Picture.GetPixel(300, 200).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), host.Picture.GetPixel(200, 334).ToArgb());
            // The time axis spans the recording: the red line runs between 80 at the plot's top and 20 at its foot.
            Assert.True(HasRedInRow(host.Picture, 61, 120, 440));
            Assert.True(HasRedInRow(host.Picture, 318, 120, 440));
            // No more values: the data range stays, the trace counts as started, and a mouse move over the plot puts the
            // cursor line there (the cursor on: the element's IsDirty key).
            host.Variables.Remove("PLC_PRG.rLevel");
            host.RunCycle();
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseMove, 300, 200);
            host.RunCycle();
            host.RunCycle();
            Assert.Equal(Color.Black.ToArgb(), host.Picture.GetPixel(300, 200).ToArgb());
        }

        [Fact]
        public void TheTracesTooltipShowsTheVariablesRecordedValueAtTheCursor()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemtrace.TraceElement trace = (G.visuelemtrace.TraceElement)new __VisuElementFactory().CreateElement("visufbelemruntimetrace", context);
            trace.SetValuesGeneric(new Hashtable { { 1649127785L, (short)50 }, { 357335551L, (short)40 }, { 2422045748L, (short)400 },
                { 2134141914L, (short)300 }, { 4036688549L, Recording(host) }, { 84403240L, true } });
            // The count of the trace's variable infos, as the page sets it by name.
            trace.SetValueGeneric("m_ntracevarinfos", 1);
            ElementPage page = new ElementPage("Page", context);
            page.Add(trace, context);
            page.Register(context);
            for (int i = 0; i < 4; i++)
            {
                host.Variables["PLC_PRG.rLevel"] = 50;
                host.RunCycle();
                System.Threading.Thread.Sleep(20);
            }
            host.Variables.Remove("PLC_PRG.rLevel");
            host.RunCycle();
            host.RunCycle();
            // The pointer over the plot puts the cursor there (and restarts the tooltip); moved down, it rests on the trace
            // past the tooltip's delay.
            host.PostPointer(VisualizationHost.EventMouseMove, 300, 200);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseMove, 300, 210);
            host.RunCycle();
            System.Threading.Thread.Sleep(250);
            host.RunCycle();
            host.RunCycle();
            // The tooltip: the cursor's time and a line with the variable's name and its value there, in a box at the pointer.
            Assert.Matches(@"^Cursor : T#\d+ms\r\nPLC_PRG.rLevel : 50\r\n$", new string(trace.GetTooltip(context)).Split('\0')[0]);
            Assert.Equal(Color.LightYellow.ToArgb(), host.Picture.GetPixel(301, 212).ToArgb());
            Assert.Equal(Color.LightYellow.ToArgb(), host.Picture.GetPixel(301, 210 + 2 * SystemFonts.DefaultFont.Height).ToArgb());
        }

        /// <summary>The value in the tooltip's line is written as the element's format (its ValueBuffer) says.</summary>
        [Fact]
        public void TheTracesTooltipWritesTheValueInTheElementsFormat()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemtrace.TraceElement trace = (G.visuelemtrace.TraceElement)new __VisuElementFactory().CreateElement("visufbelemruntimetrace", context);
            trace.SetValuesGeneric(new Hashtable { { 1649127785L, (short)50 }, { 357335551L, (short)40 }, { 2422045748L, (short)400 },
                { 2134141914L, (short)300 }, { 4036688549L, Recording(host) }, { 84403240L, true }, { 1134531926L, "%.2f" } });
            trace.SetValueGeneric("m_ntracevarinfos", 1);
            ElementPage page = new ElementPage("Page", context);
            page.Add(trace, context);
            page.Register(context);
            for (int i = 0; i < 4; i++)
            {
                host.Variables["PLC_PRG.rLevel"] = 50;
                host.RunCycle();
                System.Threading.Thread.Sleep(20);
            }
            host.Variables.Remove("PLC_PRG.rLevel");
            host.RunCycle();
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseMove, 300, 200);
            host.RunCycle();
            host.RunCycle();
            // Before: "PLC_PRG.rLevel : 50", the format ignored.
            Assert.Contains("PLC_PRG.rLevel : 50.00\r\n", new string(trace.GetTooltip(context)).Split('\0')[0]);
        }

        [Fact]
        public void TheTrendMovedOnByTheTraceManagerDrawsTheRecordedValuesAsACurveAtTheEndOfItsWindow()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemtrace.TrendElement trend = (G.visuelemtrace.TrendElement)new __VisuElementFactory().CreateElement("visufbelemtrend", context);
            trend.SetValuesGeneric(new Hashtable { { 1649127785L, (short)50 }, { 357335551L, (short)40 }, { 2422045748L, (short)400 },
                { 2134141914L, (short)300 }, { 4036688549L, Recording(host) } });
            ElementPage page = new ElementPage("Page", context);
            page.Add(trend, context);
            page.Register(context);
            for (int i = 0; i < 20; i++)
            {
                host.Variables["PLC_PRG.rLevel"] = i;
                host.RunCycle();
                System.Threading.Thread.Sleep(50);
            }
            // Moved on by the trace manager, the trend lays out its diagram and time axis and asks for the window of its
            // default width (10 s, in microseconds) up to the last value.
            Assert.NotEqual(1, trend.TraceData.ComplexCallState);
            Assert.Equal(Color.Beige.ToArgb(), host.Picture.GetPixel(150, 200).ToArgb());
            // The rising values, recorded over about a second, as a red line at the window's right end, none in its first half.
            Assert.True(Enumerable.Range(60, 280).Any(y => HasRedInRow(host.Picture, y, 380, 445)));
            Assert.False(Enumerable.Range(60, 280).Any(y => HasRedInRow(host.Picture, y, 120, 250)));
        }

        [Fact]
        public void ALegendDisplayerBoundToTheTrendDrawsAnEntryForTheTraceManagersVariable()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemtrace.TraceLegendElement legend = (G.visuelemtrace.TraceLegendElement)new __VisuElementFactory().CreateElement("visufbelemlegenddisplayer", context);
            legend.Bounds.X = 50; legend.Bounds.Y = 360; legend.Bounds.Extra1 = 300; legend.Bounds.Extra2 = 100;
            G.visuelemtrace.TrendElement trend = (G.visuelemtrace.TrendElement)new __VisuElementFactory().CreateElement("visufbelemtrend", context);
            // The trend's legend: the element under its key 1350601281, as the page hands it.
            trend.SetValuesGeneric(new Hashtable { { 1649127785L, (short)50 }, { 357335551L, (short)40 }, { 2422045748L, (short)400 },
                { 2134141914L, (short)300 }, { 4036688549L, Recording(host) }, { 1350601281L, legend } });
            ElementPage page = new ElementPage("Page", context);
            page.Add(trend, context);
            page.Add(legend, context);
            page.Register(context);
            for (int i = 0; i < 10; i++)
            {
                host.Variables["PLC_PRG.rLevel"] = i;
                host.RunCycle();
                System.Threading.Thread.Sleep(50);
            }
            // The trend hands its legend the trace manager's variables: a line in the variable's red before its name.
            Assert.Equal(Color.Red.ToArgb(), host.Picture.GetPixel(60, 410).ToArgb());
        }

        private static bool HasRedInRow(Bitmap picture, int y, int xLeft, int xRight)
        {
            for (int x = xLeft; x <= xRight; x++)
                if (picture.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                    return true;
            return false;
        }

        /// <summary>A trace manager's variable as the host's trace gives it: its name, colour and graph type.</summary>
        private class Variable : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable2, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3
        {
            private readonly string _stName;
            private readonly int _nColor;
            public Variable(string stName, int nColor) { _stName = stName; _nColor = nColor; }
            public short GetGraphType(IGlobalContext context) => 1;
            public int GetGraphColor(IGlobalContext context) => _nColor;
            public bool IsActivateMinWarning(IGlobalContext context) => false;
            public bool IsActivateMaxWarning(IGlobalContext context) => false;
            public float GetMinWarningArea(IGlobalContext context) => 0;
            public float GetMaxWarningArea(IGlobalContext context) => 0;
            public int GetMinColor(IGlobalContext context) => 0;
            public int GetMaxColor(IGlobalContext context) => 0;
            public string GetVariableName(IGlobalContext context) => _stName;
            public bool IsVisible(IGlobalContext context) => true;
        }

        [Fact]
        public void TheLegendDrawsAnEntryForEachVariable()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemtrace.TraceLegendElement legend = (G.visuelemtrace.TraceLegendElement)new __VisuElementFactory().CreateElement("visufbelemlegenddisplayer", context);
            legend.Bounds.X = 50; legend.Bounds.Y = 40; legend.Bounds.Extra1 = 300; legend.Bounds.Extra2 = 100;
            ElementPage page = new ElementPage("Page", context);
            page.Add(legend, context);
            page.Register(context);
            // The trend hands its legend the trace's variables.
            legend.SetVariables(new PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] { new Variable("PLC_PRG.rLevel", unchecked((int)0xFFFF0000)), new Variable("PLC_PRG.nCount", unchecked((int)0xFF0000FF)) }, new bool[] { true, true }, 2, context);
            for (int i = 0; i < 4; i++)
                host.RunCycle();
            // Each entry is a line in the variable's colour before its name.
            Assert.Equal(Color.Red.ToArgb(), host.Picture.GetPixel(60, 90).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), host.Picture.GetPixel(210, 90).ToArgb());
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(60, 95).ToArgb());
        }

        [Fact]
        public void AnAxisTakesTheLimitPensOfItsConfig()
        {
            G.__GlobalContext context = (G.__GlobalContext)new VisualizationHost().GlobalContext;
            G.visufplot.PlotAxisConfig config = new G.visufplot.PlotAxisConfig(context);
            config.Limits.Minimum.Color = 0xFF00FF00L;
            config.Limits.Maximum.Color = 0xFF0000FFL;
            G.visufplot.PlotAxis axis = new G.visufplot.PlotAxis(context);
            axis.Initialize(config, new G.visufplot.PlotVector(context), 1, null, context);
            Assert.Equal(0xFF00FF00L, axis.qcr.GetColor(context));
            Assert.Equal(0xFF0000FFL, axis.qcs.GetColor(context));
        }
    }
}
