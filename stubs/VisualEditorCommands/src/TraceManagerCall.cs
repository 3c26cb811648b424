// Stand-in for the controller runtime's trace manager (not in the tree): the host's side of the complex element call of the
// runtime trace (TraceElement, call parameter VisuTraceElement) and the trend (TrendElement, VisuTraceComplexElement),
// call types of ValueCodeTable. It records the values of a trace record's variables as the host holds them (the host's
// Variables, by name) when the element asks for its data range (13, once in each of the trace's updates and in each of the
// trend's polls), with the time of the call (milliseconds for the trace, whose times are TIME; microseconds for the trend),
// and serves only the calls whose answers draw them: at the init call (10) it adds a plot of each visible variable to the
// element's plot (m_fplot), made by the element's own configuration helper (FillVisuStructPlotConfig); the trace's update
// call (1) is answered with no trigger (time stamp 0); the data range call (13) with the first and last recorded times (the
// trace's Min/MaxTimestamp, its time axis set to them; the trend's LiTimestampFrom/To and its next call state); the trend's
// window call (21) sets its time axis to the window. The trend's variable calls are answered from the record: its variables
// (12: the visible ones, each relevant), their values at the trend's time stamp (11: the last sample at or before it, the
// plot's null value where none), a variable's visibility by its name (15). The trace's tooltip lines by the index of the
// record's variable: its visibility (15), name (4) and value recorded at the time stamp (5, in the element's format). Every other call (start, stop,
// save, load, 19, which no line of the element makes) answers false: nothing is recorded for them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace ElreVia.VisualEditorCommands
{
    public class TraceManagerCall : IComplexElementCall
    {
        private readonly IDictionary<string, object> _hostVariables;
        private readonly ITraceRecord _record;
        private readonly Variable[] _variables;
        private readonly int _nBufferEntries;
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private readonly List<long> _times = new List<long>();
        private readonly List<float[]> _values = new List<float[]>();

        /// <summary>The record's visible variables, recorded from the host's variables.</summary>
        public TraceManagerCall(ITraceRecord record, IDictionary<string, object> hostVariables)
        {
            _hostVariables = hostVariables;
            _record = record;
            _variables = record.VariableList.Where(v => v.bVisible).Select(v => new Variable(v)).ToArray();
            _nBufferEntries = (int)record.uiBufferEntries;
        }

        public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, long dwFlags, IGlobalContext globalContext)
        {
            return false;
        }

        public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, object callParams, IGlobalContext globalContext)
        {
            FPlotBlock plot = ((TraceElement2)pVisElement).Graph;
            // The trend's parameter derives from the trace's, so it is told apart first.
            VisuTraceComplexElement trend = callParams as VisuTraceComplexElement;
            if (trend != null)
            {
                if (trend.CallType == 10)
                    AddPlots(plot, trend.FbConfigHelper, globalContext);
                else if (trend.CallType == 13 && (trend.ComplexCallState == 1 || trend.ComplexCallState == 5))
                {
                    Record(_clock.ElapsedTicks * 1000000L / Stopwatch.Frequency, globalContext);
                    trend.LiTimestampFrom = _times.FirstOrDefault();
                    trend.LiTimestampTo = _times.LastOrDefault();
                    trend.CountDataPoints = (short)_times.Count;
                    trend.ComplexCallState++;
                }
                else if (trend.CallType == 21 && (trend.ComplexCallState == 3 || trend.ComplexCallState == 7))
                {
                    ScaleTime(plot, trend.LiTimestampFrom, trend.LiTimestampTo, globalContext);
                    trend.ComplexCallState++;
                }
                else if (trend.CallType == 12)
                {
                    trend.TraceMgrVariables = _variables;
                    trend.CountVariables = (short)_variables.Length;
                    trend.RelevantVariables = _variables.Select(v => v.IsVisible(globalContext)).ToArray();
                }
                else if (trend.CallType == 11)
                {
                    int nLast = _times.FindLastIndex(lTime => lTime <= trend.LiTimestamp);
                    trend.ParValues = nLast >= 0 ? _values[nLast] : _variables.Select(v => float.PositiveInfinity).ToArray();
                }
                else if (trend.CallType == 15 && _record.VariableList.Any(v => v.VariableName == trend.FileName))
                    trend.IsVariableVisible = _record.VariableList.First(v => v.VariableName == trend.FileName).bVisible;
                else
                    return false;
                return true;
            }
            VisuTraceElement trace = (VisuTraceElement)callParams;
            if (trace.CallType == 10)
                AddPlots(plot, trace.FbConfigHelper, globalContext);
            else if (trace.CallType == 1)
                trace.Timestamp = 0;
            else if (trace.CallType == 13)
            {
                Record(_clock.ElapsedMilliseconds, globalContext);
                trace.MinTimestamp = _times.FirstOrDefault();
                trace.MaxTimestamp = _times.LastOrDefault();
                // No sample yet: no range to set the time axis to.
                if (_times.Count > 0)
                    ScaleTime(plot, trace.MinTimestamp, trace.MaxTimestamp, globalContext);
            }
            // The tooltip's lines, by the index of the record's variable: its visibility (15), its name (4) and its value
            // recorded at the time stamp (5: the last sample at or before it, written in the element's format by 034's FormatTraceValue, as the
            // trend writes its values; none, or no value of it there: false).
            else if (trace.CallType == 15 && trace.VariableIndex < _record.VariableList.Count)
                trace.IsVariableVisible = _record.VariableList[(int)trace.VariableIndex].bVisible;
            else if (trace.CallType == 4 && trace.VariableIndex < _record.VariableList.Count)
                trace.ValueChars = _record.VariableList[(int)trace.VariableIndex].VariableName.ToCharArray();
            else if (trace.CallType == 5 && trace.VariableIndex < _record.VariableList.Count)
            {
                int nVariable = Array.FindIndex(_variables, v => v.Name == _record.VariableList[(int)trace.VariableIndex].VariableName);
                int nLast = _times.FindLastIndex(lTime => lTime <= trace.Timestamp);
                if (nVariable < 0 || nLast < 0 || float.IsPositiveInfinity(_values[nLast][nVariable]))
                    return false;
                trace.ValueChars = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)globalContext).Visuelemtrace.FormatTraceValue(_values[nLast][nVariable], trace.FormatString, globalContext).GetString().ToCharArray();
            }
            else
                return false;
            return true;
        }

        public void PreprocessDynamicArray(ref object[] array)
        {
        }

        /// <summary>A plot of each variable on one vertical axis, in the plot configuration that the element's helper makes of
        /// the variable.</summary>
        private void AddPlots(FPlotBlock plot, IVisuFbConfigurationHelper helper, IGlobalContext globalContext)
        {
            PlotAxisConfig axisConfig = new PlotAxisConfig(globalContext);
            axisConfig.AxisKind = 1;
            axisConfig.Spacing = 1;
            PlotAxis axis = new PlotAxis(globalContext);
            axis.Initialize(axisConfig, new PlotVector(globalContext), 1, plot.DisplayDriver, globalContext);
            foreach (Variable variable in _variables)
            {
                variable.Data = new PlotTraceData(globalContext);
                variable.Data.Initialize(_nBufferEntries, globalContext);
                variable.Data.SetLastUsedIndex(-1, globalContext);
                PlotConfig config = (PlotConfig)((TraceFbConfigHelper)helper).FillVisuStructPlotConfig(variable, globalContext);
                config.Data = variable.Data;
                Plot curve = new Plot(globalContext);
                curve.Initialize(config, plot.DisplayDriver, globalContext);
                plot.AddPlot(axis, plot.PlotDiagram, curve, config, globalContext);
            }
        }

        /// <summary>A sample: the values of the variables that the host holds now (no sample while it holds none of them).</summary>
        private void Record(long lTime, IGlobalContext globalContext)
        {
            Variable[] held = _variables.Where(v => v.Data != null && _hostVariables.ContainsKey(v.Name)).ToArray();
            if (held.Length > 0)
            {
                _times.Add(lTime);
                _values.Add(_variables.Select(v => held.Contains(v) ? Convert.ToSingle(_hostVariables[v.Name], CultureInfo.InvariantCulture) : float.PositiveInfinity).ToArray());
            }
            foreach (Variable variable in held)
                variable.Data.AddSample(lTime, Convert.ToSingle(_hostVariables[variable.Name], CultureInfo.InvariantCulture), globalContext);
        }

        private static void ScaleTime(FPlotBlock plot, long lFrom, long lTo, IGlobalContext globalContext)
        {
            PlotInterval window = new PlotInterval(globalContext);
            window.Start = lFrom;
            window.End = lTo;
            plot.AxisScaler.SetXRange(window, globalContext);
            plot.ScaleAxes(globalContext);
        }

        /// <summary>A record's variable as the trace manager hands it to the element's helper and to the trend: its name, its
        /// visibility, its colour (opaque, as the
        /// trace's plot takes it, 133's PlotLib), its warnings switched as in the record (no warning areas or colours
        /// are held there); its graph type 1, the line (CreatePlotConfig: mode 1, line renderer): the record holds none, and
        /// 133's PlotLib draws each variable as a "Line" (type 0 there is another library's code; here it would draw nothing).</summary>
        private class Variable : ITraceMgrVariable, ITraceMgrVariable2, ITraceMgrVariable3
        {
            private readonly TraceVariable _variable;
            public PlotTraceData Data;
            public Variable(TraceVariable variable) { _variable = variable; }
            public string Name => _variable.VariableName;
            public string GetVariableName(IGlobalContext GlobalContext) => _variable.VariableName;
            public bool IsVisible(IGlobalContext GlobalContext) => _variable.bVisible;
            public short GetGraphType(IGlobalContext GlobalContext) => 1;
            public int GetGraphColor(IGlobalContext GlobalContext) => unchecked((int)0xFF000000) | _variable.GraphColor;
            public bool IsActivateMinWarning(IGlobalContext GlobalContext) => _variable.bActivateMinWarning;
            public bool IsActivateMaxWarning(IGlobalContext GlobalContext) => _variable.bActivateMaxWarning;
            public float GetMinWarningArea(IGlobalContext GlobalContext) => 0;
            public float GetMaxWarningArea(IGlobalContext GlobalContext) => 0;
            public int GetMinColor(IGlobalContext GlobalContext) => 0;
            public int GetMaxColor(IGlobalContext GlobalContext) => 0;
        }
    }
}
