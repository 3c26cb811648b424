/*
 * Holds the trace library's helpers, which turn host trace interfaces into plot structures.
 * CollectTimeRange merges each data set's time range with Visufplot.rrc, starting from
 * EmptyInterval. ScaleAxis picks that range or the source axis's fixed bounds by mode, then writes
 * them to the target axis before the plot rescales. ApplyWarningBounds and ConvertGradient copy
 * host values into PlotBound and GradientColor fields, and ConvertGradient gets every alpha byte
 * from TransparencyToAlpha. Each method casts GlobalContext to __GlobalContext to reach Visufplot
 * and the Visuelembase NullObject constant.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    public partial class __GlobalContext
    {
        /// <summary>
        /// The trace library's instance: ScaleAxis and ConvertGradient call back into it through
        /// the context (l.Visuelemtrace), so it must be set before either runs.
        /// </summary>
        public __Visuelemtrace Visuelemtrace;

        /// <summary>
        /// The trace library's colour function, moved out of __GlobalContext.Visuelemtrace.PlotConfig.cs (whose other
        /// members wait on the core), with its TraceSlotLimits, ValueCodeTable, TimeoutSettings and SizeSettings fields; the library field is moved here from
        /// __GlobalContext.Instances.cs. The axis, time range and gradient functions that compile are moved
        /// here from __GlobalContext.Visuelemtrace.PlotConfig.cs, HasYAxis from __GlobalContext.Visufplot.Markers.cs.
        /// </summary>
        public partial class __Visuelemtrace
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSlotLimits TraceSlotLimits;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.ValueCodeTable ValueCodeTable;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TimeoutSettings TimeoutSettings;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.SizeSettings SizeSettings;

            /// <summary>
            /// Turns a transparency INT into a colour's alpha byte. Only the input's low byte
            /// survives: rotating 24 bits left within 32 bits moves bits 0..7 to 24..31, and the
            /// mask 4278190080 (0xFF000000) drops the rest. Input 255 gives 4278190080, and input
            /// 256 (0x100) rotates to 1 and is masked to 0.
            /// </summary>
            public long TransparencyToAlpha(short transparencyInput, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                long RETVAL = 0L;
                long transparency = 0L;
                // The values are held in 64-bit longs, so each DWORD step is masked with
                // 4294967295 to stay within 32 bits.
                transparency = (long)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(transparencyInput)) & 4294967295L));
                transparency = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.rol(transparency, 24, 32) & 4278190080L & 4294967295L;
                RETVAL = transparency & 4294967295L;
                return RETVAL;
            }

            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.NullState __Tos__NullState;
            /// <summary>
            /// The axis config of a trace axis (TraceConfigHelper.ConvertAxisSettings2 and
            /// TraceFbConfigHelper.ConvertAxisSettings, the callers, take it as a PlotAxisConfig and hand it on).
            /// It hands back a fresh config.
            /// </summary>
            public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig tcf(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSettings, short axisIndex, bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig(GlobalContext);
            }
            /// <summary>
            /// A diagram that does not implement IPlotDiagram3, a null diagram included, reports no
            /// additional Y axes.
            /// </summary>
            public bool HasAdditionalYAxes(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram diagram, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                bool result;
                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram3 diagram3 = null;
                if (((diagram3 = (diagram as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram3)) != null)) {
                    result = diagram3.HasAdditionalYAxes(GlobalContext);
                } else {
                    result = false;
                }
                return result;
            }
            /// <summary>
            /// True only when the plot implements IPlot3 and GetYAxis returns something other than
            /// the NullObject constant; any other plot, null included, gives false.
            /// </summary>
            public bool HasYAxis(VisuInterfaceExtensions.FPlot.IPlot plot, ConvertedIECCode.IGlobalContext GlobalContext) {
                var ctx = (__GlobalContext)GlobalContext;
                var result = false;
                VisuInterfaceExtensions.FPlot.IPlot3 plot3 = null;
                VisuInterfaceExtensions.Trace.IAdditionalYAxis yAxis = null;
                if ((plot3 = plot as VisuInterfaceExtensions.FPlot.IPlot3) != null) {
                    yAxis = plot3.GetYAxis(GlobalContext);
                    result = !(yAxis == ctx.Visuelembase.Constants2.NullObject);
                }
                return result;
            }
            /// <summary>
            /// Merges the time ranges of the first count data sets at position into one covering
            /// range. data must hold at least count entries. With count 0 or less, the result stays
            /// the empty interval, whose width rrh is 0.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval CollectTimeRange(int position, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData[] data, short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext l = (__GlobalContext)(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval RETVAL = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(l);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval range = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(l);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval drange = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(l);
                short i = 0;
                range = l.Visufplot.EmptyInterval(l);
                // The test !(i > count - 1) is i < count. For example, ranges 2..5 and 1..3 merge
                // to 1..5.
                for (i = 0; !((i > count - 1)); i++) {
                    // GetTimeRange's result is cast to PlotInterval, so a data set that returns
                    // another implementation throws here.
                    drange = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)(object)data[i].GetTimeRange(position, l);
                    range = l.Visufplot.rrc(range, drange, l);
                }
                // A deep copy is returned, so the caller may change the range without touching the
                // merged value.
                RETVAL = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)range.__getDeepCopy(l);
                return RETVAL;
            }
            /// <summary>
            /// Sets the target axis's bounds from the source axis's mode: 0 follows the data's
            /// range at position, 1 shows a window of the source range ending at the newest data,
            /// and 2 uses fixed min and max.
            /// </summary>
            public void ScaleAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSource, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisTarget, long position, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData[] data, short count, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot fplot, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext l = (__GlobalContext)(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval localrange = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(l);
                float fRange = (float)(0.0f);
                float fTmp = (float)(0.0f);
                float ResCutOff = (float)(0.975f);
                if (((uint)axisSource.GetMode(l)) == 0u) {
                    localrange = l.Visuelemtrace.CollectTimeRange(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_DINT(position), data, count, l);
                    // A zero width covers both no data and data whose range is a single value; the
                    // axis then keeps its configured min and max.
                    if (((float)0.0f) == l.Visufplot.rrh(localrange, l)) {
                        localrange.Start = (float)axisSource.GetMinVal(l);
                        localrange.End = (float)axisSource.GetMaxVal(l);
                    }
                } else if (((uint)axisSource.GetMode(l)) == 1u) {
                    // Mode 1 merges the ranges at position -1.
                    localrange = l.Visuelemtrace.CollectTimeRange(-1, data, count, l);
                    fRange = (float)((float)axisSource.GetRange(l));
                    // Until the data's end reaches the window width, the axis shows 0..range. For
                    // example, range 100 and data ending at 60 give 0..100.
                    if (((((float)0.0f) == l.Visufplot.rrh(localrange, l)) || (localrange.End < fRange))) {
                        localrange.Start = 0f;
                        localrange.End = (float)axisSource.GetRange(l);
                    } else {
                        // The window starts 97.5 % of the range before the newest end. For
                        // example, range 100 and end 500 give 402.5..500, so SetRange receives
                        // 97.5.
                        fTmp = (float)(localrange.End - (fRange * ResCutOff));
                        localrange.Start = (float)fTmp;
                    }
                } else if (((uint)axisSource.GetMode(l)) == 2u) {
                    localrange.Start = (float)axisSource.GetMinVal(l);
                    localrange.End = (float)axisSource.GetMaxVal(l);
                }
                // End is raised to at least Start, so the range set below is never negative. For
                // example, min 10 and max 5 become 10..10 with range 0.
                localrange.End = (float)System.Math.Max((float)localrange.Start, (float)localrange.End);
                axisTarget.SetMinVal((float)localrange.Start, l);
                axisTarget.SetMaxVal((float)localrange.End, l);
                axisTarget.SetRange((float)(localrange.End - localrange.Start), l);
                // The plot is rescaled only after all three settings are written, so it reads the
                // new bounds together.
                fplot.ScaleAxes(l);
            }
            /// <summary>
            /// Scales the trend's time axis to the window from start to end, as
            /// ScaleAxis does for fixed bounds (mode 2): the axis settings take the window's bounds and width,
            /// the end held at least at the start, before the plot rescales. TraceOnlineHelper and the `_3S`
            /// Nsv hand the host's call on to it.
            /// </summary>
            public void UpdateTrendPlotScales(long start, long end, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSettings, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot plot, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                long last = System.Math.Max(start, end);
                axisSettings.SetMinVal((float)start, GlobalContext);
                axisSettings.SetMaxVal((float)last, GlobalContext);
                axisSettings.SetRange((float)(last - start), GlobalContext);
                plot.ScaleAxes(GlobalContext);
            }
            public void ApplyWarningBounds(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable variable, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotBound maxBound, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotBound minBound, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext l = (__GlobalContext)(GlobalContext);
                // Either bound may be the NullObject constant; that bound is then left as it was.
                if (!((object)maxBound == l.Visuelembase.Constants2.NullObject)) {
                    maxBound.Valid = variable.IsActivateMaxWarning(l);
                    maxBound.Value = (float)variable.GetMaxWarningArea(l);
                    // The colour DINT is reinterpreted as a DWORD and kept to 32 bits, so the
                    // colour travels in the bound's Stamp field.
                    maxBound.Stamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(variable.GetMaxColor(l)) & 4294967295L;
                }
                if (!((object)minBound == l.Visuelembase.Constants2.NullObject)) {
                    minBound.Valid = variable.IsActivateMinWarning(l);
                    minBound.Value = (float)variable.GetMinWarningArea(l);
                    minBound.Stamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(variable.GetMinColor(l)) & 4294967295L;
                }
            }
            /// <summary>
            /// Copies a host gradient into the plot's GradientColor. Each colour keeps its low 24
            /// bits (mask 16777215) and gains the alpha byte from TransparencyToAlpha. For example,
            /// colour 0xFF0000 with transparency 255 becomes 0xFFFF0000.
            /// </summary>
            public void ConvertGradient(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor target, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructTraceGradientColor2 source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext l = (__GlobalContext)(GlobalContext);
                long rgbTmp = 0L;
                rgbTmp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(source.GetColor1(l)) & 16777215L & 4294967295L;
                target.Source.SecondaryColor = (rgbTmp | l.Visuelemtrace.TransparencyToAlpha(source.GetTranspColor1(l), l)) & 4294967295L;
                // Colour 1 fills both PrimaryColor and SecondaryColor of Source; colour 2 becomes
                // StartColor.
                target.Source.PrimaryColor = target.Source.SecondaryColor & 4294967295L;
                rgbTmp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(source.GetColor2(l)) & 16777215L & 4294967295L;
                target.StartColor = (rgbTmp | l.Visuelemtrace.TransparencyToAlpha(source.GetTranspColor2(l), l)) & 4294967295L;
                // The angle is stored in Steps and the centre point in Handler.
                target.Steps = source.GetAngle(l);
                target.Handler.X = source.GetCenterX(l);
                target.Handler.Y = source.GetCenterY(l);
                // Gradient types 0, 1 and 2 map one to one onto Offset; any other type leaves
                // Offset unchanged.
                if (source.GetGradientType(l) == 0) {
                    target.Offset = 0;
                } else if (source.GetGradientType(l) == 1) {
                    target.Offset = 1;
                } else if (source.GetGradientType(l) == 2) {
                    target.Offset = 2;
                }
                // Angle is 0 when the gradient uses two colours and 1 when it uses one.
                target.Angle = 0;
                if (!source.GetUseTwoColors(l)) {
                    target.Angle = 1;
                }
                target.Direction = source.GetBrightness(l);
                // The brightness colour is masked directly, without DINT_TO_DWORD, and always
                // takes the palette's OpaqueAlpha as its alpha byte.
                rgbTmp = source.GetColorBrightness(l) & 16777215L & 4294967295L;
                target.EndColor = (rgbTmp | l.Visuelemtrace.TransparencyToAlpha(l.Visufplot.ColorPalette.OpaqueAlpha, l)) & 4294967295L;
            }

            /// <summary>
            /// Sets the state of the trend's complex element call (TRENDENUMCOMPLEXELEMENTCALLSTATE:
            /// 0 Initial .. 9 Idle); the trend sets it before each call and reads it in its cycle.
            /// </summary>
            public void SetComplexCallState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.VisuTraceComplexElement callParam, short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                callParam.ComplexCallState = state;
            }

            /// <summary>
            /// The name under which a trace variable is shown: TraceLegendElement writes it before the
            /// variable's current value; a variable that does not give its name shows an empty one.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetTraceVariableName(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable variable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // The as-cast also gives null for a null variable, so a missing variable yields
                // empty text instead of throwing.
                PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable2 named = variable as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable2;
                return new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(named == null ? "" : named.GetVariableName(GlobalContext));
            }
        }
    }
}
