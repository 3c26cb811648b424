/*
 * Paints a chart element: PaintContent checks whether the element may paint in this pass, fixes
 * the plot rectangle and a horizontal margin, then draws every channel between PushDialog and
 * PopDialog calls on Data.GlobalData.ChartMath. A shared point buffer, cir, is rebuilt by cnn for
 * one channel at a time and then read by the drawing calls for that channel; cmo and cnk also
 * write their tick segments into it. Fields set during painting are shared across methods: cja and
 * cjb come from cdf and size the label areas in cnk and cno, cjc holds the current channel's
 * IndexTo, and cnn sets cjd and cje. For each channel, cnn must run before DrawArc, coa and cnu.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem {
    public partial class Cii : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, global::PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        /// <summary>
        /// Returns false on every path, including the early returns; only the drawing on canvas is
        /// its effect.
        /// </summary>
        public override bool PaintContent(long timestamp, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget canvas = null;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rectangle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short index = 0;
            short offset = 0;
            short pointCount = 0;
            bool active = true;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newArea = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldArea = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short option = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            // redrawMode stays 2, so PushDialog and PopDialog always get false for the first flag
            // and true for the second.
            short redrawMode = 2;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer dataSource = null;
            // While bxm.IsEnabled is set, nothing is painted.
            if (bxm.IsEnabled) {
                return result;
            }
            // All painting happens only when PaintsInThisPass accepts this timestamp and
            // StaticStateSet.
            if (context.Visuelembase.PaintsInThisPass(timestamp, StaticStateSet, GlobalContext)) {
                // index is still 0 here, so this checks channel 0's count: zero or a negative
                // value ends painting.
                if (!(cnv(index, GlobalContext) > 0)) {
                    return result;
                }
                canvas = Data.PaintBuffer;
                // rectangle first holds the element's Position and is passed to DrawRegion.
                byk(Position, rectangle, GlobalContext);
                // The single | evaluates both sides, so DrawRegion runs even when cgw already
                // returned true.
                if (cgw(GlobalContext) | Data.GlobalData.ChartMath.DrawRegion(rectangle, Data, GlobalContext)) {
                    offset = 0;
                    // The loop runs cem times, and none if cem is 0 or less. Each channel whose
                    // cld is 0, 1 or 2 overwrites offset, so the last such channel decides it.
                    for (index = 0; index <= ckw.cky.cem - 1; index++) {
                        if (ckw.cky.cel[index].cld == 0 | ckw.cky.cel[index].cld == 1 | ckw.cky.cel[index].cld == 2) {
                            pointCount = cnv(index, GlobalContext);
                            // Half the pixel pitch of the points: with cip 202 and 10 points, (202
                            // - 2) / 10 = 20.0 converts to 20, and 20 / 2 gives an offset of 10.
                            offset = (short)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(cip - 2) / (float)pointCount) / 2);
                        }
                    }
                    // cja and cjb are read later by cnk, as the gate for drawing labels, and by
                    // cno, as the label area sizes.
                    cja = cdf.cdu;
                    cjb = cdf.cdv;
                    UpdatePlotArea(GlobalContext);
                    oldArea = context.Visuelembase.RegionToRect(Bounds, GlobalContext);
                    size.X = (short)(rectangle.Items[1].X - rectangle.Items[0].X);
                    size.Y = (short)(rectangle.Items[1].Y - rectangle.Items[0].Y);
                    cnz(canvas, GlobalContext);
                    // cjm chooses whether cof and cnk are drawn before the channels, here, or
                    // after PopDialog below. cnk draws the horizontal-axis ticks, lines and
                    // labels.
                    if (!cjm) {
                        cof(canvas, GlobalContext);
                        cnk(canvas, offset, GlobalContext);
                    }
                    // The plot area is built from cit and cis as the corner and cip and ciq as the
                    // extents, then stored in Bounds and converted to newArea for the dialog
                    // calls.
                    bounds.X = cit;
                    bounds.Y = cis;
                    bounds.Extra1 = cip;
                    bounds.Extra2 = ciq;
                    byk(bounds, rectangle, GlobalContext);
                    Bounds = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rectangle.__getDeepCopy(GlobalContext);
                    newArea = context.Visuelembase.RegionToRect(Bounds, GlobalContext);
                    // Corners (10, 20) and (110, 80) give a size of (100, 60).
                    size.X = (short)(rectangle.Items[1].X - rectangle.Items[0].X);
                    size.Y = (short)(rectangle.Items[1].Y - rectangle.Items[0].Y);
                    // PushDialog and PopDialog get the same arguments and bracket both channel
                    // loops.
                    Data.GlobalData.ChartMath.PushDialog(size, newArea, redrawMode == 0, redrawMode == 2, active, option, canvas, GlobalContext);
                    // The first pass calls DrawArc for every channel, and the second pass calls coa
                    // and cnu. Every channel finishes its first-pass drawing before any channel
                    // starts the second pass.
                    for (index = 0; index <= ckw.cky.cem - 1; index++) {
                        // cjc takes the data source's IndexTo, or 0 when GetSeriesColor returns
                        // the NullObject sentinel. The check compares references against that
                        // sentinel, not values.
                        dataSource = GetSeriesColor(index, false, GlobalContext);
                        if ((object)dataSource != (object)context.Visuelembase.Constants2.NullObject) {
                            cjc = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(dataSource.IndexTo);
                        } else {
                            cjc = 0;
                        }
                        // cir holds only one channel's points at a time. The second loop therefore
                        // calls cnn again for each channel before coa and cnu.
                        cnn(index, offset, GlobalContext);
                        DrawArc(index, canvas, GlobalContext);
                    }
                    for (index = 0; index <= ckw.cky.cem - 1; index++) {
                        dataSource = GetSeriesColor(index, false, GlobalContext);
                        if ((object)dataSource != (object)context.Visuelembase.Constants2.NullObject) {
                            cjc = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(dataSource.IndexTo);
                        } else {
                            cjc = 0;
                        }
                        cnn(index, offset, GlobalContext);
                        coa(index, canvas, GlobalContext);
                        cnu(index, canvas, GlobalContext);
                    }
                    Data.GlobalData.ChartMath.PopDialog(size, newArea, redrawMode == 0, redrawMode == 2, active, option, canvas, GlobalContext);
                    if (cjm) {
                        cof(canvas, GlobalContext);
                        cnk(canvas, offset, GlobalContext);
                    }
                    // cff runs after the axis pass wherever cjm placed it. The background image
                    // step comes last.
                    cff(canvas, GlobalContext);
                    // The global instance is cast without a check, so anything other than
                    // __GlobalContextMnVisuElements under "MnVisuElements" throws
                    // InvalidCastException.
                    if (((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)(object)context.GetGlobalInstances("MnVisuElements")).Mnvisuelem.Cby.cbx) {
                        DrawBackgroundImage(canvas, GlobalContext);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Draws short horizontal tick marks at the left and right edges of the plot at heights
        /// above centerY. Uses cir as a two-point segment and always returns false.
        /// </summary>
        public virtual bool cmo(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget canvas, short centerY, float tickSpacing, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            short tickLength = 0;
            short tick = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polyline = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            // Masking with 4294967295L keeps only the low 32 bits of ane for both colors.
            colors.SecondaryColor = ckb.ane & 4294967295L;
            colors.PrimaryColor = ckb.ane & 4294967295L;
            lineStyle.ValueA = 1L;
            lineStyle.ValueB = 0L;
            lineStyle.Version = cns(GlobalContext);
            // Tick length is 1% of cip: cip 300 gives REAL_TO_INT(3.0), which is 3 pixels.
            tickLength = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(0.01 * cip));
            // Ticks 1 to cik - 1 are drawn, and positions 0 and cik are skipped. If cik is 1 or
            // less, nothing is drawn.
            for (tick = 1; tick <= cik - 1; tick++) {
                cir[0].X = (short)(cit - tickLength);
                // The y value is centerY minus tick * tickSpacing plus 0.5: centerY 200,
                // tickSpacing 12.5 and tick 2 pass 175.5 to REAL_TO_INT. Larger ticks lie higher
                // on screen.
                cir[0].Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(centerY - tick * tickSpacing + 0.5f);
                cir[1].X = cit;
                cir[1].Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(centerY - tick * tickSpacing + 0.5f);
                polyline.Count = 2;
                polyline.Points = cir;
                // ckb.cjx 1 draws the left ticks, 2 the right ones, and 3 both.
                if (ckb.cjx == 1 | ckb.cjx == 3) {
                    Data.GlobalData.ChartMath.DrawPolygonEdges(polyline, (short)0, lineStyle, colors, true, false, Data, canvas, GlobalContext);
                }
                // The right tick starts at the plot's right edge, cit + cip, and extends outward
                // by tickLength. It reuses polyline, which was set up for the left segment.
                cir[0].X = (short)(cit + cip);
                cir[0].Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(centerY - tick * tickSpacing + 0.5f);
                cir[1].X = (short)(cit + cip + tickLength);
                cir[1].Y = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(centerY - tick * tickSpacing + 0.5f);
                if (ckb.cjx == 2 | ckb.cjx == 3) {
                    Data.GlobalData.ChartMath.DrawPolygonEdges(polyline, (short)0, lineStyle, colors, true, false, Data, canvas, GlobalContext);
                }
            }
            return result;
        }
        /// <summary>
        /// For each of cim tick positions along the horizontal axis, draws the ticks outside the
        /// plot, the optional full-height line, an optional label and optional minor ticks, offset
        /// inward by margin. Always returns false.
        /// </summary>
        public virtual bool cnk(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget canvas, short margin, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            float spacing = 0f;
            float subSpacing = 0f;
            short x = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString label = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString wideLabel = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            bool useWideLabel = false;
            short tickIndex = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polyline = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            float value = 0f;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            short lastTick = 0;
            short tickLength = 0;
            short usableWidth = 0;
            short valueType = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString wideValue = null;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer dataSource = null;
            colors.SecondaryColor = cjn.ane & 4294967295L;
            colors.PrimaryColor = cjn.ane & 4294967295L;
            lineStyle.ValueA = 1L;
            // cjk also decides below whether the full-height line is drawn.
            lineStyle.ValueB = cjn.cjk & 4294967295L;
            lineStyle.Version = cjn.vi;
            lastTick = (short)(cim - 1);
            for (tickIndex = 0; tickIndex <= lastTick; tickIndex++) {
                // With cip 399 and margin 0, usableWidth is 400. With cim 5, spacing is 400 / 4 =
                // 100.
                usableWidth = (short)(cip + 1 - margin - margin);
                spacing = (float)(usableWidth / (cim - 1));
                // With cin 4, each minor step is 25. If cin is 0, it is 0 instead of a division by
                // zero.
                if (cin != 0) {
                    subSpacing = (float)(spacing / cin);
                } else {
                    subSpacing = 0f;
                }
                // With cjr 0, cjv is a fixed step (ciw 0, cjv 4 gives 0, 4, 8 ...). With cjr 1,
                // cjv is the number of parts of cix - ciw (cix 100 gives 0, 25, 50 ...). With any
                // other cjr, value keeps its previous value.
                if (cjn.cjr == 0) {
                    value = ciw + tickIndex * cjn.cjv;
                } else if (cjn.cjr == 1) {
                    value = ciw + tickIndex * ((cix - ciw) / cjn.cjv);
                }
                // cmh maps value into the cip span from ciw to cix. The result is shifted by the
                // plot's left edge and the margin.
                x = (short)(cmh(cip, ciw, cix, value, GlobalContext) + cit + margin);
                // Tick length is twice 1% of ciq, for example ciq 250 gives REAL_TO_INT(2.5) * 2.
                tickLength = (short)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(0.01 * ciq)) * 2);
                // Positions past the plot's right edge get no tick, line or label.
                if (x <= cit + cip) {
                    cir[0].X = x;
                    cir[0].Y = (short)(cis - tickLength);
                    cir[1].X = x;
                    cir[1].Y = cis;
                    polyline.Count = 2;
                    polyline.Points = cir;
                    if (cjn.cjx == 1 | cjn.cjx == 3) {
                        Data.GlobalData.ChartMath.DrawPolygonEdges(polyline, (short)0, lineStyle, colors, true, false, Data, canvas, GlobalContext);
                    }
                    cir[0].X = x;
                    cir[0].Y = (short)(cis + ciq);
                    cir[1].X = x;
                    cir[1].Y = (short)(cis + ciq + tickLength);
                    if (cjn.cjx == 2 | cjn.cjx == 3) {
                        Data.GlobalData.ChartMath.DrawPolygonEdges(polyline, (short)0, lineStyle, colors, true, false, Data, canvas, GlobalContext);
                    }
                    // cjk 5 suppresses the line across the full plot height, from cis to cis +
                    // ciq. The outer ticks are still drawn.
                    if (cjn.cjk != 5) {
                        cir[0].X = x;
                        cir[0].Y = cis;
                        cir[1].X = x;
                        cir[1].Y = (short)(cis + ciq);
                        Data.GlobalData.ChartMath.DrawPolygonEdges(polyline, (short)0, lineStyle, colors, true, false, Data, canvas, GlobalContext);
                    }
                    // Labels are drawn only when cja, the label width taken from cdf, is positive.
                    if (cja > 0) {
                        dataSource = GetSeriesColor(0, true, GlobalContext);
                        // A label is looked up only when a data source exists and value, as a
                        // DWORD, is below cjg. Otherwise the number itself is printed. The &
                        // evaluates both sides.
                        if ((object)dataSource != (object)context.Visuelembase.Constants2.NullObject & global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DWORD(value) < cjg) {
                            if (context.Visuelembase.Commands.IsRunning) {
                                if ((object)dataSource != (object)context.Visuelembase.Constants2.NullObject) {
                                    global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper typeWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                                    global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper statusWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                                    // While running, the label is read from the source's
                                    // LabelColumn at the row given by value. typeWrapper returns
                                    // the cell's type code.
                                    global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = dataSource.GetValueAsString(dataSource.LabelColumn, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(value), typeWrapper, statusWrapper, GlobalContext);
                                    valueType = typeWrapper.value;
                                    label.__MOVE(text);
                                    // For type code 17, the wide label is taken from the raw cell
                                    // value as an __IecString instead of converting the narrow
                                    // text.
                                    if (valueType == 17) {
                                        global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wideTypeWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                                        global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper wideStatusWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                                        object rawValue = dataSource.GetValue(dataSource.LabelColumn, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(value), wideTypeWrapper, wideStatusWrapper, GlobalContext);
                                        valueType = wideTypeWrapper.value;
                                        wideValue = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)rawValue;
                                        wideLabel.__MOVE(wideValue);
                                    } else {
                                        wideLabel.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_WSTRING(label));
                                    }
                                } else {
                                    label.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                                    wideLabel.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.EmptyText);
                                }
                            } else {
                                // When not running, the label comes from ciz, indexed by value
                                // converted to INT.
                                label.__MOVE(ciz[global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(value)]);
                                wideLabel.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_WSTRING(label));
                            }
                        } else {
                            // Fallback: both labels are the numeric value converted to text.
                            label.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_STRING(value));
                            wideLabel.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_STRING(value));
                        }
                        useWideLabel = false;
                        // The wide label is used only with a data source and type code 17.
                        // valueType keeps its value from earlier ticks when the lookup branch is
                        // not taken.
                        if ((object)dataSource != (object)context.Visuelembase.Constants2.NullObject) {
                            useWideLabel = valueType == 17;
                        }
                        if (useWideLabel) {
                            cnr(canvas, x, wideLabel.value, true, GlobalContext);
                        } else {
                            cnr(canvas, x, label.value, false, GlobalContext);
                        }
                        // No minor ticks follow the last position. This choice reads ckb.cjr: 0
                        // draws them only when cjn.cjv differs from cjn.cjw, and 1 always draws
                        // them.
                        if (tickIndex != cim - 1) {
                            if (ckb.cjr == 0) {
                                if (cjn.cjv != cjn.cjw) {
                                    DrawMinorTicks(canvas, x, subSpacing, GlobalContext);
                                }
                            } else if (ckb.cjr == 1) {
                                DrawMinorTicks(canvas, x, subSpacing, GlobalContext);
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Fills cir with one channel's screen points, from index 0 through cnt inclusive, spacing
        /// them step pixels apart from cit + margin. Also sets cjd and cje, and always returns
        /// false.
        /// </summary>
        public virtual bool cnn(short channelIndex, short margin, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            float step = 0f;
            float xPosition = 0f;
            short pointIndex = 0;
            float sampleValue = 0f;
            short lastPoint = 0;
            short yOffset = 0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer dataSource = null;
            short channel = 0;
            // A channel whose bxl is set and whose Source is enabled is not computed, and cir
            // keeps its previous points.
            if ((object)ckw.cky.cel[channelIndex].bxl != (object)context.Visuelembase.Constants2.NullObject) {
                if (ckw.cky.cel[channelIndex].bxl.Source.IsEnabled) {
                    return result;
                }
            }
            // Returns early, leaving cir unchanged, when either count is zero or negative.
            if (cnt(channelIndex, GlobalContext) <= 0 | cnv(channel, GlobalContext) <= 0) {
                return result;
            }
            dataSource = GetSeriesColor(channelIndex, false, GlobalContext);
            channel = channelIndex;
            // While running, points span cip with one fewer gap than the point count: cip 200 and
            // 101 points give step 2.0. Otherwise 200 / 101 gives about 1.98.
            if (context.Visuelembase.Commands.IsRunning) {
                step = (float)cip / (float)(cnv(channel, GlobalContext) - 1);
            } else {
                step = (float)cip / (float)cnv(channel, GlobalContext);
            }
            // Step never drops below one pixel: cip 50 with 201 points would give 0.25, so points
            // then run past cip.
            if (step < 1d) {
                step = 1f;
            }
            // cjd comes from ckb.cke and cje from ckb.ckd when these are set. Otherwise civ and
            // ciu are used. Both then form the value range for cmh.
            if ((object)ckb.cke != (object)context.Visuelembase.Constants2.NullObject) {
                cjd = (float)ckb.cke.CurrentValue;
            } else {
                cjd = (float)civ;
            }
            if ((object)ckb.ckd != (object)context.Visuelembase.Constants2.NullObject) {
                cje = (float)ckb.ckd.CurrentValue;
            } else {
                cje = (float)ciu;
            }
            // Because the loop runs up to lastPoint inclusive, cnt + 1 points are written into
            // cir.
            lastPoint = cnt(channelIndex, GlobalContext);
            xPosition = cit + margin;
            // Without cki, channel is set to -1, so GetCellReal below is called with channel + 1 = 0
            // instead of the channel's own number.
            if (!cki) {
                channel = -1;
            }
            for (pointIndex = 0; pointIndex <= lastPoint; pointIndex++) {
                if (context.Visuelembase.Commands.IsRunning) {
                    if ((object)cjn.cjp != (object)context.Visuelembase.Constants2.NullObject) {
                        if ((object)dataSource != (object)context.Visuelembase.Constants2.NullObject) {
                            // When cjn.cjp is set, its CurrentValue shifts the row read for every
                            // point. Without a data source, the sample is 0.
                            sampleValue = dataSource.GetCellReal(channel + 1, pointIndex + cjn.cjp.CurrentValue, new global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0), new global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false), GlobalContext);
                        } else {
                            sampleValue = 0f;
                        }
                    } else {
                        if ((object)dataSource != (object)context.Visuelembase.Constants2.NullObject) {
                            sampleValue = dataSource.GetCellReal(channel + 1, (int)pointIndex, new global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0), new global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false), GlobalContext);
                        } else {
                            sampleValue = 0f;
                        }
                    }
                } else {
                    // When not running, samples come from ciy, lowered by (cnt - 1) *
                    // channelIndex: with cnt 10, channel 2 subtracts 18.
                    sampleValue = (float)(ciy[pointIndex] - (cnt(channelIndex, GlobalContext) - 1) * channelIndex);
                }
                cir[pointIndex].X = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(xPosition);
                // The first point is moved one pixel to the right.
                if (pointIndex == 0) {
                    cir[pointIndex].X = (short)(cir[pointIndex].X + 1);
                }
                // cmh maps the sample into the ciq height. Subtracting from the bottom edge, cis +
                // ciq, puts larger offsets higher on screen.
                yOffset = cmh(ciq, cje, cjd, sampleValue, GlobalContext);
                cir[pointIndex].Y = (short)(ciq + cis - yOffset);
                xPosition = xPosition + step;
            }
            return result;
        }
        /// <summary>
        /// Draws text beside the plot at height centerY, on the left, right or both sides according
        /// to ckb.cjx. Always returns false.
        /// </summary>
        public virtual bool cno(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget canvas, short centerY, char[] text, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = false;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rectangle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short gap = 0;
            // text is compared by reference with the NullObject sentinel. When it is that
            // sentinel, nothing is drawn.
            if ((object)text != (object)context.Visuelembase.Constants2.NullObject) {
                // The gap clears cmo's ticks: cip 300 gives 3 * 2 + 2 = 8 pixels.
                gap = (short)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(0.01 * cip)) * 2 + 2);
                // The left box spans from x 0 to the gap before cit and is cjb tall, centered on
                // centerY: cjb 20 and centerY 100 give 90 to 110. Its flags are 2 OR 4, which is
                // 6.
                if (ckb.cjx == 1 | ckb.cjx == 3) {
                    area.TopLeft.X = 0;
                    area.TopLeft.Y = (short)(centerY - cjb / 2);
                    area.BottomRight.X = (short)(cit - gap);
                    area.BottomRight.Y = (short)(centerY + cjb / 2);
                    context.Visuelembase.SetRectangleCorners(area.TopLeft, area.BottomRight, rectangle, GlobalContext);
                    Data.GlobalData.ChartMath.DrawCharText(rectangle, ckb.rg, text, context.Visuelembase.Commands.IsPaused, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((short)2) | global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((short)4), true, Data, canvas, GlobalContext);
                }
                // The right box starts a gap past the right edge, cit + cip, and is cja wide. Its
                // flags are 0 OR 4, which is 4.
                if (ckb.cjx == 2 | ckb.cjx == 3) {
                    area.TopLeft.X = (short)(cit + cip + gap);
                    area.TopLeft.Y = (short)(centerY - cjb / 2);
                    area.BottomRight.X = (short)(cit + cip + cja);
                    area.BottomRight.Y = (short)(centerY + cjb / 2);
                    context.Visuelembase.SetRectangleCorners(area.TopLeft, area.BottomRight, rectangle, GlobalContext);
                    Data.GlobalData.ChartMath.DrawCharText(rectangle, ckb.rg, text, context.Visuelembase.Commands.IsPaused, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((short)0) | global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((short)4), true, Data, canvas, GlobalContext);
                }
            }
            return result;
        }
    }
}
