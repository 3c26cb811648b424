/*
 * Holds the painting, invalidation and settings-merge helpers of an XY chart element. Paint
 * measures any unmeasured axis and level label text before base painting, and it draws an error
 * frame when the error bits and flags call for one. DrawCurves draws the curves in priority
 * passes. It uses each series' IsHighlighted flag to mark curves already drawn, then clears both
 * IsHighlighted and IsVisible for all curves. GetUpdateRects invalidates canvas regions when
 * UpdateState reports a change or ChartState.HasPendingChange is set. The Merge methods fill only
 * the target fields that still hold the defaults of a freshly constructed object, taking those
 * values from a source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    #region IMPORTS

using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    #endregion

public partial class XYChartElement : RectangleElement, IVisualElementIEC3, IClientManagerListener, IElementLayoutHandler, IItemHandler, IElementHost, IItemsAcceptor, IElementLayout, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
{
    #region STRUCT DEFINITION

	#endregion

	#region CONSTRUCTOR DEFINITION

	#endregion

	#region CONNECTION POINTS

	#endregion

	#region INTERFACE LAYER-2
	#endregion

	#region EXTENDS METHOD LAYER-2

    /// <summary>
    /// Draws curves in ascending order of curve.VisuData.Priority. The outer loop tries priority
    /// values 0 to CurveCount-1, and for each one the inner loop scans every curve, so a curve
    /// whose priority is negative or at least CurveCount is never drawn. This costs CurveCount
    /// squared checks per call.
    /// </summary>
    public virtual void DrawCurves(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, bool drawAll, bool forceRedraw, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        short curveIndex = 0;
        short priority = 0;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target = null;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle( GlobalContext );
        visuelemxychart.CurveWorkingData curve = null;
        // The render target is fetched once. Its "of" call before drawing and its "ps" call after
        // drawing both receive the same clipRect.
        target = paintContext.GetBrush( GlobalContext );
        // The clip rectangle is taken from CloneBounds of ChartState.TooltipHandle, so the
        // constructed rectangle above is replaced here.
        clipRect = Data.GlobalData.ChartMath.CloneBounds( ChartState.TooltipHandle, GlobalContext );
        if ( AutoScaleEnabled ) {
            // With auto scaling, the bottom edge moves down by one: a BottomRight.Y of 200 becomes
            // 201. The short cast would wrap at 32767.
            clipRect.BottomRight.Y = ( short ) ( clipRect.BottomRight.Y + 1 );
        }

        // Called before any curve is drawn, paired with target.ps at the end of the method using
        // the same rectangle.
        target.of( clipRect, GlobalContext );
        // Example: three visible curves with priorities 2, 0 and 1 are drawn in the order curve 1,
        // curve 2, curve 0, one per pass.
        for (priority = 0; priority <= CurveCount-1; priority++) {
            for (curveIndex = 0; curveIndex <= CurveCount-1; curveIndex++) {
                // Unless drawAll is set, only curves flagged IsVisible are drawn. IsHighlighted marks a curve as
                // already drawn during this call, so it is never drawn twice across the passes.
                if ( ( drawAll || ChartState.SeriesSettings[curveIndex].IsVisible ) ) {
                    if ( ! ChartState.SeriesSettings[curveIndex].IsHighlighted ) {
                        // A curve with no working data (NullObject) is skipped in every pass.
                        curve = ( visuelemxychart.CurveWorkingData ) DataProvider.GetPntWorkingDataCurve( curveIndex, GlobalContext );
                        if ( ! ( curve == globals.Visuelembase.Constants2.NullObject ) ) {
                            if ( curve.VisuData.Priority == priority ) {
                                // The curve's index, not the curve object, is passed on, and
                                // DrawCurve looks the data up again.
                                DrawCurve( curveIndex, paintContext, forceRedraw, GlobalContext );
                                // Setting this flag stops the same curve from being drawn again in
                                // a later priority pass of this call.
                                ChartState.SeriesSettings[curveIndex].IsHighlighted = true;
                            }

                        }

                    }

                }

            }

        }

        // After drawing, both flags are cleared for every curve. A curve therefore has to be
        // flagged IsVisible again before the next call, or it is drawn only when drawAll is true.
        for (curveIndex = 0; curveIndex <= CurveCount-1; curveIndex++) {
            ChartState.SeriesSettings[curveIndex].IsHighlighted = false;
            ChartState.SeriesSettings[curveIndex].IsVisible = false;
        }

        // Closes the bracket opened by target.of, using the same clipRect.
        target.ps( clipRect, GlobalContext );
    }


    /// <summary>
    /// Fills each font field of target from source only where target still equals the value in a
    /// freshly constructed FontSettings. Fields already set in target win. Example: a target Height
    /// at its default takes the source Height of 12, while a target Height already set to 10 stays
    /// 10.
    /// </summary>
    public virtual void MergeEntry(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings target, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings source, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings defaults = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings( GlobalContext );
        // Face names are compared character by character with CompareChars. A result of 0 means
        // target still has the default name, and only then is the source name copied.
        if ( globals.Stringutils.CompareChars( target.FaceName.value, defaults.FaceName.value, GlobalContext ) == 0 ) {
            // The length limit passed to the copy is 81 - 1 = 80.
            globals.Stringutils.ffh( target.FaceName.value, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT( 81 ) - 1, source.FaceName.value, GlobalContext );
        }

        if ( target.Height == defaults.Height ) {
            target.Height = source.Height;
        }

        if ( target.Style == defaults.Style ) {
            // The mask keeps the low 32 bits of the source value. For example, a value of -1 would
            // be stored as 4294967295.
            target.Style = source.Style & 4294967295L;
        }

        if ( target.Weight == defaults.Weight ) {
            target.Weight = source.Weight & 4294967295L;
        }

        if ( target.Color == defaults.Color ) {
            target.Color = source.Color & 4294967295L;
        }
    }


    /// <summary>
    /// Uses the same default-fill rule as MergeEntry for a level line: each field of target still
    /// equal to a new XyChartLevelLine's value is taken from source, and the Region font is then
    /// merged field by field.
    /// </summary>
    public virtual void MergeSettings(visuelemxychart.XyChartLevelLine target, visuelemxychart.XyChartLevelLine source, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        visuelemxychart.XyChartLevelLine defaults = new visuelemxychart.XyChartLevelLine( GlobalContext );
        if ( target.IsEnabled == defaults.IsEnabled ) {
            target.IsEnabled = source.IsEnabled;
        }

        if ( target.Value == defaults.Value ) {
            target.Value = ( float ) source.Value;
        }

        if ( target.LineStyle == defaults.LineStyle ) {
            target.LineStyle = source.LineStyle;
        }

        if ( target.LineWidth == defaults.LineWidth ) {
            target.LineWidth = source.LineWidth;
        }

        if ( target.Color == defaults.Color ) {
            target.Color = source.Color;
        }

        if ( target.Position == defaults.Position ) {
            target.Position = source.Position;
        }

        if ( target.LabelRotation == defaults.LabelRotation ) {
            target.LabelRotation = source.LabelRotation;
        }

        // The label counts as unset when CompareStrings against the default label returns 0. The
        // copy limit is 81 - 2 = 79.
        if ( globals.Stringutils.CompareStrings( __IecString.__toCharArray( target.TlLabel ), __IecString.__toCharArray( defaults.TlLabel ), GlobalContext ) == 0 ) {
            globals.Stringutils.CopyStringChars( __IecString.__toCharArray( target.TlLabel ), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_DINT( 81 ) - 2, __IecString.__toCharArray( source.TlLabel ), GlobalContext );
        }

        // Region is merged by MergeEntry with its own defaults, so font fields follow the same
        // rule one level down.
        MergeEntry( target.Region, source.Region, GlobalContext );
    }


    /// <summary>
    /// Writes rangeMin to variable 0 and rangeMax to variable 1 of the axis data provider as REAL
    /// values. Without a provider nothing is written, and a missing variable skips only that one
    /// value.
    /// </summary>
    public virtual void SetPointValues(visuelemxychart.XyChartAxisWorkingData axis, float rangeMin, float rangeMax, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable2 variable = null;
        if ( ! ( axis.DataProvider == globals.Visuelembase.Constants2.NullObject ) ) {
            // The variable is obtained as IXYChartGenericVariable2 but written through its
            // IXYChartGenericVariable view.
            variable = ( PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable2 ) axis.DataProvider.GetVariableItf( ( short ) ( 0 ), GlobalContext );
            if ( ! ( variable == globals.Visuelembase.Constants2.NullObject ) ) {
                ((PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable)variable).SetValueREAL( ( float ) ( rangeMin ), GlobalContext );
            }

            variable = ( PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable2 ) axis.DataProvider.GetVariableItf( ( short ) ( 1 ), GlobalContext );
            if ( ! ( variable == globals.Visuelembase.Constants2.NullObject ) ) {
                ((PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable)variable).SetValueREAL( ( float ) ( rangeMax ), GlobalContext );
            }

        }

    }


    /// <summary>
    /// Always returns false, and no state is read.
    /// </summary>
    public virtual bool HasPendingUpdate(ConvertedIECCode.IGlobalContext GlobalContext) {
        bool result = false;
        return result;
    }


    /// <summary>
    /// Returns false on every path, so callers learn nothing from the result. The work is done by
    /// the Canvas.Invalidate calls. It first checks the client against the command counter and
    /// checks that ChartState exists, then invalidates the changed region and any pending previous
    /// bounds.
    /// </summary>
    public override bool GetUpdateRects(short clientId, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        bool result = false;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle( GlobalContext );
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots( GlobalContext );
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle( GlobalContext );
        bool hasPrevious = false;
        bool changed = false;
        short rectIndex = 0;
        // If no update is required for this client at the current command counter, nothing is
        // invalidated.
        if ( ! globals.Visuelembase.IsUpdateRequired( clientId, globals.Visuelembase.Commands.Counter, GlobalContext ) ) {
            return result;
        }
        else if ( ChartState == globals.Visuelembase.Constants2.NullObject ) {
            return result;
        }
        else {
            // UpdateState fills slots and reports whether the chart's layout changed. The
            // rectangle below is built from these slots.
            changed = UpdateState( slots, GlobalContext );
            if ( changed ) {
                // When DrawElementHandle returns true it has written previousRect, and the new
                // rectangle is later combined with it.
                if ( Data.GlobalData.ChartMath.DrawElementHandle( previousRect, GlobalContext ) ) {
                    hasPrevious = true;
                }

                rect = globals.Visuelembase.RegionToRect( Data.GlobalData.ChartMath.GetRegionOffset( slots, GlobalContext ), GlobalContext );
                ShortWrapper rectIndexWrapper = new ShortWrapper( 0 );
                // The wrapper carries a value out of InflateByOutlineWidth. That value is kept in
                // rectIndex and reused in the pending-change block below.
                globals.Visuelembase.InflateByOutlineWidth( rect, Data.InputData.Animation, Priority, this, rectIndexWrapper, GlobalContext );
                rectIndex = rectIndexWrapper.value;
                if ( hasPrevious ) {
                    // With a previous rectangle, the invalidated area is the IntersectRects result
                    // of the new and previous rectangles.
                    rect = globals.Visuelembase.IntersectRects( rect, previousRect, GlobalContext );
                }

                Data.GlobalData.Canvas.Invalidate( rect, GlobalContext );
                // These three state flags are cleared only after the changed area has been
                // invalidated.
                ChartState.NeedsRedraw = false;
                ChartState.IsFrozen = false;
                ChartState.IsVisible = false;
            }

            if ( ChartState.HasPendingChange ) {
                ChartState.HasPendingChange = false;
                // A deep copy is used so that the adjustment below changes the copy and leaves
                // ChartState.PreviousBounds intact.
                slots = ( visuelembase.ChildSlots ) ChartState.PreviousBounds.__getDeepCopy( GlobalContext );
                // The copy is adjusted by -1 on all four sides before it becomes a rectangle.
                globals.Visuelembase.DeflateRegion( slots, -1, -1, -1, -1, GlobalContext );
                rect = globals.Visuelembase.RegionToRect( Data.GlobalData.ChartMath.GetRegionOffset( slots, GlobalContext ), GlobalContext );
                // rectIndex is the slot that InflateByOutlineWidth filled in above. If no change happened in this
                // call, it is still 0.
                globals.Visuelembase.InflateRect( rect, rectIndex, GlobalContext );
                // This second invalidation happens whether or not UpdateState reported a change.
                // The pending flag was cleared above, so it runs once per pending change.
                Data.GlobalData.Canvas.Invalidate( rect, GlobalContext );
            }

            return result;
        }
    }


    /// <summary>
    /// Returns segment.Count for the given curve and segment in state, or 0 when any check fails:
    /// index out of range, missing curve or state, no segment array, or a segment with no Values.
    /// </summary>
    public virtual int GetPointValue(short curveIndex, short segmentIndex, visuelemxychart.ChartState state, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        int result = 0;
        visuelemxychart.CurveSegment segment = null;
        visuelemxychart.CurveWorkingData curve = null;
        int count = 0;
        // The accepted curve range is 0 to CurveCount inclusive.
        if ( curveIndex >= 0 & curveIndex <= CurveCount ) {
            curve = ( visuelemxychart.CurveWorkingData ) DataProvider.GetPntWorkingDataCurve( curveIndex, GlobalContext );
            // The single & evaluates both null checks and does not short-circuit.
            if ( ! ( curve == globals.Visuelembase.Constants2.NullObject ) & ! ( state == globals.Visuelembase.Constants2.NullObject ) ) {
                // The segment index is bounded by the curve's SampleCount, not by the length of
                // the Segments array.
                if ( segmentIndex >= 0 & segmentIndex < curve.SampleCount ) {
                    if ( ! ( state.SeriesSettings[curveIndex].Segments == globals.Visuelembase.Constants2.NullObject ) ) {
                        segment = state.SeriesSettings[curveIndex].Segments[segmentIndex];
                        // A segment with no Values yields 0, even if its Count field is set.
                        if ( ! ( segment.Values == globals.Visuelembase.Constants2.NullObject ) ) {
                            count = segment.Count;
                        }

                    }

                }

            }

        }

        result = count;
        return result;
    }


    /// <summary>
    /// Counts all clients known to the client manager by walking its iteration until GetNextClient
    /// returns NullObject. The iteration position is saved first and restored afterwards, so any
    /// iteration already in progress resumes where it was.
    /// </summary>
    public virtual short CountClients(ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        short count = 0;
        short savedIteration = 0;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client = null;
        count = 0;
        // The position must be saved before BeginIteration, because BeginIteration starts the walk
        // again.
        savedIteration = ( ( IClientManager ) globals.Visuelembase.Commands.ClientManager ).SaveIteration( GlobalContext );
        ( ( IClientManager ) globals.Visuelembase.Commands.ClientManager ).BeginIteration( GlobalContext );
        client = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ) ( ( IClientManager ) globals.Visuelembase.Commands.ClientManager ).GetNextClient( GlobalContext );
        while (!( client == globals.Visuelembase.Constants2.NullObject )) {
            count++;
            client = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ) ( ( IClientManager ) globals.Visuelembase.Commands.ClientManager ).GetNextClient( GlobalContext );
        }
        ( ( IClientManager ) globals.Visuelembase.Commands.ClientManager ).RestoreIteration( savedIteration, GlobalContext );
        // Returns 0 when the manager has no clients.
        return count;
    }


    /// <summary>
    /// Finds the first axis whose AxisName equals the curve's AxisName and stores that axis index
    /// in curve.Category. If no axis matches, or the curve has no working data, Category is left
    /// unchanged.
    /// </summary>
    public virtual void SelectCurveByName(short curveIndex, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        visuelemxychart.XyChartAxisVisuSettings axis = null;
        visuelemxychart.CurveVisuData curveVisu = null;
        visuelemxychart.CurveWorkingData curve = null;
        // axisIndex starts at -1 but is set to 0 by the loop. Only the value at the matching
        // iteration is used afterwards.
        short axisIndex = -1;
        bool found = false;
        curve = ( visuelemxychart.CurveWorkingData ) DataProvider.GetPntWorkingDataCurve( curveIndex, GlobalContext );
        if ( ! ( curve == globals.Visuelembase.Constants2.NullObject ) ) {
            found = false;
            for (axisIndex = 0; axisIndex <= AxisCount-1; axisIndex++) {
                // The curve's visual data is fetched again on every iteration, although curveIndex
                // does not change inside the loop.
                curveVisu = ( visuelemxychart.CurveVisuData ) DataProvider.GetPntCurve( curveIndex, GlobalContext );
                axis = ( visuelemxychart.XyChartAxisVisuSettings ) DataProvider.GetPntAxis( axisIndex, GlobalContext );
                if ( ! ( curveVisu == globals.Visuelembase.Constants2.NullObject ) & ! ( axis == globals.Visuelembase.Constants2.NullObject ) ) {
                    // Both names are wrapped as 80-character IEC strings, and CompareText
                    // returning 0 counts as a match.
                    if ( globals.Visuelemxychart.CompareText( new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 80, curveVisu.AxisName ), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 80, axis.AxisName ), GlobalContext ) == 0 ) {
                        found = true;
                        // The break keeps axisIndex at the matching axis. Without it, the loop
                        // would advance axisIndex past the match.
                        break;
                    }

                }

            }

            if ( found ) {
                // Example: if the curve's axis name matches axis 2, Category becomes 2.
                curve.Category = axisIndex;
            }

        }

    }


    /// <summary>
    /// Clears IsStaticState and always returns false.
    /// </summary>
    public override bool SetStaticState(ConvertedIECCode.IGlobalContext GlobalContext) {
        bool result = false;
        IsStaticState = false;
        return result;
    }


    /// <summary>
    /// values holds interleaved pairs (x at 2i, y at 2i+1), and count is the number of pairs, so
    /// the array needs at least 2*count entries. The direction of each axis is taken from the first
    /// two points, and a later step against that direction clears the flag. Equal neighbours are
    /// allowed. Example x values: 1,3,3,5 stays true, but 5,3,4 is descending until 3&lt;4, which
    /// sets it false.
    /// </summary>
    public virtual void CheckMonotonic(short[] values, short count, bool xOnly, ConvertedIECCode.BoolWrapper xMonotonic, ConvertedIECCode.BoolWrapper yMonotonic, ConvertedIECCode.IGlobalContext GlobalContext) {
        short step = 0;
        short index = 0;
        bool xDescending = false;
        bool yDescending = false;
        // Both results default to true, and with fewer than two points they stay true.
        xMonotonic.value = true;
        yMonotonic.value = true;
        if ( ! ( count < 2 ) ) {
            xDescending = false;
            // Only the first two x values choose the direction. If they are equal, the sequence is
            // checked as ascending.
            if ( values[0] > values[2] ) {
                xDescending = true;
            }

            index = 0;
            // The loop runs count-1 times, comparing pair i with pair i+1. The last x index read
            // is 2*count-2.
            for (step = 0; step <= count-2; step++) {
                if ( ( xDescending ) ) {
                    if ( values[index] < values[index + 2] ) {
                        xMonotonic.value = false;
                        break;
                    }

                }
                else {
                    if ( values[index] > values[index + 2] ) {
                        xMonotonic.value = false;
                        break;
                    }

                }

                // Steps over one x,y pair.
                index += 2;
            }

            // With xOnly, y is not checked and yMonotonic stays true.
            if ( ! xOnly ) {
                yDescending = false;
                // The y direction is set from values[1] and values[3], the y of the first two
                // points.
                if ( values[1] > values[3] ) {
                    yDescending = true;
                }

                index = 0;
                for (step = 0; step <= count-2; step++) {
                    if ( ( yDescending ) ) {
                        if ( values[index + 1] < values[index + 2 + 1] ) {
                            yMonotonic.value = false;
                            break;
                        }

                    }
                    else {
                        if ( values[index + 1] > values[index + 2 + 1] ) {
                            yMonotonic.value = false;
                            break;
                        }

                    }

                    index += 2;
                }

            }

        }

    }


    /// <summary>
    /// Fills each gradient field of target from source only where target still equals a freshly
    /// constructed XyChartGradientSettings' value, in the same way as MergeEntry.
    /// </summary>
    public virtual void MergeAxisSettings(visuelemxychart.XyChartGradientSettings target, visuelemxychart.XyChartGradientSettings source, ConvertedIECCode.IGlobalContext GlobalContext) {
        visuelemxychart.XyChartGradientSettings defaults = new visuelemxychart.XyChartGradientSettings( GlobalContext );
        if ( target.Color1 == defaults.Color1 ) {
            target.Color1 = source.Color1;
        }

        if ( target.TransparencyColor1 == defaults.TransparencyColor1 ) {
            // Only the low byte of the transparency is kept: a source value of 300 is stored as
            // 44.
            target.TransparencyColor1 = ( short ) ( source.TransparencyColor1 & 255 );
        }

        if ( target.Color2 == defaults.Color2 ) {
            target.Color2 = source.Color2;
        }

        if ( target.TransparencyColor2 == defaults.TransparencyColor2 ) {
            target.TransparencyColor2 = ( short ) ( source.TransparencyColor2 & 255 );
        }

        if ( target.Angle == defaults.Angle ) {
            target.Angle = source.Angle;
        }

        if ( target.CenterX == defaults.CenterX ) {
            target.CenterX = source.CenterX;
        }

        if ( target.CenterY == defaults.CenterY ) {
            target.CenterY = source.CenterY;
        }

        if ( target.GradientType == defaults.GradientType ) {
            target.GradientType = source.GradientType;
        }

        if ( target.UseTwoColors == defaults.UseTwoColors ) {
            target.UseTwoColors = source.UseTwoColors;
        }

        if ( target.Brightness == defaults.Brightness ) {
            target.Brightness = source.Brightness;
        }

        if ( target.ColorBrightness == defaults.ColorBrightness ) {
            // The mask keeps the low 32 bits of the source brightness color.
            target.ColorBrightness = source.ColorBrightness & 4294967295L;
        }

    }


    /// <summary>
    /// Pushes the axis limits to the plot, but only when the axis and its plot exist, both limits
    /// pass the IsValidReal check, and they differ. If the limits are equal nothing happens, so the plot
    /// keeps its last range instead of getting a zero span.
    /// </summary>
    public virtual void UpdateAxisRange(short axisIndex, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        double minValue = 0;
        double maxValue = 0;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement plot = null;
        visuelemxychart.XyChartAxisWorkingData axis = null;
        axis = ( visuelemxychart.XyChartAxisWorkingData ) DataProvider.GetPntWorkingDataAxis( axisIndex, GlobalContext );
        if ( ( axis == globals.Visuelembase.Constants2.NullObject ) ) {
            return;
        }
        // Without current plot settings there is nothing to receive the range.
        plot = axis.CurrentPlotSettings;
        if (plot == globals.Visuelembase.Constants2.NullObject) {
            return;
        }

        // The single | evaluates both checks. If either limit fails IsValidReal, nothing is
        // changed.
        if ( ! globals.Visuelemxychart.IsValidReal( ( float ) axis.MinLimit, GlobalContext ) | ! globals.Visuelemxychart.IsValidReal( ( float ) axis.MaxLimit, GlobalContext ) ) {
            return;
        }

        minValue = axis.MinLimit;
        maxValue = axis.MaxLimit;
        if ( minValue == maxValue ) {
            return;
        }

        ConvertedIECCode.DoubleWrapper minWrapper = new ConvertedIECCode.DoubleWrapper();
        minWrapper.value = minValue;
        ConvertedIECCode.DoubleWrapper maxWrapper = new ConvertedIECCode.DoubleWrapper();
        maxWrapper.value = maxValue;
        // NormalizeDecimalPair may change both limits through the wrappers, and the possibly
        // changed values are the ones sent to the plot.
        NormalizeDecimalPair( minWrapper, maxWrapper, GlobalContext );
        minValue = (double) ( minWrapper.value );
        maxValue = (double) ( maxWrapper.value );
        plot.SetMinMax( minValue, maxValue, GlobalContext );
    }


    /// <summary>
    /// Returns modes 0 to 5 unchanged and maps every other value to 0. For example, 7 and -1 both
    /// give 0.
    /// </summary>
    public virtual short NormalizeMode(short mode, ConvertedIECCode.IGlobalContext GlobalContext) {
        short result = 0;
        short normalized = 0;
        if ( ( mode == 0 ) ) {
            normalized = 0;
        }
        else if ( ( mode == 1 ) ) {
            normalized = 1;
        }
        else if ( ( mode == 2 ) ) {
            normalized = 2;
        }
        else if ( ( mode == 3 ) ) {
            normalized = 3;
        }
        else if ( ( mode == 4 ) ) {
            normalized = 4;
        }
        else if ( ( mode == 5 ) ) {
            normalized = 5;
        }
        else {
            normalized = 0;
        }

        result = normalized;
        return result;
    }


    /// <summary>
    /// Draws one marker per point in the style given by curve.VisuData.PointStyle. The markers
    /// reach lineWidth+2 pixels from the point, and styles other than 1 to 4 draw nothing. Example:
    /// with lineWidth 1, a style 1 marker at (100,50) uses the corners (97,50), (100,47), (103,50)
    /// and (100,53).
    /// </summary>
    public virtual void DrawPoints(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, visuelemxychart.CurveWorkingData curve, short[] points, int pointCount, long color, bool forceRedraw, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        int index = 0;
        int pointIndex = 0;
        short lineWidth = 0;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext );
        // The four corner points are allocated once and overwritten for every point, so no
        // per-point allocation happens.
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] corners = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] ) ( PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0( new int[] {4}, GlobalContext ) );
        corners[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext );
        corners[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext );
        corners[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext );
        corners[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext );
        lineWidth = curve.VisuData.LineWidth;
        index = 0;
        for (pointIndex = 0; pointIndex <= pointCount-1; pointIndex++) {
            // points holds interleaved x,y values, so pointCount points need 2*pointCount entries.
            point.X = points[index];
            point.Y = points[index + 1];
            if ( curve.VisuData.PointStyle == 1 ) {
                corners[0].X = ( short ) ( point.X - ( lineWidth + 2 ) );
                corners[0].Y = point.Y;
                corners[1].X = point.X;
                corners[1].Y = ( short ) ( point.Y - ( lineWidth + 2 ) );
                corners[2].X = ( short ) ( point.X + ( lineWidth + 2 ) );
                corners[2].Y = point.Y;
                corners[3].X = point.X;
                corners[3].Y = ( short ) ( point.Y + ( lineWidth + 2 ) );
                // Style 1 draws a polyline through the left, top, right and bottom corners around
                // the point.
                globals.Visufplot.DrawPolyline( paintContext, corners, 4, color, forceRedraw, GlobalContext );
            }
            else if ( curve.VisuData.PointStyle == 2 ) {
                corners[0].X = ( short ) ( point.X - ( lineWidth + 2 ) );
                corners[0].Y = ( short ) ( point.Y - ( lineWidth + 2 ) );
                corners[1].X = ( short ) ( point.X + ( lineWidth + 2 ) );
                corners[1].Y = ( short ) ( point.Y - ( lineWidth + 2 ) );
                corners[2].X = ( short ) ( point.X + ( lineWidth + 2 ) );
                corners[2].Y = ( short ) ( point.Y + ( lineWidth + 2 ) );
                corners[3].X = ( short ) ( point.X - ( lineWidth + 2 ) );
                corners[3].Y = ( short ) ( point.Y + ( lineWidth + 2 ) );
                // Style 2 draws the two diagonals of the square around the point, giving an X
                // shape.
                globals.Visufplot.DrawLine( paintContext, corners[0], corners[2], color, 1, 0, forceRedraw, GlobalContext );
                globals.Visufplot.DrawLine( paintContext, corners[1], corners[3], color, 1, 0, forceRedraw, GlobalContext );
            }
            else if ( curve.VisuData.PointStyle == 3 ) {
                // Styles 3 and 4 differ only in marker size: 2+lineWidth versus 4+lineWidth.
                globals.Visufplot.DrawSquareMarker( paintContext, point, ( short ) ( 2 + lineWidth ), color, lineWidth, 0, forceRedraw, GlobalContext );
            }
            else if ( curve.VisuData.PointStyle == 4 ) {
                globals.Visufplot.DrawSquareMarker( paintContext, point, ( short ) ( 4 + lineWidth ), color, lineWidth, 0, forceRedraw, GlobalContext );
            }

            // Moves to the next x,y pair.
            index += 2;
        }

    }


    /// <summary>
    /// Sums the raw X and Y sample values of the curve's range, each rotated right by sample % 16
    /// bits. It returns 0 for a missing, disabled or filled curve, when GetCurveRange reports
    /// failure or an empty range, or when SlotCount is non-zero and this is the selected curve. A
    /// genuine sum of 0 looks the same as these cases.
    /// </summary>
    public virtual long ComputeHash(short curveIndex, visuelemxychart.CurveWorkingData curve, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        long result = 0;
        long hash = 0;
        long rawValue = 0;
        int first = 0;
        int last = 0;
        int sample = 0;
        int shift = 0;
        hash = 0;
        result = 0;
        if ( ! ( curve == globals.Visuelembase.Constants2.NullObject ) ) {
            // The single | evaluates both operands. A filled curve returns 0 just as a disabled
            // one does.
            if ( ! curve.Enabled | curve.VisuData.Filled ) {
                return result;
            }

            IntWrapper firstWrapper = new IntWrapper();
            firstWrapper.value = first;
            IntWrapper lastWrapper = new IntWrapper();
            lastWrapper.value = last;
            // A true result from GetCurveRange is treated as failure, and 0 is returned.
            bool rangeFailed = GetCurveRange( curveIndex, firstWrapper, lastWrapper, GlobalContext );
            first = firstWrapper.value;
            last = lastWrapper.value;
            if ( rangeFailed ) {
                return result;
            }

            if ( first > last ) {
                return result;
            }

            // Only the selected curve is excluded, and only while SlotCount is non-zero.
            if (! ( SlotCount == 0 ) & curveIndex == SelectedCurveIndex) {
                return result;
            }

            hash = 0;
            for (sample = first; sample <= last; sample++) {
                // The rotation amount cycles through 0 to 15, so an equal value at different
                // positions adds differently. For example, sample 17 is rotated by 1 bit.
                shift = sample % 16;
                rawValue = curve.DataProvider.GetRawDataXUnchecked( sample, GlobalContext );
                // X and Y of the same sample use the same rotation amount.
                hash = hash + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror( rawValue, shift, 64 );
                rawValue = curve.DataProvider.GetRawDataYUnchecked( sample, GlobalContext );
                hash = hash + PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror( rawValue, shift, 64 );
            }

        }

        result = hash;
        return result;
    }


    /// <summary>
    /// Before painting, text sizes are measured only for axis and level labels whose size field
    /// (Width, or Index) is still -1. A measure result of 0 or -2 stops the current pass early, so the
    /// remaining labels are measured on a later paint.
    /// </summary>
    public override bool Paint(long flags, ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext globals = ( __GlobalContext )GlobalContext;
        bool result = false;
        short axisIndex = 0;
        short levelIndex = 0;
        short measureResult = 0;
        bool stop = false;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font = null;
        visuelemxychart.XyChartAxisWorkingData axis = null;
        // Label measuring and base painting run only while Toggle is not enabled. The error-frame
        // check at the end runs in either case.
        if ( ! Toggle.IsEnabled ) {
            if ( ! ( ChartState == globals.Visuelembase.Constants2.NullObject ) ) {
                if ( ! ChartState.IsActive ) {
                    // When cdd is 0, a set IsDirty or ShowGrid flag is cleared together with the
                    // other flag and the Label.
                    if ( Data.GlobalData.cdd == 0 & ( ChartState.IsDirty | ChartState.ShowGrid ) ) {
                        ChartState.IsDirty = false;
                        ChartState.ShowGrid = false;
                        ChartState.Label = null;
                    }

                    if ( ! ChartState.IsDirty & ! ChartState.ShowGrid ) {
                        // The axis loop runs to AxisCount inclusive, and a slot with no working
                        // data is skipped.
                        for (axisIndex = 0; axisIndex <= AxisCount; axisIndex++) {
                            axis = ( visuelemxychart.XyChartAxisWorkingData ) DataProvider.GetPntWorkingDataAxis( axisIndex, GlobalContext );
                            if ( ! ( axis == globals.Visuelembase.Constants2.NullObject ) ) {
                                // A Width of -1 marks main-point text that has not been measured
                                // yet. Text already measured is not measured again.
                                if ( ChartState.AxisSettings[axisIndex].MainPoint.Width == -1 ) {
                                    font = axis.VisuSettings.Region;
                                    // An empty face name falls back to the shared style
                                    // AxisStyles[AxisStyleIndex].
                                    if ( font.FaceName.Equals( "" ) ) {
                                        font = AxisStyles[AxisStyleIndex];
                                    }

                                    measureResult = MeasureText( ChartState.AxisSettings[axisIndex].MainPoint, font, GlobalContext );
                                    if ( ( measureResult == 0 || measureResult == -2 ) ) {
                                        // This break leaves the whole axis loop, not just the
                                        // current axis.
                                        break;
                                    }

                                    // Each successful measurement requests a redraw through
                                    // NeedsRedraw.
                                    ChartState.NeedsRedraw = true;
                                }

                                stop = false;
                                // The level count comes from ChartSizeLimits.MinWidth, and levels
                                // are numbered from 1, so indexes into Levels and Points are
                                // levelIndex - 1.
                                for (levelIndex = 1; levelIndex <= globals.Visuelemxychart.ChartSizeLimits.MinWidth; levelIndex++) {
                                    if ( axis.VisuSettings.Levels[levelIndex - 1].IsEnabled ) {
                                        if ( ChartState.AxisSettings[axisIndex].Points[levelIndex - 1].Width == -1 ) {
                                            font = axis.VisuSettings.Levels[levelIndex - 1].Region;
                                            if ( font.FaceName.Equals( "" ) ) {
                                                font = AxisStyles[AxisStyleIndex];
                                            }

                                            measureResult = MeasureText( ChartState.AxisSettings[axisIndex].Points[levelIndex - 1], font, GlobalContext );
                                            if ( ( measureResult == 0 || measureResult == -2 ) ) {
                                                // stop carries the early exit out to the axis loop,
                                                // which breaks at the check below.
                                                stop = true;
                                                break;
                                            }

                                            ChartState.NeedsRedraw = true;
                                        }

                                    }

                                }

                            }

                            if ( ( stop ) ) {
                                break;
                            }

                        }

                        // This second pass measures curve labels with the shared axis style. It
                        // runs even if the first pass stopped early.
                        for (axisIndex = 0; axisIndex <= AxisCount; axisIndex++) {
                            axis = ( visuelemxychart.XyChartAxisWorkingData ) DataProvider.GetPntWorkingDataAxis( axisIndex, GlobalContext );
                            if ( ! ( axis == globals.Visuelembase.Constants2.NullObject ) ) {
                                font = AxisStyles[AxisStyleIndex];
                                // The bound here is ChartSizeLimits.MaxSize, not the MinWidth used
                                // for levels above.
                                for (levelIndex = 1; levelIndex <= globals.Visuelemxychart.ChartSizeLimits.MaxSize; levelIndex++) {
                                    if ( ChartState.AxisSettings[axisIndex].Curves[levelIndex - 1].Index == -1 ) {
                                        measureResult = MeasureLabelText( ChartState.AxisSettings[axisIndex].Labels[levelIndex - 1], ChartState.AxisSettings[axisIndex].Curves[levelIndex - 1], font, GlobalContext );
                                        // As in the passes above, the level loop stops on a
                                        // result of 0 or -2.
                                        if ( ( measureResult == 0 || measureResult == -2 ) ) {
                                            break;
                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

            result = base.Paint( flags, GlobalContext );
        }

        // The frame is drawn only when ErrorCode is non-zero, bit 31 of ErrorCode is clear, and
        // bit value 2 is set in flags. Example: ErrorCode 5 with flags 3 draws it, while flags 1
        // does not.
        if ( ErrorCode != 0 && ( ErrorCode & (1L << 31) ) == 0 && ( flags & 2 ) == 2 ) {
            globals.Visuelembase.DrawErrorFrame( Data, WorkingRect, ErrorText, GlobalContext );
        }

        return result;
    }


    public virtual void HandleClientChange(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client, visuelemxychart.ChartState state, ConvertedIECCode.IGlobalContext GlobalContext) {
        // The client's axis and curve records: the chart data buffers, as SetClientData hands them on its later calls.
        state.AxisSettings = ( ( __GlobalContext )GlobalContext ).Visuelemxychart.ChartDataBuffers.Points;
        // The client argument is not read. Only state's AxisSettings and SeriesSettings are
        // assigned, from the Points and Markers of ChartDataBuffers.
        state.SeriesSettings = ( ( __GlobalContext )GlobalContext ).Visuelemxychart.ChartDataBuffers.Markers;
    }


	#endregion
}
}
