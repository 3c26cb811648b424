/*
 * Draws a chart element's data series and tick marks onto a render target, and keeps the plot-area
 * geometry they use. UpdatePlotArea turns Position and the margin and scale settings into shared
 * fields: cis, ciq, cit and cip, and the grid counts and steps. coa and DrawMinorTicks then place
 * shapes from those fields and from the point array cir. coa renders one series in a style chosen
 * by its cld code, while DrawMinorTicks draws short ticks along the top or bottom edge or both.
 * byk and cgw turn element geometry into rectangles, and GetSeriesColor picks a color entry.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
    public partial class Cii : global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, global::PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Draws series byr using the settings in ckw.cky.cel[byr] and the screen points in cir,
        /// and returns false on every path, including the early exits. Codes 0 to 3 in cld draw a
        /// rectangle per point, 4 and 5 a polyline through the points, and 6 a square marker per
        /// point; any other code draws nothing. It reads cip, cis and ciq, which UpdatePlotArea
        /// derives from Position.
        /// </summary>
        public virtual bool coa(short byr, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle leftLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rightLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            float slotWidth;
            short barHeight;
            float barWidth;
            float gap;
            short index;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polyline = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData fillStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint offset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            long widthPercent;
            short lastIndex;
            short scaled;
            short swap;
            lineStyle.ValueA = 1;
            // Nothing is drawn when bxl is set and its Source is enabled; the reference check
            // comes first, so the Source of a null-object bxl is never read.
            if ((object)ckw.cky.cel[((int)(byr))].bxl != (object)__GlobalContext.Visuelembase.Constants2.NullObject && ckw.cky.cel[((int)(byr))].bxl.Source.IsEnabled) return result;
            // Skips the series when either count is zero or negative; the single | evaluates both
            // the cnt and the cnv call even when the first already fails.
            if (cnt(byr, GlobalContext) <= 0 | cnv(byr, GlobalContext) <= 0) return result;
            if (!ckw.cky.cel[((int)(byr))].cln) return result;
            lineStyle.Version = ckw.cky.cel[((int)(byr))].rq;
            // The mask keeps only the low 32 bits, as a non-negative long, for this value and the
            // two colors below.
            lineStyle.ValueB = ((long)(ckw.cky.cel[((int)(byr))].cjk & 0xffffffff));
            colors.SecondaryColor = ((long)(ckw.cky.cel[((int)(byr))].ane & 0xffffffff));
            colors.PrimaryColor = ((long)(ckw.cky.cel[((int)(byr))].qv & 0xffffffff));
            // lastIndex starts as the point count; only the bar branch lowers it to the last valid
            // index.
            lastIndex = cnt(byr, GlobalContext);
            if (ckw.cky.cel[((int)(byr))].cld == 0 | ckw.cky.cel[((int)(byr))].cld == 1 | ckw.cky.cel[((int)(byr))].cld == 2 | ckw.cky.cel[((int)(byr))].cld == 3)
            {
                // Turns the count into the last index, so the inclusive loop below visits exactly
                // cnt points.
                lastIndex = (short)(lastIndex - 1);
                // Mode 3 always uses the full slot width; the other bar modes take the width
                // percentage from clm.
                if (ckw.cky.cel[((int)(byr))].cld == 3) widthPercent = 100; else widthPercent = ((long)(ckw.cky.cel[((int)(byr))].clm & 0xffffffff));
                // Splits the plot width, less two pixels, evenly among cnv slots.
                slotWidth = (float)((cip - 2) / (float)(cnv(byr, GlobalContext)));
                // Example: cip 202 and cnv 10 give 20 px slots; clm 50 then gives barWidth 10, so
                // each bar spans the point's X minus 5 to X plus 5.
                barWidth = (float)(slotWidth * widthPercent / 100d);
                // Keeps bars at least one pixel wide when the slot has room, for example a 4 px
                // slot at 10 percent, which would give 0.4.
                if (barWidth < 1 & slotWidth > 1) barWidth = 1;
                gap = (float)(slotWidth - barWidth);
                gap = (float)(gap + (gap / cnt(byr, GlobalContext)));
                for (index = 0; index <= lastIndex; index++)
                {
                    // Bars are centered horizontally on each point, and both edges use the same
                    // rounded half width.
                    bar.TopLeft.X = (short)((cir[(int)(index)].X - __ConversionFunctions.REAL_TO_INT((float)(barWidth / 2))));
                    bar.BottomRight.X = (short)((cir[(int)(index)].X + __ConversionFunctions.REAL_TO_INT((float)(barWidth / 2))));
                    bar.TopLeft.Y = cir[(int)(index)].Y;
                    if (ckw.cky.cel[((int)(byr))].cld == 0 | ckw.cky.cel[((int)(byr))].cld == 1)
                    {
                        // Modes 0 and 1 run from the point down to a baseline at the plot bottom,
                        // cis plus ciq, minus what cmh returns here.
                        scaled = cmh(ciq, (float)(cje), (float)(cjd), 0f, GlobalContext);
                        bar.BottomRight.Y = (short)((ciq + cis) - scaled);
                    }
                    else
                    {
                        if (ckw.cky.cel[((int)(byr))].cld == 2 | ckw.cky.cel[((int)(byr))].cld == 3)
                        {
                            // Modes 2 and 3 draw a thin band whose height is 1/60 of ciq minus
                            // cis. Example: point Y 100 and a difference of 150 give 100 + 2.5 +
                            // 0.5 = 103.
                            bar.BottomRight.Y = __ConversionFunctions.REAL_TO_INT((float)((bar.TopLeft.Y + (0.01666666666666666666666666666667 * (ciq - cis) + 0.5))));
                            // Continuing the example, barHeight is 3. The lines below shift the
                            // band up by half of it, to top 99 and bottom 101: three pixels
                            // centered on the point, with the extra minus one trimming the bottom.
                            barHeight = (short)(global::System.Math.Abs(bar.BottomRight.Y - bar.TopLeft.Y));
                            bar.BottomRight.Y = (short)((bar.BottomRight.Y - (barHeight / 2)) - 1);
                            bar.TopLeft.Y = (short)(bar.TopLeft.Y - (barHeight / 2));
                            // Mode 3 adds one-pixel-wide vertical connectors to the neighbouring
                            // points, so consecutive bands join into a step line.
                            if (ckw.cky.cel[((int)(byr))].cld == 3)
                            {
                                if (index > 0)
                                {
                                    // The left connector runs along the bar's left edge, from this
                                    // band's top to the previous point's band bottom, which is
                                    // computed with the same formula.
                                    leftLink.TopLeft.X = bar.TopLeft.X;
                                    leftLink.BottomRight.X = (short)(bar.TopLeft.X + 1);
                                    leftLink.TopLeft.Y = bar.TopLeft.Y;
                                    leftLink.BottomRight.Y = cir[(int)((index - 1))].Y;
                                    leftLink.BottomRight.Y = __ConversionFunctions.REAL_TO_INT((float)((leftLink.BottomRight.Y + (0.01666666666666666666666666666667 * (ciq - cis) + 0.5))));
                                    leftLink.BottomRight.Y = (short)((leftLink.BottomRight.Y - (barHeight / 2)) - 1);
                                    // Reorders the ends when the previous point lies above this
                                    // one, so TopLeft.Y never exceeds BottomRight.Y.
                                    if (leftLink.TopLeft.Y > leftLink.BottomRight.Y)
                                    {
                                        swap = leftLink.BottomRight.Y;
                                        leftLink.BottomRight.Y = leftLink.TopLeft.Y;
                                        leftLink.TopLeft.Y = swap;
                                    }
                                }
                                // The right connector mirrors the left one toward the next point;
                                // the last point gets none.
                                if (index < lastIndex)
                                {
                                    rightLink.TopLeft.X = bar.BottomRight.X;
                                    rightLink.BottomRight.X = (short)(bar.BottomRight.X + 1);
                                    rightLink.TopLeft.Y = bar.TopLeft.Y;
                                    rightLink.BottomRight.Y = cir[(int)((index + 1))].Y;
                                    rightLink.BottomRight.Y = __ConversionFunctions.REAL_TO_INT((float)((rightLink.BottomRight.Y + (0.01666666666666666666666666666667 * (ciq - cis) + 0.5))));
                                    rightLink.BottomRight.Y = (short)((rightLink.BottomRight.Y - (barHeight / 2)) - 1);
                                    if (rightLink.TopLeft.Y > rightLink.BottomRight.Y)
                                    {
                                        swap = rightLink.BottomRight.Y;
                                        rightLink.BottomRight.Y = rightLink.TopLeft.Y;
                                        rightLink.TopLeft.Y = swap;
                                    }
                                }
                            }
                        }
                    }
                    // A bar whose two X edges coincide is widened one pixel to the left, on even
                    // indices only.
                    if (global::System.Math.Abs(bar.TopLeft.X - bar.BottomRight.X) < 1)
                    {
                        if (index % 2 == 0) bar.TopLeft.X = (short)(bar.TopLeft.X - 1);
                    }
                    // Bars with zero or negative height are skipped entirely, including any mode 3
                    // connectors.
                    if (bar.BottomRight.Y > bar.TopLeft.Y)
                    {
                        // rect is shared by every draw call, so its corners are set again before
                        // each one.
                        __GlobalContext.Visuelembase.SetRectangleCorners(bar.TopLeft, bar.BottomRight, rect, GlobalContext);
                        if (ckw.cky.cel[((int)(byr))].cld == 1)
                        {
                            // Mode 1 passes 1 as the drawing mode; the other bar modes pass 0.
                            Data.GlobalData.ChartMath.DrawRegionEdges(rect, 1, lineStyle, colors, true, Data, qp, GlobalContext);
                        }
                        else
                        {
                            if (ckw.cky.cel[((int)(byr))].cld == 3)
                            {
                                __GlobalContext.Visuelembase.SetRectangleCorners(leftLink.TopLeft, leftLink.BottomRight, rect, GlobalContext);
                                // Connectors are drawn through atz, using the freshly created
                                // fillStyle and offset values.
                                Data.GlobalData.ChartMath.atz(rect, 1, lineStyle, colors, fillStyle.Color2, fillStyle.ahw, offset, fillStyle.GradientType, true, true, fillStyle.UseTwoColors, fillStyle.Brightness, fillStyle.BrightColor, Data, qp, GlobalContext);
                            }
                            // Resets rect because drawing the left connector overwrote it.
                            __GlobalContext.Visuelembase.SetRectangleCorners(bar.TopLeft, bar.BottomRight, rect, GlobalContext);
                            Data.GlobalData.ChartMath.DrawRegionEdges(rect, 0, lineStyle, colors, true, Data, qp, GlobalContext);
                            if (ckw.cky.cel[((int)(byr))].cld == 3)
                            {
                                __GlobalContext.Visuelembase.SetRectangleCorners(rightLink.TopLeft, rightLink.BottomRight, rect, GlobalContext);
                                Data.GlobalData.ChartMath.atz(rect, 1, lineStyle, colors, fillStyle.Color2, fillStyle.ahw, offset, fillStyle.GradientType, true, true, fillStyle.UseTwoColors, fillStyle.Brightness, fillStyle.BrightColor, Data, qp, GlobalContext);
                            }
                        }
                    }
                }
            }
            else
            {
                if (ckw.cky.cel[((int)(byr))].cld == 4 | ckw.cky.cel[((int)(byr))].cld == 5)
                {
                    // Modes 4 and 5 hand cir and the point count straight to the polyline drawer;
                    // the width settings play no part.
                    polyline.Count = cnt(byr, GlobalContext);
                    polyline.Points = cir;
                    Data.GlobalData.ChartMath.DrawPolygonEdges(polyline, 1, lineStyle, colors, true, false, Data, qp, GlobalContext);
                }
                else
                {
                    if (ckw.cky.cel[((int)(byr))].cld == 6)
                    {
                        // Mode 6 ignores slots and draws a square per point whose size comes from
                        // clm. For example, clm 8 puts each corner 4 pixels from the point in each
                        // direction; an odd clm loses its remainder in the integer halving.
                        lastIndex = (short)(cnt(byr, GlobalContext) - 1);
                        for (index = 0; index <= lastIndex; index++)
                        {
                            widthPercent = ((long)(ckw.cky.cel[((int)(byr))].clm & 0xffffffff));
                            bar.TopLeft.X = (short)(cir[(int)(index)].X - __ConversionFunctions.DWORD_TO_INT((widthPercent / 2L)));
                            bar.BottomRight.X = (short)(cir[(int)(index)].X + __ConversionFunctions.DWORD_TO_INT((widthPercent / 2L)));
                            bar.TopLeft.Y = (short)(cir[(int)(index)].Y - __ConversionFunctions.DWORD_TO_INT((widthPercent / 2L)));
                            bar.BottomRight.Y = (short)(cir[(int)(index)].Y + __ConversionFunctions.DWORD_TO_INT((widthPercent / 2L)));
                            __GlobalContext.Visuelembase.SetRectangleCorners(bar.TopLeft, bar.BottomRight, rect, GlobalContext);
                            Data.GlobalData.ChartMath.DrawRegionEdges(rect, 2, lineStyle, colors, true, Data, qp, GlobalContext);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Recomputes the outer bounds, the inner plot rectangle, and the grid counts and steps for
        /// both scales, from Position and the settings in ckb and cjn. The results go into fields
        /// that coa and DrawMinorTicks read. It returns false.
        /// </summary>
        public virtual bool UpdatePlotArea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            bool result = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lowerRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint upperLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // The range ends are refreshed only from inputs that are set; otherwise ciu and civ
            // keep their previous values.
            if ((object)ckb.ckd != (object)__GlobalContext.Visuelembase.Constants2.NullObject) ciu = ckb.ckd.CurrentValue;
            if ((object)ckb.cke != (object)__GlobalContext.Visuelembase.Constants2.NullObject) civ = ckb.cke.CurrentValue;
            upperLeft.X = Position.X;
            upperLeft.Y = Position.Y;
            // Extra1 and Extra2 act as width and height; the lower-right corner here is X plus
            // width, while byk subtracts one.
            lowerRight.X = (short)(Position.X + Position.Extra1);
            lowerRight.Y = (short)(Position.Y + Position.Extra2);
            __GlobalContext.Visuelembase.SetRectangleCorners(upperLeft, lowerRight, Bounds, GlobalContext);
            // cjn.cjx reserves cjb pixels at the top (1), the bottom (2), both (3) or neither (0);
            // any other code leaves cis and ciq as they were. Example: Y 10, height 200, cjb 20
            // and code 3 give cis 30 and ciq 160.
            if (cjn.cjx == 0)
            {
                cis = Position.Y;
                ciq = Position.Extra2;
            }
            else
            {
                if (cjn.cjx == 2)
                {
                    cis = Position.Y;
                    ciq = (short)(Position.Extra2 - cjb);
                }
                else
                {
                    if (cjn.cjx == 1)
                    {
                        cis = (short)(Position.Y + cjb);
                        ciq = (short)(Position.Extra2 - cjb);
                    }
                    else
                    {
                        if (cjn.cjx == 3)
                        {
                            cis = (short)(Position.Y + cjb);
                            ciq = (short)(Position.Extra2 - (2 * cjb));
                        }
                    }
                }
            }
            // ckb.cjx does the same horizontally with cja: 1 reserves the left edge, 2 the right
            // edge and 3 both.
            if (ckb.cjx == 0)
            {
                cit = Position.X;
                cip = Position.Extra1;
            }
            else
            {
                if (ckb.cjx == 1)
                {
                    cit = (short)(Position.X + cja);
                    cip = (short)(Position.Extra1 - cja);
                }
                else
                {
                    if (ckb.cjx == 2)
                    {
                        cit = Position.X;
                        cip = (short)(Position.Extra1 - cja);
                    }
                    else
                    {
                        if (ckb.cjx == 3)
                        {
                            cit = (short)(Position.X + cja);
                            cip = (short)(Position.Extra1 - (2 * cja));
                        }
                    }
                }
            }
            // A zero ckf would divide by zero below, so it is forced to 1 and written back into
            // ckb.
            if (ckb.ckf == 0) ckb.ckf = 1f;
            // Code 0 treats ckf as a step in value units. Example: ciu 0, civ 100 and ckf 20 give
            // cij 6 and cil 20, and ckg 5 then gives cik 4.
            if (ckb.cjr == 0)
            {
                cij = (short)((__ConversionFunctions.REAL_TO_INT((float)((civ - ciu) / ckb.ckf)) + 1));
                // At least two positions keep cij minus one non-zero for the step division.
                if ((cij - 1) == 0) cij = 2;
                cil = (float)((civ - ciu) / (cij - 1));
                if (ckb.ckg != 0)
                {
                    cik = __ConversionFunctions.REAL_TO_INT((float)(ckb.ckf / ckb.ckg));
                }
                else
                {
                    cik = 0;
                }
            }
            else
            {
                // Code 1 takes ckf as the number of intervals and ckg directly as cik; any other
                // code leaves cij, cil and cik unchanged.
                if (ckb.cjr == 1)
                {
                    cij = (short)((__ConversionFunctions.REAL_TO_INT((float)(ckb.ckf)) + 1));
                    if ((cij - 1) == 0) cij = 2;
                    cil = (float)((civ - ciu) / (cij - 1));
                    if (ckb.ckg != 0)
                    {
                        cik = __ConversionFunctions.REAL_TO_INT((float)(ckb.ckg));
                    }
                    else
                    {
                        cik = 0;
                    }
                }
            }
            // While Commands.IsRunning, the range comes from cjn's inputs when they are set;
            // otherwise it is 0 up to cnv for series 0.
            if (__GlobalContext.Visuelembase.Commands.IsRunning)
            {
                if ((object)cjn.cjp != (object)__GlobalContext.Visuelembase.Constants2.NullObject) ciw = cjn.cjp.CurrentValue;
                if ((object)cjn.cjq != (object)__GlobalContext.Visuelembase.Constants2.NullObject) cix = cjn.cjq.CurrentValue;
            }
            else
            {
                ciw = 0;
                cix = cnv(0, GlobalContext);
            }
            // Guards the division below in the same way as ckf above, writing 1 back into cjn.
            if (cjn.cjv == 0) cjn.cjv = 1;
            // This scale follows the same scheme. Example: ciw 0, cix 50 and cjv 10 give cim 6 and
            // cio 10; cjw 2 gives cin 5, so DrawMinorTicks draws 4 ticks per interval.
            if (cjn.cjr == 0)
            {
                cim = (short)(((cix - ciw) / cjn.cjv) + 1);
                if ((cim - 1) == 0) cim = 2;
                cio = (cix - ciw) / (cim - 1);
                if (cjn.cjw != 0)
                {
                    cin = (short)(cjn.cjv / cjn.cjw);
                }
                else
                {
                    cin = 0;
                }
            }
            else
            {
                // Code 1 takes cjv as the interval count and cjw directly as cin.
                if (cjn.cjr == 1)
                {
                    cim = (short)((cjn.cjv + 1));
                    if ((cim - 1) == 0) cim = 2;
                    cio = (cix - ciw) / (cim - 1);
                    if (cjn.cjw != 0)
                    {
                        cin = cjn.cjw;
                    }
                    else
                    {
                        cin = 0;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Draws cin minus one short vertical ticks, starting at X cmr and spaced cmq apart. They
        /// go at the top edge when cjn.cjx is 1 or 3 and at the bottom edge when it is 2 or 3; the
        /// method returns false. It writes the tick ends into cir[0] and cir[1], overwriting the
        /// first two entries of the point array that coa reads.
        /// </summary>
        public virtual bool DrawMinorTicks(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, short cmr, float cmq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = default(bool);
            short tickLength;
            short tick;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList line = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            colors.SecondaryColor = ((long)(cjn.ane & 0xffffffff));
            colors.PrimaryColor = ((long)(cjn.ane & 0xffffffff));
            lineStyle.ValueA = 1;
            lineStyle.ValueB = 0;
            lineStyle.Version = cns(GlobalContext);
            // Ticks are one percent of the plot height long; for example, ciq 300 gives 3 pixels.
            tickLength = __ConversionFunctions.REAL_TO_INT((float)((0.01 * ciq)));
            // With cin at 0 or 1 the loop does not run; tick 0, which would sit at cmr itself, is
            // never drawn.
            for (tick = 1; tick <= (cin - 1); tick++)
            {
                // Example: cmr 40, cmq 12.2 and tick 2 give 40 + 24.4 + 0.5 = 64.9, rounded to 65.
                cir[0].X = __ConversionFunctions.REAL_TO_INT((float)((cmr + (tick * cmq)) + 0.5f));
                cir[0].Y = (short)((cis - tickLength));
                cir[1].X = __ConversionFunctions.REAL_TO_INT((float)((cmr + (tick * cmq)) + 0.5f));
                cir[1].Y = cis;
                // A tick past the plot's right edge, cit plus cip, is drawn at neither edge.
                if (cir[1].X <= cip + cit)
                {
                    line.Count = 2;
                    line.Points = cir;
                    if (cjn.cjx == 1 | cjn.cjx == 3)
                    {
                        Data.GlobalData.ChartMath.DrawPolygonEdges(line, 0, lineStyle, colors, true, false, Data, qp, GlobalContext);
                    }
                    // The bottom tick reuses cir[0] and cir[1] only after the top tick has been
                    // drawn from them.
                    cir[0].X = __ConversionFunctions.REAL_TO_INT((float)((cmr + (tick * cmq)) + 0.5f));
                    cir[0].Y = (short)((cis + ciq));
                    cir[1].X = __ConversionFunctions.REAL_TO_INT((float)((cmr + (tick * cmq)) + 0.5f));
                    cir[1].Y = (short)((cis + ciq + tickLength));
                    if (cjn.cjx == 2 | cjn.cjx == 3)
                    {
                        Data.GlobalData.ChartMath.DrawPolygonEdges(line, 0, lineStyle, colors, true, false, Data, qp, GlobalContext);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns whether Canvas reports that the element's surrounding rectangle needs
        /// repainting, passing ccr for both of the call's remaining arguments.
        /// </summary>
        public virtual bool cgw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            rect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(GetSurroundingRect(GlobalContext)));
            result = Data.GlobalData.Canvas.PartNeedsRepaint(rect, ccr, ccr, GlobalContext);
            return result;
        }
        /// <summary>
        /// Writes into bdu the rectangle covered by qk, with an inclusive lower-right corner: X 10
        /// and Extra1 20 give columns 10 to 29. qk is deep-copied first, so the caller's shape
        /// point is not changed through it. It returns false.
        /// </summary>
        public virtual bool byk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint qk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bdu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            qk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(qk.__getDeepCopy(GlobalContext)));
            bool result = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lowerRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint upperLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            upperLeft.X = qk.X;
            upperLeft.Y = qk.Y;
            lowerRight.X = (short)((qk.X + qk.Extra1) - 1);
            lowerRight.Y = (short)((qk.Y + qk.Extra2) - 1);
            __GlobalContext.Visuelembase.SetRectangleCorners(upperLeft, lowerRight, bdu, GlobalContext);
            return result;
        }
        /// <summary>
        /// Picks a color entry: cda when cki is set, otherwise ckj.ckl when cok is true, otherwise
        /// one of ten ckj entries, ckm to ckv, for mm 0 to 9 in order. Any other mm returns the
        /// default value.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer GetSeriesColor(short mm, bool cok, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer color = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayAnalyzer);
            if (cki)
            {
                color = cda;
            }
            else
            {
                if (cok)
                {
                    color = ckj.ckl;
                }
                else
                {
                    // mm is a short compared with float literals; the conversion is exact, so 0 to
                    // 9 match as integers.
                    if (mm == 0f)
                    {
                        color = ckj.ckm;
                    }
                    else
                    {
                        if (mm == 1f)
                        {
                            color = ckj.ckn;
                        }
                        else
                        {
                            if (mm == 2f)
                            {
                                color = ckj.cko;
                            }
                            else
                            {
                                if (mm == 3f)
                                {
                                    color = ckj.ckp;
                                }
                                else
                                {
                                    if (mm == 4f)
                                    {
                                        color = ckj.ckq;
                                    }
                                    else
                                    {
                                        if (mm == 5f)
                                        {
                                            color = ckj.ckr;
                                        }
                                        else
                                        {
                                            if (mm == 6f)
                                            {
                                                color = ckj.cks;
                                            }
                                            else
                                            {
                                                if (mm == 7f)
                                                {
                                                    color = ckj.ckt;
                                                }
                                                else
                                                {
                                                    if (mm == 8f)
                                                    {
                                                        color = ckj.cku;
                                                    }
                                                    else
                                                    {
                                                        if (mm == 9f)
                                                        {
                                                            color = ckj.ckv;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return color;
        }
    }
}
