/*
 * Turns plot drawing requests into calls on a pen element. Each drawing method ends up asking the
 * paint context for its pen, and when that pen is Constants2.NullObject nothing is drawn and false
 * comes back. Otherwise the points or corners go into a PointList or a four-corner ChildSlots, the
 * colours into a FilledColorScheme masked to 32 bits and the settings into an ElementLook. The
 * pen's DrawPolygonEdges, DrawRegionEdges, RenderShapeCore or DrawTextWithRange then draws them
 * with the context's surface and brush. The extent helpers feed DrawConnectorLine, DrawLine
 * forwards to DrawLineWithStyle, and the three time conversions go to the global visualization
 * instance.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
    public partial class __GlobalContext : PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext3, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy8, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy7, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy6, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy5, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy4, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy3, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess7, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess6, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess5, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess4, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess3, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess {
        public partial class __Visufplot {
            /// <summary>
            /// MeasureAxisLabel returns the title height in pixels. The title is measured with a
            /// one-character sample only when the axis config is dirty. Otherwise the rounded font
            /// size alone is returned.
            /// </summary>
            public short MeasureAxisLabel(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer measurer, short[] charWidths, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                // The cast needs GlobalContext to be this __GlobalContext; it is used here only to
                // reach Visuelembase for the measurement.
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                short result = 0;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig config = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig(GlobalContext);
                short fontSize = 0;
                short height = 0;
                bool measure = false;
                // The one-character sample "X" goes to the measurer as its sample text, while the
                // title's own text is handed over as a separate string argument.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sample = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "X");
                // The cast requires GetConfig to return a visufplot.PlotAxisConfig, the type that
                // tcf creates; any other type throws InvalidCastException.
                config = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig)((object)axis.GetConfig((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
                // When the config is not dirty, height stays 0, so the Max below yields the
                // rounded Title.Rotation alone.
                if (config.IsDirty) {
                    // Title.Rotation, rounded by REAL_TO_INT, is the font size handed to the
                    // measurer and also the lower bound for the returned height.
                    fontSize = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)config.Title.Rotation);
                    measure = true;
                    char[] text = sample.value;
                    // Both extents start at 0, so a measurer that writes nothing leaves height at
                    // 0 and the font size wins.
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper measuredExtent = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper otherExtent = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
                    // The width limit passed is 32767, which is short.MaxValue. Only the first
                    // measured extent is used as the height.
                    context.Visuelembase.MeasureStringApproximately(measurer, charWidths, text, measure, (short)0, config.Title.Text.GetString(), fontSize, config.Title.Color, (short)32767, measuredExtent, otherExtent, GlobalContext);
                    height = measuredExtent.value;
                }
                // The height is never smaller than the rounded font size, even when measuring
                // reports less or was skipped.
                height = System.Math.Max(height, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)config.Title.Rotation));
                // Example: Title.Rotation rounding to 12 with a measured extent of 15 gives 15; a
                // measured extent of 9, or a config that is not dirty, gives 12.
                result = height;
                return result;
            }

            /// <summary>
            /// DrawPlotElement only triggers label measurement on the block.
            /// </summary>
            public void DrawPlotElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FPlotBlock block, PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer measurer, short[] charWidths, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                // The measurer, character widths and clientData go to the block unchanged; this
                // method adds no checks of its own.
                block.MeasureLabels(measurer, charWidths, clientData, GlobalContext);
            }

            /// <summary>
            /// Forwards the high-resolution time and the date structure to
            /// __theglobalvisualizationinstance__ and returns its result unchanged.
            /// </summary>
            public long VisuFctConvertHighResToDate(long highResTime, PELTELOR.ElreVia.VisuGenerated.ISysTimeDate dateTime, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper status, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return ((__GlobalContext)((object)GlobalContext)).__theglobalvisualizationinstance__.VisuFctConvertHighResToDate(highResTime, dateTime);
            }

            /// <summary>
            /// Forwards the date structure to the global visualization instance and returns its
            /// high-resolution time unchanged.
            /// </summary>
            public long VisuFctConvertDateToHighRes(PELTELOR.ElreVia.VisuGenerated.ISysTimeDate3 dateTime, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return ((__GlobalContext)((object)GlobalContext)).__theglobalvisualizationinstance__.VisuFctConvertDateToHighRes(dateTime);
            }

            /// <summary>
            /// Like VisuFctConvertHighResToDate, but the instance's UTC conversion is called; its
            /// result is returned unchanged.
            /// </summary>
            public long VisuFctConvertHighResToUtc(long highResTime, PELTELOR.ElreVia.VisuGenerated.ISysTimeDate dateTime, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return ((__GlobalContext)((object)GlobalContext)).__theglobalvisualizationinstance__.VisuFctConvertHighResToUtc(highResTime, dateTime);
            }

            /// <summary>
            /// GetHorizontalExtent gives the width in pixels, counting both edges. Abs makes the
            /// corner order irrelevant: X 10 and 19 give 10, and so do X 19 and 10.
            /// </summary>
            public short GetHorizontalExtent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rect.__getDeepCopy(GlobalContext));
                short result = 0;
                // The difference is taken in int before Abs, then narrowed to short and
                // incremented. Equal X values therefore give 1, not 0.
                result = (short)((short)System.Math.Abs((int)(rect.BottomRight.X - rect.TopLeft.X)) + 1);
                return result;
            }

            /// <summary>
            /// GetVerticalExtent gives the height in pixels, counting both edges, like
            /// GetHorizontalExtent: Y 5 and 5 give 1.
            /// </summary>
            public short GetVerticalExtent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rect.__getDeepCopy(GlobalContext));
                short result = 0;
                // A result of 1 means both Y values are equal, which is what sends
                // DrawConnectorLine down its single-line path.
                result = (short)((short)System.Math.Abs((int)(rect.BottomRight.Y - rect.TopLeft.Y)) + 1);
                return result;
            }

            /// <summary>
            /// DrawPolygon draws at most 1024 points. The points are deep-copied into a local
            /// buffer, so the caller's array is never modified.
            /// </summary>
            public bool DrawPolygon(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points, short pointCount, long color, short weight, short styleValue, bool redraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                bool result = false;
                // pointList, look and colors are built fresh on each call and handed to the pen;
                // nothing is kept between calls.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList pointList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] buffer;
                int slot;
                short index;
                bool drawn;
                short maxPoints;
                // The buffer holds 1025 slots, one more than maxPoints. Slots past pointCount stay
                // as default points.
                buffer = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] {
                            1025
                        }, GlobalContext);
                // Every slot gets its own new point, so slots past pointCount hold fresh points
                // rather than null.
                for (slot = 0; slot < 1025; slot++) {
                    buffer[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                }
                index = (short)0;
                drawn = false;
                maxPoints = (short)1024;
                drawn = false;
                // Too many points are logged and cut to the first 1024 rather than rejected. The
                // caller still gets a drawing result.
                if (pointCount > maxPoints) {
                    // The cut is reported through Visuelembase.LogMessage and drawing continues;
                    // 45 matches the length of the message text.
                    context.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(45, "VisuFctDrawPolygon: Too many points specified"), 4L, GlobalContext);
                    pointCount = maxPoints;
                }
                // A pointCount of zero or less copies nothing, because the loop ends when index
                // exceeds pointCount - 1, which is -1 or lower.
                for (index = (short)0; !(index > (short)(pointCount - 1)); index++) {
                    // After the cut, points must hold at least pointCount non-null entries, or the
                    // indexing throws. Each copied point is a separate object from the caller's.
                    buffer[(int)index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(points[(int)index].__getDeepCopy(GlobalContext));
                }
                // The whole 1025-slot buffer is handed over, with Count set to the possibly cut
                // pointCount; a negative pointCount is passed on unchanged as Count.
                pointList.Points = buffer;
                pointList.Count = pointCount;
                // Colours are masked to 32 bits. The same value is used for both colours, so the
                // fill and the outline match.
                colors.SecondaryColor = color & 4294967295L;
                colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
                // weight goes into look.Version and styleValue into look.ValueB, the same slots
                // that DrawLineWithStyle fills.
                look.Version = weight;
                // ValueA is 1 here and 0 in DrawPolyline. Apart from the caller-supplied weight
                // and style, this is the only setting that differs between the two.
                look.ValueA = 1L;
                // The short style is widened and masked to 32 bits, so a styleValue of -1 becomes
                // 4294967295.
                look.ValueB = styleValue & 4294967295L;
                element = paintContext.GetPen(GlobalContext);
                // With no pen, the polygon is not drawn and false is returned.
                if (!(object.ReferenceEquals(element, context.Visuelembase.Constants2.NullObject))) {
                    // The fixed arguments 0 and false are the same pair that DrawPolyline passes.
                    // Surface and brush are fetched only when a pen exists.
                    drawn = element.DrawPolygonEdges(pointList, (short)0, look, colors, redraw, false, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
                }
                result = drawn;
                return result;
            }

            /// <summary>
            /// DrawLineWithStyle draws one segment as a two-point list. The endpoints are
            /// deep-copied, so the caller's points stay untouched.
            /// </summary>
            public bool DrawLineWithStyle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end, long color, short weight, short styleValue, int lineWidth, int lineStyle, bool redraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                // The endpoints are copied on entry and again into the list below, so the list
                // never shares point objects with the caller.
                start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(start.__getDeepCopy(GlobalContext));
                end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(end.__getDeepCopy(GlobalContext));
                bool result = false;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] linePoints;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList pointList;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
                // A two-slot array holds exactly one segment, and Count is set to 2 to match it.
                linePoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] {
                            2
                        }, GlobalContext);
                linePoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                linePoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                pointList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
                look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
                colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
                linePoints[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(start.__getDeepCopy(GlobalContext));
                linePoints[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(end.__getDeepCopy(GlobalContext));
                pointList.Points = linePoints;
                pointList.Count = (short)2;
                colors.SecondaryColor = color & 4294967295L;
                colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
                look.Version = weight;
                look.ValueA = 0L;
                look.ValueB = styleValue & 4294967295L;
                // Only this method sets LineWidth and LineStyle here; DrawLine passes 0 for both,
                // and the other drawing methods leave them at their defaults.
                look.LineWidth = lineWidth;
                look.LineStyle = lineStyle;
                element = paintContext.GetPen(GlobalContext);
                if (!(object.ReferenceEquals(element, context.Visuelembase.Constants2.NullObject))) {
                    // The second argument is 1 here but 0 for polygons and polylines. The result
                    // stays false when there is no pen.
                    result = element.DrawPolygonEdges(pointList, (short)1, look, colors, redraw, false, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
                }
                return result;
            }

            /// <summary>
            /// DrawLine draws with lineWidth 0 and lineStyle 0. It is DrawLineWithStyle with those
            /// two settings fixed.
            /// </summary>
            public bool DrawLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end, long color, short weight, short styleValue, bool redraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(start.__getDeepCopy(GlobalContext));
                end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(end.__getDeepCopy(GlobalContext));
                bool result = false;
                // weight and styleValue pass through unchanged. DrawConnectorLine calls this path
                // with weight 1 and style 0.
                result = context.Visufplot.DrawLineWithStyle(paintContext, start, end, color, weight, styleValue, 0, 0, redraw, GlobalContext);
                return result;
            }

            /// <summary>
            /// DrawConnectorLine draws a rectangle as a framed fill when mode is 1 or as a gradient
            /// when mode is 2. A rectangle one pixel high is drawn as a single frame-coloured line
            /// instead.
            /// </summary>
            public bool DrawConnectorLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, short mode, long frameColor, long fillColor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor gradient, bool redraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rect.__getDeepCopy(GlobalContext));
                bool result = false;
                // The corner set is a fresh ChildSlots, so drawing never writes into the caller's
                // rectangle.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots corners = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
                short height = (short)0;
                short width = (short)0;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lineStart = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lineEnd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                bool drawn = false;
                // Both extents use Abs, but the corners below are still built from TopLeft.
                // TopLeft.X 19 with BottomRight.X 10 gives width 10 and a far corner at X 29, or
                // 28 in mode 1.
                height = context.Visufplot.GetVerticalExtent(rect, GlobalContext);
                width = context.Visufplot.GetHorizontalExtent(rect, GlobalContext);
                // A one-pixel-high rectangle becomes a horizontal line. fillColor and the gradient
                // are ignored, and the method returns false because drawn is never set on this
                // path.
                if (height == (short)1) {
                    // The line runs along TopLeft.Y from TopLeft.X to BottomRight.X, drawn in
                    // frameColor with weight 1 and style 0.
                    lineStart.X = rect.TopLeft.X;
                    lineStart.Y = rect.TopLeft.Y;
                    lineEnd.X = rect.BottomRight.X;
                    lineEnd.Y = lineStart.Y;
                    context.Visufplot.DrawLine(paintContext, lineStart, lineEnd, frameColor, (short)1, (short)0, redraw, GlobalContext);
                } else {
                    corners.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X = rect.TopLeft.X;
                    corners.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y = rect.TopLeft.Y;
                    // TopLeft plus the inclusive extent lands one pixel past the right and bottom
                    // edges: X 10 with width 10 gives 20. The gradient path, mode 2, uses these
                    // exclusive corners.
                    corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X = (short)(rect.TopLeft.X + width);
                    corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(rect.TopLeft.Y + height);
                    // Mode 1 pulls the far corner back by one, so the frame ends on the last pixel
                    // of the rectangle (19 in the example above).
                    if (mode == (short)1) {
                        corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X - 1);
                        corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y - 1);
                    }
                    // The other two corners are derived only after the mode adjustment, so all
                    // four corners agree.
                    corners.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X = corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X;
                    corners.Items[(int)context.Visuelembase.Constants2.CornerTopRight].Y = corners.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y;
                    corners.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].X = corners.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X;
                    corners.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].Y = corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y;
                    element = paintContext.GetPen(GlobalContext);
                    if (!(object.ReferenceEquals(element, context.Visuelembase.Constants2.NullObject))) {
                        // Modes other than 1 and 2 still build the corners and fetch the pen, but
                        // they draw nothing and return false.
                        if (mode == (short)1) {
                            look.ValueA = 0L;
                            look.ValueB = 0L;
                            // In mode 1, frameColor goes to SecondaryColor and fillColor to
                            // PrimaryColor. The other methods here put one colour in both slots.
                            colors.SecondaryColor = frameColor & 4294967295L;
                            colors.PrimaryColor = fillColor & 4294967295L;
                            drawn = element.DrawRegionEdges(corners, (short)0, look, colors, redraw, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
                        } else if (mode == (short)2) {
                            // Mode 2 never reads frameColor or fillColor. gradient is read only on
                            // this path, so callers using mode 1 need not fill it.
                            look.ValueA = 0L;
                            look.ValueB = 5L;
                            // When the gradient comes from ConvertGradient, the fields map as
                            // follows. Source holds colour 1 with its alpha and StartColor colour
                            // 2. Steps is the angle, Handler the centre and Offset the gradient
                            // type. Angle is 1 when only one colour is used, Direction is the
                            // brightness and EndColor the brightness colour.
                            drawn = element.RenderShapeCore(corners, (short)0, look, gradient.Source, gradient.StartColor, gradient.Steps, gradient.Handler, gradient.Offset, redraw, true, gradient.Angle, gradient.Direction, gradient.EndColor, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
                        }
                    }
                }
                result = drawn;
                return result;
            }

            /// <summary>
            /// DrawTextInSegment returns true whenever a pen exists. The return value does not
            /// report whether any text was actually drawn.
            /// </summary>
            public bool DrawTextInSegment(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area, long textFlags, long textColor, bool redraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(area.__getDeepCopy(GlobalContext));
                bool result = false;
                // layer is a fresh ElementLayer on each call, and nothing the pen writes into it
                // is read back here.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer layer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots corners = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
                element = paintContext.GetPen(GlobalContext);
                if (!(object.ReferenceEquals(element, context.Visuelembase.Constants2.NullObject))) {
                    // SetRectangleCorners turns the area's two points into the four-corner set
                    // that DrawTextWithRange takes, together with the context's namespace.
                    context.Visuelembase.SetRectangleCorners(area.TopLeft, area.BottomRight, corners, GlobalContext);
                    element.DrawTextWithRange(paintContext.GetNamespace(GlobalContext), text, corners, textFlags, layer, 0L, textColor, redraw, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
                    result = true;
                } else {
                    result = false;
                }
                return result;
            }

            /// <summary>
            /// OffsetSelectionHandles moves the four corners inward by half the frame weight,
            /// rounded up. The right and bottom edges move one pixel more when the weight is even.
            /// Weight 3 gives an inset of 2 on every side. Weight 4 gives 2 on the left and top and
            /// 3 on the right and bottom.
            /// </summary>
            public void OffsetSelectionHandles(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots corners, short weight, short frameMode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                short inset = (short)0;
                short evenCorrection = (short)0;
                // A negative weight leaves the corners unchanged.
                if (weight < (short)0)
                    return;
                // Frame mode 5 counts as weight 0: the inset is 0 and the even correction is 1, so
                // only the right and bottom corners move in by one.
                if (frameMode == (short)5) {
                    // A negative weight has already returned above, so frame mode 5 with weight -1
                    // still leaves the corners unchanged.
                    weight = (short)0;
                }
                // The parity test uses the low bit after INT_TO_UINT. Because weight is not
                // negative here, this matches weight modulo 2, and weight 0 counts as even.
                if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(weight) & 1U) == 0U) {
                    evenCorrection = (short)1;
                }
                // Integer division rounds the half weight up: weight 1 gives 1, weight 2 gives 1,
                // and weight 5 gives 3.
                inset = (short)((weight + 1) / 2);
                // Corners equal to NullElement are skipped, but the inset is still computed.
                if (!(object.ReferenceEquals(corners, context.Visuelembase.Constants2.NullObject))) {
                    // Each corner moves along its own two edges. Left and top coordinates move by
                    // inset only, while right and bottom coordinates move by inset plus
                    // evenCorrection.
                    corners.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X + inset);
                    corners.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y + inset);
                    corners.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X - inset - evenCorrection);
                    corners.Items[(int)context.Visuelembase.Constants2.CornerTopRight].Y = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerTopRight].Y + inset);
                    corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X - inset - evenCorrection);
                    corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y - inset - evenCorrection);
                    corners.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].X = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].X + inset);
                    corners.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(corners.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].Y - inset - evenCorrection);
                }
            }

            /// <summary>
            /// ComputeBoundingBox builds the corners from the shape's position and the extents
            /// Extra1 and Extra2, counting both edges. X 10 with Extra1 5 gives a right edge at 14.
            /// </summary>
            public void ComputeBoundingBox(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shape, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots corners, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                shape = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(shape.__getDeepCopy(GlobalContext));
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                // The shape's position becomes the top-left corner, and Extra1 and Extra2 act as
                // the width and height.
                topLeft.X = shape.X;
                topLeft.Y = shape.Y;
                // An Extra1 of 0 puts the right edge one pixel left of X (X 10 gives 9), so an
                // empty shape yields corners in reverse order.
                bottomRight.X = (short)(shape.X + shape.Extra1 - 1);
                bottomRight.Y = (short)(shape.Y + shape.Extra2 - 1);
                // SetRectangleCorners writes all four corners from these two points into the
                // caller's corner set.
                context.Visuelembase.SetRectangleCorners(topLeft, bottomRight, corners, GlobalContext);
            }

            /// <summary>
            /// DrawArrowHead fills a 2x2 pixel square whose top-left corner is the given point. It
            /// returns false when there is no pen.
            /// </summary>
            public bool DrawArrowHead(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, long color, bool redraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                bool result = false;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots corners = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
                // The top-left corner is a copy of the point, so the caller's point is never
                // aliased.
                corners.Items[(int)context.Visuelembase.Constants2.CornerTopLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext));
                // The remaining corners are set top right, bottom right and bottom left, spanning
                // point.X to X+1 and point.Y to Y+1.
                corners.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X = (short)(point.X + 1);
                corners.Items[(int)context.Visuelembase.Constants2.CornerTopRight].Y = point.Y;
                corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X = (short)(point.X + 1);
                corners.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(point.Y + 1);
                corners.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].X = point.X;
                corners.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(point.Y + 1);
                // One colour fills both slots, so the square's edge and inside match.
                colors.SecondaryColor = color & 4294967295L;
                colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
                // ValueB 5 is also what DrawConnectorLine uses in its gradient mode; Version 1
                // fixes the weight, as in DrawPolyline.
                look.ValueB = 5L;
                look.Version = (short)1;
                look.ValueA = 0L;
                element = paintContext.GetPen(GlobalContext);
                if (!(object.ReferenceEquals(element, context.Visuelembase.Constants2.NullObject))) {
                    result = element.DrawRegionEdges(corners, (short)0, look, colors, redraw, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
                } else {
                    result = false;
                }
                return result;
            }

            /// <summary>
            /// DrawPolyline follows DrawPolygon but fixes weight at 1 and style at 0. The same
            /// 1024-point cap and truncation apply.
            /// </summary>
            public bool DrawPolyline(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points, short pointCount, long color, bool redraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                __GlobalContext context = (__GlobalContext)((object)GlobalContext);
                bool result = false;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList pointList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] buffer;
                int slot;
                short index;
                bool drawn;
                short maxPoints;
                buffer = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] {
                            1025
                        }, GlobalContext);
                for (slot = 0; slot < 1025; slot++) {
                    buffer[slot] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
                }
                index = (short)0;
                drawn = false;
                maxPoints = (short)1024;
                drawn = false;
                // The cut to 1024 points is reported through LogMessage; 46 matches the length of
                // this message text.
                if (pointCount > maxPoints) {
                    context.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(46, "VisuFctDrawPolyline: Too many points specified"), 4L, GlobalContext);
                    pointCount = maxPoints;
                }
                // A negative or zero count copies nothing, the same as in DrawPolygon.
                for (index = (short)0; !(index > (short)(pointCount - 1)); index++) {
                    // As in DrawPolygon, points must hold pointCount non-null entries after the
                    // cut, and each entry is copied.
                    buffer[(int)index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(points[(int)index].__getDeepCopy(GlobalContext));
                }
                pointList.Points = buffer;
                pointList.Count = pointCount;
                colors.SecondaryColor = color & 4294967295L;
                colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
                // Version 1 and ValueB 0 sit where DrawPolygon places the caller's weight and
                // style, and ValueA is 0 where DrawPolygon uses 1.
                look.Version = (short)1;
                look.ValueA = 0L;
                look.ValueB = 0L;
                element = paintContext.GetPen(GlobalContext);
                if (!(object.ReferenceEquals(element, context.Visuelembase.Constants2.NullObject))) {
                    // This is the same pen call, with the same fixed arguments, as in DrawPolygon;
                    // only the look values differ.
                    drawn = element.DrawPolygonEdges(pointList, (short)0, look, colors, redraw, false, paintContext.GetSurface(GlobalContext), paintContext.GetBrush(GlobalContext), GlobalContext);
                }
                result = drawn;
                return result;
            }
        }
    }
}
