/*
 * Extends the trace holder with three helpers that turn trace-manager data into plot structures.
 * PlotAdditionalYAxes walks the extra Y axes of a diagram and asks the scaler to compute a range
 * for each axis that has plot data and matching settings. CreatePlotConfig builds a new PlotConfig
 * from one trace variable, reading more properties the more of ITraceMgrVariable5, 7 and 8 the
 * variable implements, and it ends by merging a transparency into the filling color.
 * CreateAxisLimits packs two colors, a padding and a log flag into a new AxisLimits. Shared
 * constants are read through the __GlobalContext that all three receive.
 */
using System;
using System.Diagnostics;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuGenerated;

using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext : PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext3, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy8, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy7, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy6, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy5, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy4, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy3, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess7, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess6, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess5, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess4, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess3, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess
    {
        #region VISU_FILTER_CLASSES
        #endregion VISU_FILTER_CLASSES

        #region VISU_SIMPLE_ELEMENT_CLASSES
        public partial class __Visuelemtrace
        {
            /// <summary>
            /// Does nothing unless diagram implements IPlotDiagram3; scaler supplies both the
            /// per-axis settings lookup and the range computation.
            /// </summary>
            public void PlotAdditionalYAxes(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram diagram, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.MultiYAxisScaler scaler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext l = (__GlobalContext)(GlobalContext);
                // The range is deep-copied, so the scaler gets a private copy of the caller's
                // interval.
                range = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)range.__getDeepCopy(GlobalContext);
                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator axisEnumerator = null;
                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis = null;
                PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings settings = null;
                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator plotEnumerator = null;
                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram3 diagram3 = null;
                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisHasPlotData plotAccess = null;
                // The as-cast yields null for a diagram without IPlotDiagram3, so such diagrams
                // return without error and without any axis being touched.
                if (((diagram3 = (diagram as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram3)) != null)) {
                    // The enumerator is reset before the first MoveNext, and the loop visits each
                    // additional Y axis once, in the enumerator's order.
                    axisEnumerator = diagram3.GetAdditionalYAxes(l);
                    axisEnumerator.Reset(l);
                    while (axisEnumerator.MoveNext(l)) {
                        axis = axisEnumerator.GetCurrent(l);
                        // Axes without plot data, or with no settings found in the scaler, are
                        // skipped without being scaled.
                        if (((plotAccess = (axis as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisHasPlotData)) != null)) {
                            // plotEnumerator and settings are overwritten for every axis, so the
                            // only value that carries from one axis to the next is range.
                            plotEnumerator = plotAccess.GetPlotEnumerator(l);
                            settings = scaler.FindAxisSettings(axis, l);
                            // Casting to object makes this a reference comparison with the
                            // NullObject constant, so an overloaded == on the settings type is not
                            // used.
                            if (!((object)settings == l.Visuelembase.Constants2.NullObject)) {
                                // The same range copy is passed for every axis, so if
                                // ComputeAxisRange writes to it, later axes see the change while
                                // the caller's interval does not. The fifth argument is always
                                // true here.
                                scaler.ComputeAxisRange(axis, settings, plotEnumerator, range, true, l);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Returns a new PlotConfig on every call; variable is dereferenced at once, so it must
            /// not be null.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotConfig CreatePlotConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable variable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext l = (__GlobalContext)(GlobalContext);
                // Fields that no later step sets keep the values this constructor gives them.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotConfig tStruct = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotConfig(l);
                PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable5 intf_obj_2 = null;
                PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable7 intf_obj_3 = null;
                PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable8 trace_3_1 = null;
                // Starting transparency, replaced only when the variable implements
                // ITraceMgrVariable7.
                short transparency = l.Visufplot.ColorPalette.OpaqueAlpha;
                PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructTraceGradientColor o = null;
                PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructTraceGradientColor2 intf = null;
                // The lower bound is passed as maxBound and the upper bound as minBound. The
                // argument order decides which warning fills which field.
                l.Visuelemtrace.ApplyWarningBounds(variable, tStruct.LowerBound, tStruct.UpperBound, l);
                // Maps each graph type to a Mode and a RendererIndex. Types 3, 6 and 7, and any
                // above 17, match no branch and keep the defaults of the new PlotConfig.
                if (variable.GetGraphType(l) == 0) {
                    // GetGraphType is called again for each test, so a type that matches nothing
                    // is read fifteen times. Example: type 14 skips every earlier test and sets
                    // Mode 1 and RendererIndex 3.
                    tStruct.Mode = 0;
                    tStruct.RendererIndex = 0;
                } else if (variable.GetGraphType(l) == 1) {
                    tStruct.Mode = 1;
                    tStruct.RendererIndex = 1;
                } else if (variable.GetGraphType(l) == 2) {
                    tStruct.Mode = 0;
                    tStruct.RendererIndex = 2;
                } else if (variable.GetGraphType(l) == 4) {
                    tStruct.Mode = 2;
                    tStruct.RendererIndex = 1;
                } else if (variable.GetGraphType(l) == 5) {
                    tStruct.Mode = 0;
                    tStruct.RendererIndex = 1;
                } else if (variable.GetGraphType(l) == 8) {
                    tStruct.Mode = 1;
                    tStruct.RendererIndex = 0;
                } else if (variable.GetGraphType(l) == 9) {
                    tStruct.Mode = 2;
                    tStruct.RendererIndex = 0;
                } else if (variable.GetGraphType(l) == 10) {
                    tStruct.Mode = 1;
                    tStruct.RendererIndex = 2;
                } else if (variable.GetGraphType(l) == 11) {
                    tStruct.Mode = 2;
                    tStruct.RendererIndex = 2;
                } else if (variable.GetGraphType(l) == 12) {
                    tStruct.Mode = 0;
                    tStruct.RendererIndex = 3;
                } else if (variable.GetGraphType(l) == 13) {
                    tStruct.Mode = 0;
                    tStruct.RendererIndex = 4;
                } else if (variable.GetGraphType(l) == 14) {
                    tStruct.Mode = 1;
                    tStruct.RendererIndex = 3;
                } else if (variable.GetGraphType(l) == 15) {
                    tStruct.Mode = 2;
                    tStruct.RendererIndex = 3;
                } else if (variable.GetGraphType(l) == 16) {
                    tStruct.Mode = 1;
                    tStruct.RendererIndex = 4;
                } else if (variable.GetGraphType(l) == 17) {
                    tStruct.Mode = 2;
                    tStruct.RendererIndex = 4;
                }
                // The 32-bit mask keeps the converted color within the unsigned DWORD range held
                // in a long.
                tStruct.PenConfig.Color = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(variable.GetGraphColor(l)) & 4294967295L;
                // Width is reset to 0 so that a variable without ITraceMgrVariable5 leaves it at
                // 0, and Scale then keeps its default.
                tStruct.PenConfig.Width = 0;
                if (((intf_obj_2 = (variable as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable5)) != null)) {
                    tStruct.PenConfig.Width = intf_obj_2.GetLineStyle(l);
                    // Only the low byte of the line width is kept, so 300 becomes 44.
                    tStruct.Scale = (short)(intf_obj_2.GetLineWidth(l) & 255);
                }
                if (((intf_obj_3 = (variable as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable7)) != null)) {
                    // LineWidth, Count and Timestamp receive the curve type, the filling type and
                    // the filling color; the 24-bit mask drops the filling color's top byte, so
                    // 0x80FF0000 becomes 0x00FF0000 before the alpha is added at the end.
                    tStruct.LineWidth = intf_obj_3.GetCurveType(l);
                    tStruct.Count = intf_obj_3.GetCurveFillingType(l);
                    tStruct.Timestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(intf_obj_3.GetCurveFillingColor(l)) & 16777215L & 4294967295L;
                    // Overrides the OpaqueAlpha default with the variable's own filling alpha.
                    transparency = intf_obj_3.GetCurveFillingAlpha(l);
                    // The gradient is read only for filling type 2, and only from variables that
                    // also implement ITraceMgrVariable8 and return the
                    // IVisuStructTraceGradientColor2 form.
                    if (tStruct.Count == 2) {
                        if (((trace_3_1 = (variable as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable8)) != null)) {
                            o = trace_3_1.GetCurveFillingGradient2(l);
                            if (((intf = (o as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructTraceGradientColor2)) != null)) {
                                // ConvertGradient is handed the GradientColor object the
                                // PlotConfig already holds, so the gradient is written into it
                                // rather than replacing it.
                                l.Visuelemtrace.ConvertGradient(tStruct.GradientColor, intf, l);
                            }
                        }
                    }
                }
                // When the filling color equals the ahd.tad value, the curve's line color (without
                // its alpha byte) is used as the filling color instead.
                if (tStruct.Timestamp == PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(l.Visufplot.ColorPalette.NoColor)) {
                    // The 24-bit mask removes the line color's top byte, so a line color of
                    // 0xFF00FF00 gives a filling color of 0x0000FF00.
                    tStruct.Timestamp = tStruct.PenConfig.Color & 16777215L & 4294967295L;
                }
                // The alpha is ORed in last, after the color may have been replaced, so the
                // filling color always carries the chosen transparency. It is the default ahd.tba
                // unless a ITraceMgrVariable7 supplied its own.
                tStruct.Timestamp = (tStruct.Timestamp | l.Visuelemtrace.TransparencyToAlpha(transparency, l)) & 4294967295L;
                // On every path Timestamp ends with the alpha ORed in, and Count decides whether
                // GradientColor was filled.
                return tStruct;
            }
            /// <summary>
            /// The two colors come first and last in the argument list, with padding and
            /// logarithmic between them, so callers must keep that order.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisLimits CreateAxisLimits(long minimumColor, float padding, bool logarithmic, long maximumColor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisLimits res = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisLimits(GlobalContext);
                // Both colors are masked to 32 bits, so the unsigned DWORD range fits in the long
                // fields.
                res.Minimum.Color = minimumColor & 4294967295L;
                res.Minimum.Width = 0;
                // padding is already a float, so the cast leaves the value unchanged.
                res.Padding = (float)padding;
                res.IsLogarithmic = logarithmic;
                res.Maximum.Color = maximumColor & 4294967295L;
                // Width is 0 for the minimum and 1 for the maximum, marking which end each entry
                // describes.
                res.Maximum.Width = 1;
                return res;
            }
        }
        #endregion VISU_SIMPLE_ELEMENT_CLASSES
    }
}
