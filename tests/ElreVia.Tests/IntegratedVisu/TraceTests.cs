using System.Collections;
using System.Collections.Generic;
using System.Drawing;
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
        /// <summary>
        /// The host's part of the trace: on the element's init call (ValueTen) it adds a plot of recorded values to the
        /// element's plot (m_fplot), on each update call (ValueOne) it records one value and sets the time window.
        /// </summary>
        private class RecordingTrace : IComplexElementCall
        {
            private G.visuelemtrace.PlotTraceData _data;
            private int _nSamples;
            public readonly List<short> CallTypes = new List<short>();

            public bool ElementCall(IVisualElementIEC element, IVisualisationIEC visualisation, long flags, IGlobalContext context)
            {
                return false;
            }

            public bool ElementCall(IVisualElementIEC element, IVisualisationIEC visualisation, object callParams, IGlobalContext context)
            {
                short sCallType = ((G.visuelemtrace.VisuTraceElement)callParams).CallType;
                CallTypes.Add(sCallType);
                G.visufplot.FPlotBlock plot = (G.visufplot.FPlotBlock)((G.visuelemtrace.TraceElement)element).GetValueGeneric("m_fplot");
                if (sCallType == 10)
                {
                    _data = new G.visuelemtrace.PlotTraceData(context);
                    _data.Initialize(16, context);
                    _data.SetLastUsedIndex(-1, context);
                    G.visufplot.PlotConfig config = new G.visufplot.PlotConfig(context);
                    config.Data = _data;
                    config.RendererIndex = 1;
                    config.PenConfig.Color = 0xFFFF0000L;
                    G.visufplot.Plot curve = new G.visufplot.Plot(context);
                    curve.Initialize(config, plot.DisplayDriver, context);
                    G.visufplot.PlotAxisConfig axisConfig = new G.visufplot.PlotAxisConfig(context);
                    axisConfig.AxisKind = 1;
                    axisConfig.Spacing = 1;
                    G.visufplot.Daz axis = new G.visufplot.Daz(context);
                    axis.Initialize(axisConfig, new G.visufplot.PlotVector(context), 1, plot.DisplayDriver, context);
                    plot.AddPlot(axis, plot.PlotDiagram, curve, config, context);
                }
                if (sCallType == 1 && _data != null)
                {
                    _nSamples++;
                    _data.AddSample(_nSamples * 10, _nSamples % 2 == 0 ? 20 : 80, context);
                    G.visufplot.PlotInterval window = new G.visufplot.PlotInterval(context);
                    window.End = 70;
                    plot.AxisScaler.SetXRange(window, context);
                    plot.ScaleAxes(context);
                }
                return true;
            }

            public void PreprocessDynamicArray(ref object[] array) { }
        }

        [Fact]
        public void TheTraceDrawsItsAxesTheValuesRecordedOverCyclesAndTheCursorAtThePointer()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemtrace.TraceElement trace = (G.visuelemtrace.TraceElement)new __VisuElementFactory().CreateElement("visufbelemruntimetrace", context);
            RecordingTrace recording = new RecordingTrace();
            // The position, size, trace and cursor switch as the host sets them (the element's setter keys).
            trace.SetValuesGeneric(new Hashtable { { 1649127785L, (short)50 }, { 357335551L, (short)40 }, { 2422045748L, (short)400 },
                { 2134141914L, (short)300 }, { 4036688549L, recording }, { 84403240L, true } });
            ElementPage page = new ElementPage("Page", context);
            page.Add(trace, context);
            page.Register(context);
            for (int i = 0; i < 6; i++)
                host.RunCycle();
            Assert.Equal(Color.Beige.ToArgb(), host.Picture.GetPixel(300, 200).ToArgb());
            // With the cursor on (the element's IsDirty key), a mouse move over the plot puts the cursor line there.
            host.PostPointer(VisualizationHost.EventMouseMove, 300, 200);
            host.RunCycle();
            host.RunCycle();
            Assert.Equal(Color.Black.ToArgb(), host.Picture.GetPixel(300, 200).ToArgb());
            Assert.Equal(new short[] { 0, 10, 18, 1, 13 }, recording.CallTypes.GetRange(0, 5).ToArray());
            Assert.Equal(Color.Beige.ToArgb(), host.Picture.GetPixel(100, 100).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), host.Picture.GetPixel(200, 334).ToArgb());
            // The values 20 (at 20 ms) and 80 (at 30 ms) are marked in the curve's red at the foot and the top of the plot.
            Assert.Equal(Color.Red.ToArgb(), host.Picture.GetPixel(161, 318).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), host.Picture.GetPixel(215, 61).ToArgb());
        }

        /// <summary>
        /// The host's trace of a trend: on the init call (ValueTen) it adds a plot of recorded values to the trend's plot, drawn as
        /// a line (mode 1, no limits); asked (ValueThirteen) while the trend waits (state 1) or follows (5), it records a value
        /// (one a second, in microseconds, six in all) and reports the data range (states 2 and 6), the same range once no
        /// value is new; asked for the window's data (21) in state 3 or 7, it scales the time axis to the window (4, 8).
        /// </summary>
        private class RecordingTrend : IComplexElementCall
        {
            private G.visuelemtrace.PlotTraceData _data;
            private int _nSamples;

            public bool ElementCall(IVisualElementIEC element, IVisualisationIEC visualisation, long flags, IGlobalContext context)
            {
                return false;
            }

            public bool ElementCall(IVisualElementIEC element, IVisualisationIEC visualisation, object callParams, IGlobalContext context)
            {
                G.visuelemtrace.VisuTraceComplexElement param = (G.visuelemtrace.VisuTraceComplexElement)callParams;
                G.visufplot.FPlotBlock plot = (G.visufplot.FPlotBlock)((G.visuelemtrace.TrendElement)element).GetValueGeneric("m_fplot");
                if (param.CallType == 10)
                {
                    _data = new G.visuelemtrace.PlotTraceData(context);
                    _data.Initialize(16, context);
                    _data.SetLastUsedIndex(-1, context);
                    G.visufplot.PlotConfig config = new G.visufplot.PlotConfig(context);
                    config.Data = _data;
                    config.RendererIndex = 1;
                    config.Mode = 1;
                    config.PenConfig.Color = 0xFFFF0000L;
                    G.visufplot.Plot curve = new G.visufplot.Plot(context);
                    curve.Initialize(config, plot.DisplayDriver, context);
                    G.visufplot.PlotAxisConfig axisConfig = new G.visufplot.PlotAxisConfig(context);
                    axisConfig.AxisKind = 1;
                    axisConfig.Spacing = 1;
                    G.visufplot.Daz axis = new G.visufplot.Daz(context);
                    axis.Initialize(axisConfig, new G.visufplot.PlotVector(context), 1, plot.DisplayDriver, context);
                    plot.AddPlot(axis, plot.PlotDiagram, curve, config, context);
                }
                if (param.CallType == 13 && (param.ComplexCallState == 1 || param.ComplexCallState == 5))
                {
                    if (_nSamples < 6)
                    {
                        _nSamples++;
                        _data.AddSample(_nSamples * 1000000L, _nSamples % 2 == 0 ? 20 : 80, context);
                    }
                    param.LiTimestampFrom = 0;
                    param.LiTimestampTo = _nSamples * 1000000L;
                    param.ComplexCallState = (short)(param.ComplexCallState + 1);
                }
                if (param.CallType == 21 && (param.ComplexCallState == 3 || param.ComplexCallState == 7))
                {
                    G.visufplot.PlotInterval window = new G.visufplot.PlotInterval(context);
                    window.Start = param.LiTimestampFrom;
                    window.End = param.LiTimestampTo;
                    plot.AxisScaler.SetXRange(window, context);
                    plot.ScaleAxes(context);
                    param.ComplexCallState = (short)(param.ComplexCallState + 1);
                }
                return true;
            }

            public void PreprocessDynamicArray(ref object[] array) { }
        }

        [Fact]
        public void TheTrendMovedOnByTheHostsTraceDrawsItsRecordedValuesAsACurve()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            G.visuelemtrace.TrendElement trend = (G.visuelemtrace.TrendElement)new __VisuElementFactory().CreateElement("visufbelemtrend", context);
            trend.SetValuesGeneric(new Hashtable { { 1649127785L, (short)50 }, { 357335551L, (short)40 }, { 2422045748L, (short)400 },
                { 2134141914L, (short)300 }, { 4036688549L, new RecordingTrend() } });
            ElementPage page = new ElementPage("Page", context);
            page.Add(trend, context);
            page.Register(context);
            for (int i = 0; i < 20; i++)
                host.RunCycle();
            // Moved on by the host's trace, the trend lays out its diagram and time axis and asks for the window of its
            // default width (10 s) up to the last value: 1 s (80) lies in its middle, 6 s (20) at its right edge.
            Assert.NotEqual(1, trend.TraceData.ComplexCallState);
            Assert.Equal(-4000000L, trend.TraceData.LiTimestampFrom);
            Assert.Equal(6000000L, trend.TraceData.LiTimestampTo);
            Assert.Equal(Color.Beige.ToArgb(), host.Picture.GetPixel(150, 200).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), host.Picture.GetPixel(270, 335).ToArgb());
            // The values as one open line in the curve's red: from 80 at 1 s (270, 64) down to 20 at 2 s (302, 322), and no
            // line back from the last value to the first.
            Assert.True(HasRed(host.Picture, 286, 180, 206));
            Assert.False(HasRed(host.Picture, 290, 80, 112));
        }

        private static bool HasRed(Bitmap picture, int x, int yTop, int yBottom)
        {
            for (int y = yTop; y <= yBottom; y++)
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
            G.visufplot.Daz axis = new G.visufplot.Daz(context);
            axis.Initialize(config, new G.visufplot.PlotVector(context), 1, null, context);
            Assert.Equal(0xFF00FF00L, axis.qcr.GetColor(context));
            Assert.Equal(0xFF0000FFL, axis.qcs.GetColor(context));
        }
    }
}
