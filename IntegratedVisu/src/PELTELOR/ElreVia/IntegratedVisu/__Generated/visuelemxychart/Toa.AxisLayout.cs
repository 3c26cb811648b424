/*
 * Lays out and draws parts of an X-Y chart for the partial class Toa. usf places one axis at a
 * time: it reads that axis's working data and can autorange it from the curve data. It builds the
 * axis and plot rectangles, configures the axis plot settings and the axis structure, then
 * advances the layout state kept in gxj so the next usf call places its axis beside this one. usm
 * draws the curves one line index at a time and uses the per-curve tpa flags to draw each curve at
 * most once. usn draws alternating grid bands across area 1 of the X axis settings, the same index
 * usf passes to ucp for the plot rectangle. Deactivate calls alb on a shared global object.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
	public partial class Toa : 
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, 
		PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, 
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, 
		PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, 
		PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, 
		PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		
		// Methods
 public virtual void usf(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle uwy, short vf, bool uyc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // usf handles the axis selected by vf. It fetches that axis's working data, optionally
            // derives the range from the curves, computes axisRect and plotRect from uwy and the
            // gxj layout state, and feeds them with flags, font, zoom, caption height, grid,
            // colours, range and unit into the Ucl plot settings. It then positions the axis
            // structure polygon, updates gxj for the next axis and records the results in
            // gxj.toz[vf]. uwy is deep-copied first, so the caller's rectangle is never modified
            // by the writes below.
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            // Parameter initialization
            uwy = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(uwy.__getDeepCopy(GlobalContext)));
            // Variables initialization
            global::System.Boolean isXAxis = false;
            // axisRect is the whole axis area handed to ucp(0). plotRect is derived from it and
            // handed to ucp(1). structRect and structPolygon place the GridDescriptor structure.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle axisRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle structRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle plotRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // These snapshots hold gxj.tor, gxj.toq, gxj.too and gxj.top before anything changes.
            // They are restored near the end when Position is 0, so such an axis leaves the layout
            // for following axes as it found it. Deep copies are needed because later code writes
            // fields of gxj.tor and gxj.toq in place.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle savedLeftArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle savedRightArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots structPolygon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint swapPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            global::System.Int16 savedRightPos = 0;
            global::System.Int16 savedLeftPos = 0;
            // rangeStart and rangeEnd start as the working data's MinLimit and MaxLimit. They may
            // be descending, and the autorange and structure placement below keep that direction.
            global::System.Double rangeStart = 0;
            global::System.Double rangeEnd = 0;
            global::System.Single minValue = 0;
            global::System.Single maxValue = 0;
            global::System.Single value = 0;
            global::System.Int16 textHeight = 0;
            global::System.Double step = 0;
            global::System.Double scaled = 0;
            global::System.Int16 zoomStart = 0;
            global::System.Int64 flags = 0;
            global::System.Int16 unitAlign = 0;
            global::System.Int16 structHeight = 0;
            global::System.Int16 structWidth = 0;
            global::System.Boolean rotated = false;
            global::System.Int16 decimals = 0;
            global::System.Int16 temp = 0;
            // rangeFirst and rangeLast are not reset per curve. utr receives the values left by
            // the previous curve through the wrappers and overwrites them.
            global::System.Int32 pointIndex = 0;
            global::System.Int32 firstIndex = 0;
            global::System.Boolean firstValue = false;
            global::System.Int32 rangeFirst = 0;
            global::System.Int32 rangeLast = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttj scaling = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl axis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Tpm axisInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Tpm(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ukz structAxis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axisData = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData curve = null;
            global::System.Int16 gridMode = 0;
            global::System.Int16 border = 0;
            // statement section
            if ((vf == tui))
            {
                // Only vf equal to tui is treated as the X axis, and every other value as a Y
                // axis. Nearly every later branch splits on this flag.
                isXAxis = true;
            }
            // end if
            savedLeftArea = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(gxj.tor.__getDeepCopy(GlobalContext)));
            savedRightArea = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(gxj.toq.__getDeepCopy(GlobalContext)));
            savedRightPos = gxj.too;
            savedLeftPos = gxj.top;
            // section 'Set up data & get data provider'
            axisData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(tra.GetPntWorkingDataAxis(vf, GlobalContext)));
            // Every early return in usf happens before any gxj field, MinLimit or MaxLimit is
            // written, and before IsEnabled or IsActive is set. An axis that bails out therefore
            // leaves the shared layout and its own flags as this call found them.
            if ((axisData == globals.Visuelembase.Constants2.NullObject))
            {
                return ;
            }
            // end if
            axis = axisData.CurrentPlotSettings;
            if ((axis == globals.Visuelembase.Constants2.NullObject))
            {
                return ;
            }
            // end if
            rangeStart = axisData.MinLimit;
            rangeEnd = axisData.MaxLimit;
            // A non-empty FaceName in the stored settings wins. Otherwise the element's standard
            // font tud[uek] is used, and both are deep-copied so later writes into
            // axisData.ukx.mad cannot alter the source. axis.uco turns the chosen font height into
            // textHeight.
            if ((gxj.toz[((int)(vf))].tqb.rg.FaceName.Equals("") == false))
            {
                // Use given font
                font = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(gxj.toz[((int)(vf))].tqb.rg.__getDeepCopy(GlobalContext)));
            }
            else
            {
                // Use standard font
                font = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(tud[((global::System.Int32)(uek))].__getDeepCopy(GlobalContext)));
            }
            // end if
            textHeight = axis.uco(font.Height, GlobalContext);
            // Check for overflow faults
            if (((globals.Visufplot.ukg(rangeStart, GlobalContext) == false) || (globals.Visufplot.ukg(rangeEnd, GlobalContext) == false)))
            {
                return ;
            }
            // end if
            if ((rangeStart == rangeEnd))
            {
                // A zero-width range is rejected here. The decimal count loop further down
                // multiplies the span by 10 until it reaches 1, which needs a non-zero span.
                return ;
            }
            // end if
            // ------
            // | Autorange
            // ------
            if ((axisData.VisuSettings.ufj == true))
            {
                // Autorange runs when ufj is set. minValue and maxValue start at 0, and firstValue
                // makes the first usable point of the first qualifying curve the seed for both.
                minValue = 0;
                maxValue = 0;
                firstValue = true;
                temp = 0;
                // Every curve index from 0 to tuj-1 is visited. Missing, disabled,
                // foreign-category or utr-skipped curves are left out.
                for (temp = 0; (temp <= (tuj - 1)); temp = (global::System.Int16)((temp + 1)))
                {
                    // section 'Autorange' of 'Variant'
                    curve = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(tra.GetPntWorkingDataCurve(temp, GlobalContext)));
                    if ((curve == globals.Visuelembase.Constants2.NullObject))
                    {
                        continue;
                    }
                    // end if
                    if ((curve.Enabled == false))
                    {
                        continue;
                    }
                    // end if
                    // ---- Check axis id for y axis
                    if (((isXAxis == false) && (curve.Category != vf)))
                    {
                        // A Y axis only takes curves whose Category equals vf. The X axis takes
                        // every enabled curve.
                        continue;
                    }
                    // end if
                    PELTELOR.ElreVia.ConvertedIECCode.IntWrapper firstWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
                    // The IntWrapper objects let utr return the index range by reference. The
                    // values are copied back even when utr answers true and the curve is skipped.
                    firstWrapper.value = rangeFirst;
                    PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
                    lastWrapper.value = rangeLast;
                    global::System.Boolean skipCurve = utr(temp, firstWrapper, lastWrapper, GlobalContext);
                    rangeFirst = firstWrapper.value;
                    rangeLast = lastWrapper.value;
                    if ((skipCurve == true))
                    {
                        continue;
                    }
                    // end if
                    // Calc array boundaries
                    firstIndex = rangeFirst;
                    // Seeding example: the first qualifying curve has rangeFirst 5 and rangeLast
                    // 9, and the value at index 5 is 3.2 and passes uyf, so min = max = 3.2 and
                    // the scan starts at 6. If that value fails uyf, min and max stay 0, so 0
                    // takes part in the range. firstIndex is advanced in both cases.
                    if ((firstValue == true))
                    {
                        firstValue = false;
                        // y-axis ?
                        if ((isXAxis == false))
                        {
                            value = ((global::System.Single)(curve.DataProvider.GetDataYUnchecked(rangeFirst, GlobalContext)));
                        }
                        else
                        {
                            // x-axis
                            value = ((global::System.Single)(curve.DataProvider.GetDataXUnchecked(rangeFirst, GlobalContext)));
                        }
                        // end if
                        if ((globals.Visufplot.uyf(((global::System.Single)(value)), GlobalContext) == true))
                        {
                            minValue = value;
                            maxValue = value;
                        }
                        // end if
                        firstIndex = (global::System.Int32)((firstIndex + 1));
                    }
                    // end if
                    for (pointIndex = firstIndex; (pointIndex <= rangeLast); pointIndex = ((global::System.Int32)((pointIndex + 1))))
                    {
                        // Y values come from GetDataYUnchecked and X values from
                        // GetDataXUnchecked. The indices come straight from utr, and any value
                        // failing uyf is ignored.
                        if ((isXAxis == false))
                        {
                            value = ((global::System.Single)(curve.DataProvider.GetDataYUnchecked(pointIndex, GlobalContext)));
                        }
                        else
                        {
                            // x-axis
                            value = ((global::System.Single)(curve.DataProvider.GetDataXUnchecked(pointIndex, GlobalContext)));
                        }
                        // end if
                        if ((globals.Visufplot.uyf(((global::System.Single)(value)), GlobalContext) == true))
                        {
                            // Example: a curve with usable values 4, -1 and 7 after a seed of 3.2
                            // ends with min -1 and max 7.
                            if ((value < minValue))
                            {
                                minValue = value;
                            }
                            // end if
                            if ((value > maxValue))
                            {
                                maxValue = value;
                            }
                            // end if
                        }
                        // end if
                    }
                }
                // end for
                if ((minValue != maxValue))
                {
                    // End value to lower ?
                    if ((rangeStart < rangeEnd))
                    {
                        // Yes
                        rangeStart = minValue;
                        // The configured direction is kept. Limits 0..100 with data 12..57 give
                        // 12..57, while limits 100..0 give 57..12. When all usable values are
                        // equal (min equals max), the configured limits stay.
                        rangeEnd = maxValue;
                    }
                    else
                    {
                        rangeStart = maxValue;
                        rangeEnd = minValue;
                    }
                    // end if
                }
                // end if
                // Check for overflow faults
                if (((globals.Visufplot.ukg(rangeStart, GlobalContext) == false) || (globals.Visufplot.ukg(rangeEnd, GlobalContext) == false)))
                {
                    // This is a second validity check on the autoranged limits. Returning here
                    // leaves MinLimit and MaxLimit unchanged.
                    return ;
                }
                // end if
            }
            // end if
            // Set default values
            if (((axisData.VisuSettings.Flags & globals.Visuelemxychart.Uxt.uxz) == 0L))
            {
                // zoomStart becomes uep only while the uxz bit is clear; otherwise it stays 0. The
                // same bit later removes ujw from the axis flags.
                zoomStart = uep;
            }
            // end if
            // section 'Axis structure'
            structHeight = 0;
            structWidth = 0;
            // The axis structure only exists when toh is above 0. Otherwise structWidth and
            // structHeight stay 0 and add nothing to the plot offsets or the fallback X axis top
            // below.
            if ((gxj.toz[((int)(vf))].tqb.toh > 0))
            {
                structRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(uwy.__getDeepCopy(GlobalContext)));
                // ---- Create sizes of diagrams
                if ((isXAxis == false))
                {
                    // --- Y-axis
                    if ((axisData.VisuSettings.Position == 2))
                    {
                        // The OR of converted constants yields 0 for a Y axis at Position 2, 2 for
                        // any other Y axis, and 5 (1 | 4) for the X axis. The mask keeps the value
                        // within 32 bits.
                        flags = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(0) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(0)) & 4294967295L);
                    }
                    else
                    {
                        flags = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(2) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(0)) & 4294967295L);
                    }
                    // end if
                }
                else
                {
                    // --- X-axis
                    // Horizontal, below
                    flags = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(1) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4)) & 4294967295L);
                }
                // end if
                axisData.ukx.uli = gxj.toz[((int)(vf))].tqb.kqv;
                axisData.ukx.mad = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(font.__getDeepCopy(GlobalContext)));
                axisData.ukx.uhw = flags;
                axisData.ukx.alb(GlobalContext);
                gxj.toz[((int)(vf))].tqb.kqv = axisData.ukx.uli;
                structAxis = axisData.GridDescriptor;
                if ((structAxis != globals.Visuelembase.Constants2.NullObject))
                {
                    rotated = false;
                    if ((isXAxis == false))
                    {
                        // Only a Y axis with LabelRotation 90 or 270 counts as rotated. Position 1
                        // at 90 and Position 2 at 270 additionally call ulb and udi with swapped
                        // arguments, and other combinations leave them untouched.
                        if (((axisData.VisuSettings.LabelRotation == 90) || (axisData.VisuSettings.LabelRotation == 270)))
                        {
                            rotated = true;
                            if ((axisData.VisuSettings.LabelRotation == 90))
                            {
                                if ((axisData.VisuSettings.Position == 1))
                                {
                                    structAxis.ulb(2, GlobalContext);
                                    structAxis.udi(0, GlobalContext);
                                }
                            }
                            if ((axisData.VisuSettings.LabelRotation == 270))
                            {
                                if ((axisData.VisuSettings.Position == 2))
                                {
                                    structAxis.ulb(0, GlobalContext);
                                    structAxis.udi(2, GlobalContext);
                                }
                            }
                        }
                    }
                    // end if
                    structAxis.SetColor(1, axisData.Timestamp, GlobalContext);
                    // Structure colour slots 1 and 2 take axisData.Timestamp and axisData.Offset,
                    // and ulc is switched on before the sizes are worked out.
                    structAxis.SetColor(2, axisData.Offset, GlobalContext);
                    structAxis.ulc(true, GlobalContext);
                    temp = 0;
                    // The base structure size comes from toh (width) and ifj (height) of
                    // gxj.toz[vf].tqb.
                    structWidth = gxj.toz[((int)(vf))].tqb.toh;
                    structHeight = gxj.toz[((int)(vf))].tqb.ifj;
                    if ((rotated == true))
                    {
                        // For rotated labels, both sizes pass through two ChartMath calls each.
                        // The second call of each pair works on the first one's result, so the
                        // order matters.
                        structWidth = Data.GlobalData.ChartMath.auv(structWidth, GlobalContext);
                        structHeight = Data.GlobalData.ChartMath.auu(structHeight, GlobalContext);
                        structWidth = Data.GlobalData.ChartMath.cgf(structWidth, GlobalContext);
                        structHeight = Data.GlobalData.ChartMath.bzj(structHeight, GlobalContext);
                        // The extra margin is a quarter of the height, clamped to 2..4 when
                        // rotated and 1..2 otherwise. For a height of 14, 14/4 = 3 stays 3 when
                        // rotated but is clamped to 2 otherwise.
                        temp = ((global::System.Int16)((structHeight / 4)));
                        if ((temp < 2))
                        {
                            temp = 2;
                        }
                        // end if
                        if ((temp > 4))
                        {
                            temp = 4;
                        }
                        // end if
                    }
                    else
                    {
                        temp = ((global::System.Int16)((structHeight / 4)));
                        if ((temp < 1))
                        {
                            temp = 1;
                        }
                        // end if
                        if ((temp > 2))
                        {
                            temp = 2;
                        }
                        // end if
                    }
                    // end if
                    structHeight = ((global::System.Int16)((structHeight + (structHeight * gxj.toz[((int)(vf))].tqb.tog))));
                    // Height is scaled by 1 + tog and then the margin is added. Example: height 12
                    // with tog 1 gives 24, and a margin of 2 gives 26. A tog of 0 leaves only the
                    // margin, and the Int16 cast wraps on overflow.
                    structHeight = ((global::System.Int16)((structHeight + temp)));
                }
                // end if
            }
            // end if
            flags = ((globals.Visufplot.ufw.ujp | globals.Visufplot.ufw.ujo 
                        | globals.Visufplot.ufw.ujq 
                        | globals.Visufplot.ufw.ujs 
                        | globals.Visufplot.ufw.ujt 
                        | globals.Visufplot.ufw.ujv 
                        | globals.Visufplot.ufw.uju 
                        | globals.Visufplot.ufw.ujz 
                        | globals.Visufplot.ufw.ujr 
                        | globals.Visufplot.ufw.ujw) & 4294967295L);
            // Ten base ufw bits are combined, then ujx is added for a Y axis or axb for the X
            // axis. Position 2 adds ujy below, and the Uxt bits in VisuSettings.Flags later remove
            // individual bits again.
            if ((isXAxis == false))
            {
                flags = ((flags | globals.Visufplot.ufw.ujx) & 4294967295L);
            }
            else
            {
                flags = ((flags | globals.Visufplot.ufw.axb) & 4294967295L);
            }
            // end if
            // section 'Set up sub-element sizes'
            if ((isXAxis == false))
            {
                // Y-Axis, Horizontal
                if ((axisData.VisuSettings.Position == 2))
                {
                    // Left
                    flags = ((flags | globals.Visufplot.ufw.ujy) & 4294967295L);
                    // A left axis anchors its right edge at gxj.top, and a right one anchors its
                    // left edge at gxj.too. The width of 10 is provisional until udk reports tpx
                    // and the rectangle is widened below.
                    axisRect.BottomRight.X = gxj.top;
                    axisRect.TopLeft.X = ((global::System.Int16)((axisRect.BottomRight.X - 10)));
                }
                else
                {
                    // Default right
                    axisRect.TopLeft.X = gxj.too;
                    axisRect.BottomRight.X = ((global::System.Int16)((axisRect.TopLeft.X + 10)));
                }
                // end if
                axisRect.BottomRight.Y = ((global::System.Int16)((uwy.BottomRight.Y - tug)));
                // The Y extent runs from the top of uwy down to its bottom minus tug.
                axisRect.TopLeft.Y = uwy.TopLeft.Y;
                plotRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(axisRect.__getDeepCopy(GlobalContext)));
                // The plot top is pushed down by tuf, then by half the text height when uyc is
                // false, then by the structure height (or 2 when rotated). Example: top 20, tuf 5,
                // textHeight 12 and structHeight 26 give 20 + 5 + 6 + 26 = 57.
                plotRect.TopLeft.Y = ((global::System.Int16)((plotRect.TopLeft.Y + tuf)));
                if ((uyc == false))
                {
                    plotRect.TopLeft.Y = ((global::System.Int16)((plotRect.TopLeft.Y + (textHeight / 2))));
                }
                // end if
                if ((rotated == false))
                {
                    plotRect.TopLeft.Y = ((global::System.Int16)((plotRect.TopLeft.Y + structHeight)));
                }
                else
                {
                    plotRect.TopLeft.Y = ((global::System.Int16)((plotRect.TopLeft.Y + 2)));
                }
                // end if
            }
            else
            {
                // X-Axis, Vertically
                // Set up main coordinates
                axisRect.TopLeft.X = gxj.toq.TopLeft.X;
                // The X axis spans horizontally from the left of gxj.toq to the right of gxj.tor.
                axisRect.BottomRight.X = gxj.tor.BottomRight.X;
                // The top Y comes from the first of gxj.toq or gxj.tor with non-zero width, using
                // that area's bottom plus 1. Failing both, it comes from gxj.tos when neither of
                // its Y values is 9999. Otherwise it is computed upwards from the bottom of uwy.
                if ((gxj.toq.TopLeft.X != gxj.toq.BottomRight.X))
                {
                    axisRect.TopLeft.Y = ((global::System.Int16)((gxj.toq.BottomRight.Y + 1)));
                }
                else
                {
                    if ((gxj.tor.TopLeft.X != gxj.tor.BottomRight.X))
                    {
                        axisRect.TopLeft.Y = ((global::System.Int16)((gxj.tor.BottomRight.Y + 1)));
                    }
                    else
                    {
                        if (((gxj.tos.TopLeft.Y != 9999) 
                                    && (gxj.tos.BottomRight.Y != 9999)))
                        {
                            axisRect.TopLeft.Y = ((global::System.Int16)((gxj.tos.BottomRight.Y + 1)));
                        }
                        else
                        {
                            // Example: uwy bottom 400, textHeight 12, structHeight 26 and
                            // zoomStart 0 give 400 - 12 - 26 - 0 - 6 = 356.
                            axisRect.TopLeft.Y = ((global::System.Int16)((((uwy.BottomRight.Y - textHeight) 
                                            - structHeight) 
                                            - zoomStart) 
                                            - 6));
                        }
                    }
                }
                axisRect.BottomRight.Y = uwy.BottomRight.Y;
                // Set up sub-element coordinates
                plotRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(axisRect.__getDeepCopy(GlobalContext)));
                // With ueh set, the plot top is raised by one and the one-pixel insets below are
                // skipped.
                if ((ueh == true))
                {
                    plotRect.TopLeft.Y = ((global::System.Int16)((plotRect.TopLeft.Y - 1)));
                }
                // end if
                plotRect.TopLeft.X = gxj.toq.BottomRight.X;
                // The plot's left edge sits on the right of gxj.toq and its right edge on the left
                // of gxj.tor. Each is moved inward by one only when that area has non-zero width
                // and ueh is false.
                if ((gxj.toq.TopLeft.X != gxj.toq.BottomRight.X))
                {
                    if ((ueh == false))
                    {
                        plotRect.TopLeft.X = ((global::System.Int16)((plotRect.TopLeft.X + 1)));
                    }
                    // end if
                }
                // end if
                plotRect.BottomRight.X = gxj.tor.TopLeft.X;
                if ((gxj.tor.TopLeft.X != gxj.tor.BottomRight.X))
                {
                    if ((ueh == false))
                    {
                        plotRect.BottomRight.X = ((global::System.Int16)((plotRect.BottomRight.X - 1)));
                    }
                    // end if
                }
                // end if
            }
            // end if
            if (((axisData.VisuSettings.Flags & globals.Visuelemxychart.Uxt.uxu) != 0L))
            {
                // Each set Uxt bit removes one axis flag: uxu clears ujq, uxv clears ujt, uxw
                // clears uju, uxx clears ujv, uxy clears ujr and uxz clears ujw.
                flags = ((flags & ~globals.Visufplot.ufw.ujq) & 4294967295L);
            }
            // end if
            if (((axisData.VisuSettings.Flags & globals.Visuelemxychart.Uxt.uxv) != 0L))
            {
                flags = ((flags & ~globals.Visufplot.ufw.ujt) & 4294967295L);
            }
            // end if
            if (((axisData.VisuSettings.Flags & globals.Visuelemxychart.Uxt.uxw) != 0L))
            {
                flags = ((flags & ~globals.Visufplot.ufw.uju) & 4294967295L);
            }
            // end if
            if (((axisData.VisuSettings.Flags & globals.Visuelemxychart.Uxt.uxx) != 0L))
            {
                flags = ((flags & ~globals.Visufplot.ufw.ujv) & 4294967295L);
            }
            // end if
            if (((axisData.VisuSettings.Flags & globals.Visuelemxychart.Uxt.uxy) != 0L))
            {
                flags = ((flags & ~globals.Visufplot.ufw.ujr) & 4294967295L);
            }
            // end if
            if (((axisData.VisuSettings.Flags & globals.Visuelemxychart.Uxt.uxz) != 0L))
            {
                flags = ((flags & ~globals.Visufplot.ufw.ujw) & 4294967295L);
            }
            // end if
            // section 'Create X-Y diagram'
            axis.Initialize(GlobalContext);
            // Initialize runs before the areas and flags are applied, and all of these come before
            // the range, scaling and udk calls, which work on this configured axis.
            axis.ucp(0, axisRect, GlobalContext);
            axis.ucp(1, plotRect, GlobalContext);
            axis.udi(flags, GlobalContext);
            // ---- Set character set
            axis.sq(tud[((global::System.Int32)(uek))], GlobalContext);
            axis.ude(false, GlobalContext);
            // ---- Set height & offset
            axis.ucm(uem, GlobalContext);
            // ---- Zooming (Start-Index & Width)
            axis.ucw(zoomStart, ueq, GlobalContext);
            // ---- Set captions height
            if ((isXAxis == false))
            {
                // A Y axis gets caption height 14 for fonts lower than 20 and 20 otherwise. The X
                // axis always gets 20.
                if ((font.Height < 20))
                {
                    axis.udj(14, GlobalContext);
                }
                else
                {
                    axis.udj(20, GlobalContext);
                }
                // end if
            }
            else
            {
                axis.udj(20, GlobalContext);
            }
            // end if
            gridMode = 1;
            // BackgroundType 2 maps to grid mode 2 and 0 maps to 0. Every other value gives 1.
            if ((axisData.VisuSettings.BackgroundType == 2))
            {
                gridMode = 2;
            }
            else
            {
                if ((axisData.VisuSettings.BackgroundType == 0))
                {
                    gridMode = 0;
                }
                // end if
            }
            // end if
            axis.tzy(gridMode, axisData.Offset, axisData.TextStyle, GlobalContext);
            // Set fore color for axis and caption
            axis.SetColor(0, axisData.Ordinal, GlobalContext);
            // Colour slots 0 and 1 (axis and caption) both take axisData.Ordinal.
            axis.SetColor(1, axisData.Ordinal, GlobalContext);
            // Define scaling
            scaling = ttf.ttx(axis.udq(0, GlobalContext), GlobalContext);
            // Autorange snaps the limits to the axis tick grid. The provisional range and scaling
            // are applied so udk can report the tick start tpq and spacing tpr. The snapped values
            // are then stored back as Single in MinLimit and MaxLimit, so the next layout starts
            // from them.
            if ((axisData.VisuSettings.ufj == true))
            {
                axis.udl(rangeStart, rangeEnd, GlobalContext);
                axis.udn(scaling, GlobalContext);
                axisInfo = axis.udk(GlobalContext);
                // Generate new scaling for the scaling object
                step = axisInfo.tpq;
                // Example: tpq 10, tpr 5 and rangeStart 3 step down 10, 5, 0, giving 0. The end
                // then walks up from 0 + 5 through 10, 15 and 20 until it reaches rangeEnd 17,
                // giving 20.
                while ((step > rangeStart))
                {
                    step = (step - axisInfo.tpr);
                }
                rangeStart = step;
                step = rangeStart;
                step = (step + axisInfo.tpr);
                while ((step < rangeEnd))
                {
                    step = (step + axisInfo.tpr);
                }
                rangeEnd = step;
                // Set new values back and adjust them
                axisData.MinLimit = ((global::System.Single)(rangeStart));
                axisData.MaxLimit = ((global::System.Single)(rangeEnd));
            }
            // end if
            // Round range to the significant decimals
            step = (rangeStart - rangeEnd);
            // The absolute span is used, so descending ranges count the same as ascending ones.
            if ((step < 0))
            {
                step = (0 - step);
            }
            // end if
            decimals = 1;
            // decimals starts at 1 and grows while the span is below 1. Example: a span of 0.05
            // becomes 0.5 (2) and then 5 (3), so decimals is 3 and step becomes 1000.
            while ((step < 1))
            {
                step = (step * 10);
                decimals = ((global::System.Int16)((decimals + 1)));
            }
            step = global::System.Math.Pow(10, decimals);
            if ((step == 0))
            {
                step = 1;
            }
            // end if
            scaled = (rangeStart * step);
            // The range is multiplied and divided by step before the final udl. udn and udk then
            // refresh axisInfo, whose tpx sizes the axis below.
            rangeStart = (scaled / step);
            scaled = (rangeEnd * step);
            rangeEnd = (scaled / step);
            axis.udl(rangeStart, rangeEnd, GlobalContext);
            axis.udn(scaling, GlobalContext);
            axisInfo = axis.udk(GlobalContext);
            // Do axis fit to window width ?
            if ((isXAxis == false))
            {
                // Y-Axis
                if ((rotated == false))
                {
                    // An unrotated Y axis takes the larger of tpx + zoomStart and structWidth. A
                    // rotated one stacks structHeight + tpx + zoomStart.
                    if (((axisInfo.tpx + zoomStart) > structWidth))
                    {
                        temp = ((global::System.Int16)((axisInfo.tpx + zoomStart)));
                    }
                    else
                    {
                        temp = structWidth;
                    }
                    // end if
                }
                else
                {
                    temp = ((global::System.Int16)(((structHeight + axisInfo.tpx) 
                                    + zoomStart)));
                }
                // end if
                border = 0;
                // border adds one pixel when ueh is false.
                if ((ueh == false))
                {
                    border = 1;
                }
                // end if
                if ((axisData.VisuSettings.Position == 2))
                {
                    // The axis grows away from its anchored edge by temp + 3 + border and is
                    // applied with nex. Example: anchored left edge 100, temp 40 and border 1 give
                    // a right edge of 144. For Position 2 and right edge 50 the left edge becomes
                    // 6.
                    axisRect.TopLeft.X = ((global::System.Int16)((((axisRect.BottomRight.X - temp) - 3) - border)));
                }
                else
                {
                    axisRect.BottomRight.X = ((global::System.Int16)((((axisRect.TopLeft.X + temp) + 3) + border)));
                }
                // end if
                axis.nex(axisRect, GlobalContext);
            }
            else
            {
                // --- X-Axis
                if (((axisData.VisuSettings.Flags & globals.Visuelemxychart.Uxt.uya) != 0L))
                {
                    // With the uya bit set and no captions area beside it, the plot shrinks by tpx
                    // from that side. The area and range are re-applied so the axis recalculates
                    // with the narrower plot.
                    if ((gxj.tor.TopLeft.X == gxj.tor.BottomRight.X))
                    {
                        // Bottom axis without captions
                        plotRect.BottomRight.X = ((global::System.Int16)((plotRect.BottomRight.X - axisInfo.tpx)));
                        axis.ucp(1, plotRect, GlobalContext);
                        axis.udl(rangeStart, rangeEnd, GlobalContext);
                    }
                    // end if
                    if ((gxj.toq.TopLeft.X == gxj.toq.BottomRight.X))
                    {
                        // Top axis without captions
                        plotRect.TopLeft.X = ((global::System.Int16)((plotRect.TopLeft.X + axisInfo.tpx)));
                        axis.ucp(1, plotRect, GlobalContext);
                        axis.udl(rangeStart, rangeEnd, GlobalContext);
                    }
                    // end if
                }
                // end if
            }
            // end if
            // Set unit
            if ((axisData.Tag.Equals("") == false))
            {
                // A unit alignment is only chosen when Tag is non-empty: ImageStyle 1 gives 0,
                // ImageStyle 0 gives 1, and any other value gives 2. tzt is called either way, and
                // with an empty Tag unitAlign stays 0.
                if ((axisData.VisuSettings.ImageStyle == 1))
                {
                    unitAlign = 0;
                }
                else if ((axisData.VisuSettings.ImageStyle == 0))
                {
                    unitAlign = 1;
                }
                else if ((axisData.VisuSettings.ImageStyle == 2))
                {
                    unitAlign = 2;
                }
                else
                {
                    unitAlign = 2;
                }
                // end if
            }
            // end if
            axis.tzt(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(axisData.Tag), unitAlign, axisData.VisuSettings.twh, GlobalContext);
            // IsEnabled is set once the axis is configured, before the structure handling.
            // IsActive is set only at the very end.
            axisData.IsEnabled = true;
            // section 'Handle axis structure'
            if ((gxj.toz[((int)(vf))].tqb.toh > 0))
            {
                // ---- Calculate rectangle
                if ((isXAxis == false))
                {
                    // Y-Axis
                    structRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(axisRect.__getDeepCopy(GlobalContext)));
                    // A rotated structure is structHeight wide, at the axis's left edge for
                    // Position 1 and against its right edge otherwise. Its height is structWidth +
                    // 4, and then both Y values move down by 4. Example: top 20 and structWidth 30
                    // give a bottom of 54, then 58, and a top of 24.
                    if ((rotated == true))
                    {
                        if ((axisData.VisuSettings.Position == 1))
                        {
                            structRect.TopLeft.X = axisRect.TopLeft.X;
                            structRect.BottomRight.X = ((global::System.Int16)((structRect.TopLeft.X + structHeight)));
                            structRect.BottomRight.Y = ((global::System.Int16)(((structRect.TopLeft.Y + structWidth) 
                                            + 4)));
                        }
                        else
                        {
                            structRect.TopLeft.X = ((global::System.Int16)((axisRect.BottomRight.X - structHeight)));
                            structRect.BottomRight.X = ((global::System.Int16)((structRect.TopLeft.X + structHeight)));
                            structRect.BottomRight.Y = ((global::System.Int16)(((structRect.TopLeft.Y + structWidth) 
                                            + 4)));
                        }
                        // end if
                        structRect.BottomRight.Y = ((global::System.Int16)((structRect.BottomRight.Y + 4)));
                        structRect.TopLeft.Y = ((global::System.Int16)((structRect.TopLeft.Y + 4)));
                        // SetRectangleCorners fills the four corner slots, which are then rotated
                        // by one position to match the label rotation.
                        globals.Visuelembase.SetRectangleCorners(structRect.TopLeft, structRect.BottomRight, structPolygon, GlobalContext);
                        // Each chain reads a slot before overwriting it and uses swapPoint for the
                        // first value lost. At 270: BottomLeft←BottomRight←TopRight←TopLeft←old
                        // BottomLeft. Otherwise the chain runs
                        // BottomLeft←TopLeft←TopRight←BottomRight←old BottomLeft.
                        if ((axisData.VisuSettings.LabelRotation == 270))
                        {
                            // Mirror bottom, left & right
                            swapPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].__getDeepCopy(GlobalContext)));
                            structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].__getDeepCopy(GlobalContext)));
                            structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].__getDeepCopy(GlobalContext)));
                            structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].__getDeepCopy(GlobalContext)));
                            structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(swapPoint.__getDeepCopy(GlobalContext)));
                        }
                        else
                        {
                            // Mirror bottom, left & right
                            swapPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].__getDeepCopy(GlobalContext)));
                            structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].__getDeepCopy(GlobalContext)));
                            structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].__getDeepCopy(GlobalContext)));
                            structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].__getDeepCopy(GlobalContext)));
                            structPolygon.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(swapPoint.__getDeepCopy(GlobalContext)));
                        }
                        // end if
                    }
                    else
                    {
                        // An unrotated structure keeps the axis width and is structHeight tall
                        // from the axis top.
                        structRect.BottomRight.Y = ((global::System.Int16)((structRect.TopLeft.Y + structHeight)));
                        globals.Visuelembase.SetRectangleCorners(structRect.TopLeft, structRect.BottomRight, structPolygon, GlobalContext);
                    }
                    // end if
                }
                else
                {
                    // --- X-Axis
                    structRect.TopLeft.Y = ((global::System.Int16)((axisRect.BottomRight.Y - structHeight)));
                    structRect.BottomRight.Y = axisRect.BottomRight.Y;
                    // The X axis structure sits in the bottom structHeight of the axis area and is
                    // structWidth + 4 wide. It goes at the plot's right end for an ascending range
                    // and at its left end for a descending one.
                    if ((rangeStart < rangeEnd))
                    {
                        // Normal time axis
                        structRect.BottomRight.X = plotRect.BottomRight.X;
                        structRect.TopLeft.X = ((global::System.Int16)((plotRect.BottomRight.X 
                                        - (structWidth + 4))));
                        globals.Visuelembase.SetRectangleCorners(structRect.TopLeft, structRect.BottomRight, structPolygon, GlobalContext);
                    }
                    else
                    {
                        // Inverted time axis
                        structRect.TopLeft.X = plotRect.TopLeft.X;
                        structRect.BottomRight.X = ((global::System.Int16)((plotRect.TopLeft.X 
                                        + (structWidth + 4))));
                        globals.Visuelembase.SetRectangleCorners(structRect.TopLeft, structRect.BottomRight, structPolygon, GlobalContext);
                    }
                }
                // end if
                // ---- Draw axis
                if ((axisData.GridDescriptor != globals.Visuelembase.Constants2.NullObject))
                {
                    // The polygon is applied with nex, and fwv receives the label rotation only
                    // for 90 or 270, otherwise 0.
                    axisData.GridDescriptor.nex(structPolygon, GlobalContext);
                    if (((axisData.VisuSettings.LabelRotation == 90) 
                                || (axisData.VisuSettings.LabelRotation == 270)))
                    {
                        axisData.GridDescriptor.fwv(axisData.VisuSettings.LabelRotation, GlobalContext);
                    }
                    else
                    {
                        axisData.GridDescriptor.fwv(0, GlobalContext);
                    }
                    // end if
                }
                // end if
            }
            // end if
            // section 'Adjust next axis structure'
            if ((isXAxis == false))
            {
                // Y-Axis
                if ((axisData.VisuSettings.Position == 2))
                {
                    // Left
                    gxj.top = ((global::System.Int16)((axisRect.TopLeft.X - 1)));
                }
                else
                {
                    // Right
                    gxj.too = ((global::System.Int16)((axisRect.BottomRight.X + 1)));
                }
                // end if
                if ((axisData.VisuSettings.Position == 2))
                {
                    // Left
                    if ((axisRect.TopLeft.X < gxj.tor.TopLeft.X))
                    {
                        // gxj.top has just moved one pixel left of this axis's left edge (left
                        // edge 6 gives 5), so the next left axis ends beside it. gxj.tor widens to
                        // include this axis's X range, while its Y range is replaced, not merged.
                        gxj.tor.TopLeft.X = axisRect.TopLeft.X;
                    }
                    // end if
                    if ((axisRect.BottomRight.X > gxj.tor.BottomRight.X))
                    {
                        gxj.tor.BottomRight.X = axisRect.BottomRight.X;
                    }
                    // end if
                    gxj.tor.TopLeft.Y = axisRect.TopLeft.Y;
                    gxj.tor.BottomRight.Y = axisRect.BottomRight.Y;
                }
                else
                {
                    if ((axisData.VisuSettings.Position == 1))
                    {
                        // Right
                        if ((axisRect.TopLeft.X < gxj.toq.TopLeft.X))
                        {
                            // For Position 1, gxj.too now sits one pixel right of this axis, and
                            // gxj.toq widens in the same way as gxj.tor does for left axes.
                            gxj.toq.TopLeft.X = axisRect.TopLeft.X;
                        }
                        // end if
                        if ((axisRect.BottomRight.X > gxj.toq.BottomRight.X))
                        {
                            gxj.toq.BottomRight.X = axisRect.BottomRight.X;
                        }
                        // end if
                        gxj.toq.TopLeft.Y = axisRect.TopLeft.Y;
                        gxj.toq.BottomRight.Y = axisRect.BottomRight.Y;
                    }
                    else
                    {
                        // Y axes with any other Position only copy their Y extent into gxj.tos.
                        // These are the values the X axis later compares with 9999.
                        gxj.tos.TopLeft.Y = axisRect.TopLeft.Y;
                        gxj.tos.BottomRight.Y = axisRect.BottomRight.Y;
                    }
                    // end if
                }
                // end if
            }
            else
            {
                // X-Axis
                gxj.tot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(plotRect.__getDeepCopy(GlobalContext)));
            }
            // end if
            if ((axisData.VisuSettings.Position == 0))
            {
                // Position 0 restores the snapshot taken at the start, undoing the gxj.tor,
                // gxj.toq, gxj.too and gxj.top changes above. The plot settings are then made
                // invisible. For the X axis, gxj.tot has already received a copy of plotRect by
                // this point.
                gxj.tor = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(savedLeftArea.__getDeepCopy(GlobalContext)));
                gxj.toq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(savedRightArea.__getDeepCopy(GlobalContext)));
                gxj.too = savedRightPos;
                gxj.top = savedLeftPos;
                // Hide axis structure and hence increase invisible size
                if ((axisData.CurrentPlotSettings != globals.Visuelembase.Constants2.NullObject))
                {
                    axisData.CurrentPlotSettings.SetVisible(false, GlobalContext);
                }
                // end if
            }
            // end if
            // section 'Register axis structure without call back for recalc. of sizes'
            if ((axisData.CurrentPlotSettings != globals.Visuelembase.Constants2.NullObject))
            {
                // Areas 0 and 1 as read back through udq and the final udk axis info are stored in
                // gxj.toz[vf] and flagged with tpy.
                gxj.toz[((int)(vf))].tpj = axisData.CurrentPlotSettings.udq(0, GlobalContext);
                gxj.toz[((int)(vf))].tpk = axisData.CurrentPlotSettings.udq(1, GlobalContext);
                gxj.toz[((int)(vf))].tpl = axis.udk(GlobalContext);
                gxj.toz[((int)(vf))].tpy = true;
            }
            // end if
            if ((axisData.GridDescriptor != globals.Visuelembase.Constants2.NullObject))
            {
                // The structure's udq result is stored and flagged with tqa. IsActive is set only
                // after this, so it marks an axis whose layout ran to the end.
                gxj.toz[((int)(vf))].tpz = axisData.GridDescriptor.udq(GlobalContext);
                gxj.toz[((int)(vf))].tqa = true;
            }
            // end if
            // ---- .. once drawn mark axis as done
            axisData.IsActive = true;
        }
		
 /// <summary>
 /// usm draws curves grouped by line index. The outer loop takes line indices 0 to tuj-1, and the
 /// inner loop draws each curve whose VisuData.umr equals that index. A curve is a candidate when
 /// ozi is true or its tpa tql flag is set, and tpa tqm prevents drawing it twice in one call. The
 /// work is tuj × tuj iterations.
 /// </summary>
 public virtual void usm(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttj tzr, bool ozi, bool tzs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            // Variables initialization
            global::System.Int16 curveIndex = 0;
            global::System.Int16 lineIndex = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget painter = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData curve = null;
            // The painter comes from tzr. The same clipRect is passed to painter.of before drawing
            // and to painter.ps after all curves.
            painter = tzr.ttl(GlobalContext);
            // The clip area is derived from gxj.tou through ChartMath.sw and extended by one pixel
            // at the bottom when ueh is set.
            clipRect = Data.GlobalData.ChartMath.sw(gxj.tou, GlobalContext);
            if ((ueh == true))
            {
                clipRect.BottomRight.Y = ((global::System.Int16)((clipRect.BottomRight.Y + 1)));
            }
            // end if
            painter.of(clipRect, GlobalContext);
            // ------
            // | Draw lines
            // ------
            lineIndex = 0;
            // Example: with tuj 3 and umr values 1, 0, 1 for curves 0, 1, 2, the drawing order is
            // curve 1, then curve 0, then curve 2. A curve whose umr is outside 0..tuj-1 is never
            // drawn.
            for (lineIndex = 0; (lineIndex <= (tuj - 1)); lineIndex = ((global::System.Int16)((lineIndex + 1))))
            {
                for (curveIndex = 0; (curveIndex <= (tuj - 1)); curveIndex = ((global::System.Int16)((curveIndex + 1))))
                {
                    // Work ?
                    if (((ozi == true) 
                                || (gxj.tpa[((int)(curveIndex))].tql == true)))
                    {
                        // Already drawn ?
                        if ((gxj.tpa[((int)(curveIndex))].tqm == false))
                        {
                            // Get curve
                            curve = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(tra.GetPntWorkingDataCurve(curveIndex, GlobalContext)));
                            // Skipped curves are not marked, so a missing curve is looked up again
                            // for every line index.
                            if ((curve == globals.Visuelembase.Constants2.NullObject))
                            {
                                continue;
                            }
                            // end if
                            // ---- Search only for curve of this line
                            if ((curve.VisuData.umr != lineIndex))
                            {
                                // A curve belonging to another line stays unmarked and is drawn
                                // when the outer loop reaches its umr.
                                continue;
                            }
                            // end if
                            uog(curveIndex, tzr, tzs, GlobalContext);
                            // Marking the curve stops it from being drawn again on later line
                            // passes of the same call.
                            gxj.tpa[((int)(curveIndex))].tqm = true;
                        }
                        // end if
                    }
                    // end if
                }
            }
            // ------
            // | Work done, mark lines
            // ------
            for (curveIndex = 0; (curveIndex <= (tuj - 1)); curveIndex = ((global::System.Int16)((curveIndex + 1))))
            {
                // Both flags are cleared for every curve once drawing is done. A tql request is
                // therefore consumed by one call even if the curve was not drawn.
                gxj.tpa[((int)(curveIndex))].tqm = false;
                gxj.tpa[((int)(curveIndex))].tql = false;
            }
            painter.ps(clipRect, GlobalContext);
        }
		
 /// <summary>
 /// Deactivate calls alb on the shared object globals.Visuelemxychart.Uvm.uvp.
 /// </summary>
 public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            // Implementation
            globals.Visuelemxychart.Uvm.uvp.alb(GlobalContext);
        }
		
 /// <summary>
 /// usn draws horizontal grid bands for the axis named by tyu.txp across the X axis plot area.
 /// Positions come one at a time from the grid axis through udb. Every second interval between
 /// consecutive positions is filled with colour tzg, starting from the second interval.
 /// </summary>
 public virtual void usn(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttj tzr, bool tzs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            // Variables initialization
            global::System.Int16 axisIndex = 0;
            global::System.Int16 axisId = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl gridAxis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl xAxis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axisData = null;
            global::System.Boolean firstPass = false;
            global::System.Single position = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle lineRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            global::System.Int16 lastPos = 0;
            global::System.Int16 pos = 0;
            global::System.Int64 color = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle xArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // section 'Work ?'
            if (((((tyu.tul == 4) 
                        && (tyu.txp.Equals("") == false)) 
                        && (tzf != tzg)) 
                        == false))
            {
                // Nothing is drawn unless tyu.tul is 4, an axis name is given and the two grid
                // colours differ. With equal colours the alternation below could not tell the
                // passes apart.
                return ;
            }
            // end if
            // section 'Find grid axis'
            // ---- Search axis with name of selected axis
            axisId = utu(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(tyu.txp), GlobalContext);
            // The name is turned into an id by utu and then into an index by uqr. An index of -1
            // ends the method.
            axisIndex = uqr(axisId, GlobalContext);
            if ((axisIndex == -1))
            {
                return ;
            }
            // end if
            // ---- Get axis
            axisData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(tra.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
            // The grid axis and the X axis (index tui) both need working data with plot settings;
            // otherwise nothing is drawn.
            if ((axisData != globals.Visuelembase.Constants2.NullObject))
            {
                gridAxis = axisData.CurrentPlotSettings;
            }
            // end if
            // ---- Get x axis
            axisData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(tra.GetPntWorkingDataAxis(tui, GlobalContext)));
            if ((axisData != globals.Visuelembase.Constants2.NullObject))
            {
                xAxis = axisData.CurrentPlotSettings;
            }
            // end if
            // ---- Got both axis ?
            if (((gridAxis == globals.Visuelembase.Constants2.NullObject) 
                        || (xAxis == globals.Visuelembase.Constants2.NullObject)))
            {
                return ;
            }
            // end if
            // section 'Draw grid'
            // --- Limits
            xArea = xAxis.udq(1, GlobalContext);
            // The bands span the X range of area 1 of the X axis settings, shrunk by one pixel on
            // each side when ueh is set.
            lineRect.TopLeft.X = xArea.TopLeft.X;
            lineRect.BottomRight.X = xArea.BottomRight.X;
            if ((ueh == true))
            {
                // Looses one 'pixel'
                lineRect.TopLeft.X = ((global::System.Int16)((lineRect.TopLeft.X + 1)));
                lineRect.BottomRight.X = ((global::System.Int16)((lineRect.BottomRight.X - 1)));
            }
            // end if
            lastPos = xArea.TopLeft.Y;
            // --- Loop: Get their values and draw lines
            firstPass = true;
            // Drawing alternates between tzf and tzg starting with tzf, so the interval after the
            // first position is left empty.
            color = (tzf & 4294967295L);
            while (true)
            {
                // udb is called with true only on the first pass. The loop ends only when udb
                // returns -1 or less, or a position lies above the top of gxj.tou.
                position = ((global::System.Single)(gridAxis.udb(firstPass, true, GlobalContext)));
                if ((position <= -1))
                {
                    break;
                }
                // end if
                pos = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(position);
                // Valid value ?
                if ((firstPass == true))
                {
                    // First point
                    firstPass = false;
                }
                else
                {
                    // First get maximum height for all grids
                    if ((pos < gxj.tou.TopLeft.Y))
                    {
                        // A position above the top of gxj.tou ends the loop. The first position is
                        // never tested against it.
                        break;
                    }
                    // end if
                    // Check for more...
                    if ((lastPos >= xArea.TopLeft.Y))
                    {
                        // lastPos starts at the plot top and is pulled one pixel above it, so the
                        // first band never overlaps the area's top row.
                        lastPos = ((global::System.Int16)((xArea.TopLeft.Y - 1)));
                    }
                    // end if
                    // Second draw line
                    if ((lastPos > pos))
                    {
                        // Example: plot top 300 and positions 300, 250, 200, 150. 300 only clears
                        // firstPass. 250 leaves 299..250 empty and switches to tzg. 200 fills
                        // 200..250. 150 leaves 150..200 empty.
                        if ((color == tzg))
                        {
                            // Grid line
                            lineRect.TopLeft.Y = pos;
                            lineRect.BottomRight.Y = lastPos;
                            globals.Visufplot.DrawConnectorLine(tzr, lineRect, 1, color, color, null, tzs, GlobalContext);
                        }
                        // end if
                        // Remember height of this grid
                        lastPos = pos;
                        // Work two pass for emphasized grid
                        if ((color == tzf))
                        {
                            // The colour toggles only after an interval with lastPos above pos. A
                            // position that does not move up leaves both lastPos and the colour
                            // unchanged.
                            color = (tzg & 4294967295L);
                        }
                        else
                        {
                            color = (tzf & 4294967295L);
                        }
                        // end if
                    }
                    // end if
                }
                // end if
            }
        }
    }
}
