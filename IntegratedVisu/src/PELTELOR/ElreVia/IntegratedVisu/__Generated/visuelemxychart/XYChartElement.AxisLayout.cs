/*
 * Lays out one axis of XYChartElement. It reads the axis limits and settings through DataProvider
 * and, when allowed, derives a range from the data of enabled curves and rounds it to the plot
 * element's step. It then builds an axis rectangle and a scale rectangle and hands them, with
 * flags, font, colours and number format, to the axis's plot element. A Y axis claims space by
 * moving ChartState.LeftMargin or ChartState.TopMargin past itself and widening AxisHandleX,
 * AxisHandleY or LegendHandle. The X axis is placed from the handles the Y axes have already
 * filled, so their layout comes first. Results go back into the axis working data and the axis's
 * entry in ChartState.AxisSettings.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
  public partial class XYChartElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
    /// <summary>
    /// Lays out one value axis: optionally auto-scales its range from enabled curve data, places
    /// the scale and label rectangles, configures the plot element, and records the space used so
    /// later axes stack beside it. Returns early without touching state if the axis or its plot
    /// element is missing, a limit fails the IsValidReal check, or the min and max limits are equal.
    /// </summary>
    public virtual void LayoutChartAxis(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area, short axisIndex, bool skipHalfTextOffset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      // Casts the context once so global constants and helper functions can be reached through
      // globals.
      __GlobalContext globals = (__GlobalContext)GlobalContext;
      // The method works on its own deep copy of area, and labelRect later starts from a further
      // copy of it.
      area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)area.__getDeepCopy(GlobalContext);
      bool isXAxis = false;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle axisRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle labelRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle scaleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle savedRightArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle savedLeftArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots labelSlots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint swapPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      short savedLeft = (short)0;
      short savedRight = (short)0;
      double minValue = 0.0;
      double maxValue = 0.0;
      float dataMin = 0.0f;
      float dataMax = 0.0f;
      float sample = 0.0f;
      short textHeight = (short)0;
      double scaleValue = 0.0;
      short tickLength = (short)0;
      long plotFlags = 0L;
      short imageMode = (short)0;
      short labelHeight = (short)0;
      short labelWidth = (short)0;
      bool labelRotated = false;
      short curveIndex = (short)0;
      short numberWidth = (short)0;
      int sampleIndex = 0;
      int startIndex = 0;
      short extent = (short)0;
      bool firstSample = false;
      int firstIndex = 0;
      int lastIndex = 0;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement plotElement = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuValueElement valueElement = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElementState stateElement = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotViewport viewport = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotViewport(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuRotatableText labelElement = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings axis = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axisData = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData curve = null;
      short backgroundMode = (short)0;
      short borderOffset = (short)0;
      bool autoScale = false;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString numberFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(300);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString namespacePrefix = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(300);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString namespaceName = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dotText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyle chartStyle = null;
      PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable dataVariable = null;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.IXYChartValueSource valueSource = null;
      short position = (short)0;
      short unitHeight = (short)0;
      bool locked = false;

      // chartStyle supplies ShowLegend and ShowAxes, which decide below whether auto-scaling may
      // run on this pass.
      chartStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyle)this.DataProvider.GetPntData(GlobalContext);
      // Only the axis whose index equals ActiveAxisIndex is handled as the X axis; every other
      // index is laid out as a Y axis.
      if (axisIndex == this.ActiveAxisIndex) {
        isXAxis = true;
      }
      // Both axis handles and both margins are captured before any change, so an axis with
      // Position 0 can restore them at the end and take up no space; savedRight holds TopMargin
      // and savedLeft holds LeftMargin.
      savedRightArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)this.ChartState.AxisHandleY.__getDeepCopy(GlobalContext);
      savedLeftArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)this.ChartState.AxisHandleX.__getDeepCopy(GlobalContext);
      savedLeft = this.ChartState.LeftMargin;
      savedRight = this.ChartState.TopMargin;
      // Both the working data and the settings object must be present, otherwise the method ends
      // without doing anything.
      axisData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext);
      axis = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings)this.DataProvider.GetPntAxis(axisIndex, GlobalContext);
      if (!(axisData == globals.Visuelembase.Constants2.NullObject || axis == globals.Visuelembase.Constants2.NullObject)) {
        // If the axis has no current plot settings, the else branch at the end returns with
        // ChartState untouched.
        plotElement = axisData.CurrentPlotSettings;
        if (plotElement != globals.Visuelembase.Constants2.NullObject) {
          if (!globals.Visuelemxychart.IsValidReal(axisData.MinLimit, GlobalContext) || !globals.Visuelemxychart.IsValidReal(axisData.MaxLimit, GlobalContext)) {
            return;
          }
          // The auto-scale setting is copied so it can be switched off for this pass only; the
          // stored AutoScale value is still used below to set the locked state.
          autoScale = axisData.VisuSettings.AutoScale;
          if (chartStyle.ShowLegend || chartStyle.ShowAxes) {
            autoScale = false;
          }
          // The stored limits are the starting range, and with auto-scale off they are what
          // reaches the plot element after normalising.
          minValue = axisData.MinLimit;
          maxValue = axisData.MaxLimit;
          // An empty FaceName in the axis's own font means the shared style at AxisStyleIndex is
          // used instead; either way a deep copy is taken so later changes do not reach the
          // source.
          if (!this.ChartState.AxisSettings[axisIndex].MainPoint.Font.FaceName.Equals("")) {
            font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)this.ChartState.AxisSettings[axisIndex].MainPoint.Font.__getDeepCopy(GlobalContext);
          }
          else {
            font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)this.AxisStyles[this.AxisStyleIndex].__getDeepCopy(GlobalContext);
          }
          // textHeight comes from the plot element for the chosen font height and sets the
          // half-text offset of the Y scale and the fallback top of the X axis.
          textHeight = plotElement.GetState(font.Height, GlobalContext);
          // Equal limits leave no span to lay out, so the method ends here and nothing is stored.
          if (minValue == maxValue) {
            return;
          }
          // First pass over the curves: for each enabled curve, the data variable for this axis
          // direction supplies a position value that becomes the plot element's priority and, when
          // supported, sets the locked state from the stored AutoScale value. This pass does not
          // filter curves by Category.
          curveIndex = (short)0;
          // Loops curveIndex from 0 to CurveCount - 1; with CurveCount 0 the body never runs.
          for (; !(curveIndex > this.CurveCount - 1); curveIndex = (short)(curveIndex + 1)) {
            curve = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)this.DataProvider.GetPntWorkingDataCurve(curveIndex, GlobalContext);
            if (!(curve == globals.Visuelembase.Constants2.NullObject)) {
              if (curve.Enabled) {
                if (isXAxis) {
                  dataVariable = this.DataProvider.GetDataProviderCurve(curveIndex, GlobalContext).GetFirstDataXItf(GlobalContext);
                }
                else {
                  dataVariable = this.DataProvider.GetDataProviderCurve(curveIndex, GlobalContext).GetFirstDataYItf(GlobalContext);
                }
                // Both casts must succeed; a plot element without IVisuElementState or a variable
                // without IXYChartValueSource leaves this curve without effect.
                if ((stateElement = plotElement as PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElementState) != null) {
                  if ((valueSource = dataVariable as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.IXYChartValueSource) != null) {
                    position = valueSource.GetShortValue(GlobalContext);
                    stateElement.SetPriority(position, GlobalContext);
                    // Each enabled curve that reaches here overwrites the previous values, so the
                    // last one decides the final priority and locked state.
                    if (this.IsSupportedPosition(position, GlobalContext)) {
                      stateElement.SetLocked(axisData.VisuSettings.AutoScale, GlobalContext);
                    }
                  }
                }
              }
            }
          }
          // Second pass, run only while auto-scale is still on: finds the smallest and largest
          // valid sample over the index range of each chosen curve, using X data for the X axis
          // and Y data otherwise.
          if (autoScale) {
            dataMin = 0.0f;
            dataMax = 0.0f;
            firstSample = true;
            curveIndex = (short)0;
            for (; !(curveIndex > this.CurveCount - 1); curveIndex = (short)(curveIndex + 1)) {
              curve = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)this.DataProvider.GetPntWorkingDataCurve(curveIndex, GlobalContext);
              if (!(curve == globals.Visuelembase.Constants2.NullObject)) {
                if (curve.Enabled) {
                  if (isXAxis) {
                    dataVariable = this.DataProvider.GetDataProviderCurve(curveIndex, GlobalContext).GetFirstDataXItf(GlobalContext);
                  }
                  else {
                    dataVariable = this.DataProvider.GetDataProviderCurve(curveIndex, GlobalContext).GetFirstDataYItf(GlobalContext);
                  }
                  // The X axis takes every enabled curve, while a Y axis takes only the curves
                  // whose Category equals its own index.
                  if (isXAxis || curve.Category == axisIndex) {
                    // IntWrapper objects carry firstIndex and lastIndex in and out of
                    // GetCurveRange as by-reference arguments, and the updated values are copied
                    // back before use.
                    PELTELOR.ElreVia.ConvertedIECCode.IntWrapper firstRef = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
                    firstRef.value = firstIndex;
                    PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastRef = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
                    lastRef.value = lastIndex;
                    bool skipCurve = this.GetCurveRange(curveIndex, firstRef, lastRef, GlobalContext);
                    firstIndex = firstRef.value;
                    lastIndex = lastRef.value;
                    // A true result from GetCurveRange means this curve contributes no samples and
                    // the loop moves on to the next curve.
                    if (skipCurve) {
                      continue;
                    }
                    startIndex = firstIndex;
                    // The first sample overall seeds min and max so a later extreme is never
                    // compared against the 0.0 start values. The seed is consumed even if it fails
                    // the IsValidReal check, in which case min and max stay at 0.
                    if (firstSample) {
                      firstSample = false;
                      if (!isXAxis) {
                        sample = (float)curve.DataProvider.GetDataYUnchecked(firstIndex, GlobalContext);
                      }
                      else {
                        sample = (float)curve.DataProvider.GetDataXUnchecked(firstIndex, GlobalContext);
                      }
                      if (globals.Visuelemxychart.IsValidReal(sample, GlobalContext)) {
                        dataMin = sample;
                        dataMax = sample;
                      }
                      // The seed sample has already been read, so the scan of this first curve
                      // starts one index later; every later curve starts at its own firstIndex.
                      startIndex = startIndex + 1;
                    }
                    // Runs from startIndex to lastIndex inclusive, so no sample is read when
                    // startIndex exceeds lastIndex; samples that fail IsValidReal are ignored.
                    sampleIndex = startIndex;
                    for (; !(sampleIndex > lastIndex); sampleIndex = sampleIndex + 1) {
                      if (!isXAxis) {
                        sample = (float)curve.DataProvider.GetDataYUnchecked(sampleIndex, GlobalContext);
                      }
                      else {
                        sample = (float)curve.DataProvider.GetDataXUnchecked(sampleIndex, GlobalContext);
                      }
                      if (globals.Visuelemxychart.IsValidReal(sample, GlobalContext)) {
                        if (sample < dataMin) {
                          dataMin = sample;
                        }
                        if (sample > dataMax) {
                          dataMax = sample;
                        }
                      }
                    }
                  }
                }
              }
            }
            // When no valid sample widened the range, or all samples were equal, dataMin equals
            // dataMax and the stored limits are kept. Otherwise the data range replaces them in
            // the same direction as the stored limits: with limits 100 to 0 and data from 5 to 40,
            // minValue becomes 40 and maxValue 5, so a reversed axis stays reversed.
            if (!(dataMin == dataMax)) {
              if (minValue < maxValue) {
                minValue = dataMin;
                maxValue = dataMax;
              }
              else {
                minValue = dataMax;
                maxValue = dataMin;
              }
            }
            // A result that fails the IsValidLReal check stops the layout before any geometry is computed.
            if (!globals.Visuelemxychart.IsValidLReal(minValue, GlobalContext) || !globals.Visuelemxychart.IsValidLReal(maxValue, GlobalContext)) {
              return;
            }
          }
          // tickLength stays 0 when the Highlighted render flag is set and otherwise takes
          // DefaultHeight; it feeds the Y axis width, the X axis top and SetRange.
          if ((axisData.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Highlighted) == 0L) {
            tickLength = this.DefaultHeight;
          }
          labelHeight = (short)0;
          labelWidth = (short)0;
          // Label work is done only when Width, used as the label width, is positive.
          if (this.ChartState.AxisSettings[axisIndex].MainPoint.Width > 0) {
            // labelRect starts as a copy of area but is rebuilt from the final axis rectangle
            // before it is handed on.
            labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)area.__getDeepCopy(GlobalContext);
            // These label flags depend only on axis type and Position: a Y axis with Position 2
            // gets one value, any other Y axis a second and the X axis a third; the & 4294967295L
            // mask keeps each result within 32 bits.
            if (!isXAxis) {
              if (axisData.VisuSettings.Position == 2) {
                plotFlags = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(0) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(0)) & 4294967295L;
              }
              else {
                plotFlags = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(2) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(0)) & 4294967295L;
              }
            }
            else {
              plotFlags = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(1) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(4)) & 4294967295L;
            }
            axisData.GridLabel.Text = this.ChartState.AxisSettings[axisIndex].MainPoint.Glyphs;
            axisData.GridLabel.Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)font.__getDeepCopy(GlobalContext);
            axisData.GridLabel.Flags = plotFlags;
            // Glyphs is handed to GridLabel, and whatever value GridLabel holds after Release is written
            // back, so the call may update it.
            axisData.GridLabel.Release(GlobalContext);
            this.ChartState.AxisSettings[axisIndex].MainPoint.Glyphs = axisData.GridLabel.Text;
            // The descriptor is set up only when present; otherwise labelWidth and labelHeight
            // stay 0 and the label adds no height to the layout.
            labelElement = axisData.GridDescriptor;
            if (!(labelElement == globals.Visuelembase.Constants2.NullObject)) {
              labelRotated = false;
              // Rotation is honoured only on Y axes and only for 90 or 270; any other angle, and
              // every X axis label, is laid out unrotated.
              if (!isXAxis) {
                if (axisData.VisuSettings.LabelRotation == 90 || axisData.VisuSettings.LabelRotation == 270) {
                  labelRotated = true;
                  if (axisData.VisuSettings.LabelRotation == 90) {
                    if (axisData.VisuSettings.Position == 1) {
                      labelElement.SetOffset(2L, GlobalContext);
                      labelElement.SetTimestamp(0L, GlobalContext);
                    }
                  }
                  if (axisData.VisuSettings.LabelRotation == 270) {
                    if (axisData.VisuSettings.Position == 2) {
                      labelElement.SetOffset(0L, GlobalContext);
                      labelElement.SetTimestamp(2L, GlobalContext);
                    }
                  }
                }
              }
              // Colour slots 1 and 2 of the label take the axis's Timestamp and Offset values.
              labelElement.SetColor(1, axisData.Timestamp, GlobalContext);
              labelElement.SetColor(2, axisData.Offset, GlobalContext);
              labelElement.SetRotationLocked(true, GlobalContext);
              extent = (short)0;
              // The label's Width and Height are the starting size; a rotated label is converted
              // through ChartMath, the width by ForwardIndex then ForwardCode and the height by
              // ForwardCount then ForwardLimit.
              labelWidth = this.ChartState.AxisSettings[axisIndex].MainPoint.Width;
              labelHeight = this.ChartState.AxisSettings[axisIndex].MainPoint.Height;
              if (labelRotated) {
                labelWidth = Data.GlobalData.ChartMath.ForwardIndex(labelWidth, GlobalContext);
                labelHeight = Data.GlobalData.ChartMath.ForwardCount(labelHeight, GlobalContext);
                labelWidth = Data.GlobalData.ChartMath.ForwardCode(labelWidth, GlobalContext);
                labelHeight = Data.GlobalData.ChartMath.ForwardLimit(labelHeight, GlobalContext);
                // The spacing is a quarter of the height clamped to 2 through 4: height 10 gives
                // 2, and height 24 gives 6, which is clamped to 4.
                extent = (short)(labelHeight / 4);
                if (extent < 2) {
                  extent = (short)2;
                }
                if (extent > 4) {
                  extent = (short)4;
                }
              }
              else {
                // For an unrotated label the quarter height is clamped to 1 through 2: height 3
                // gives 0, which becomes 1, and height 12 gives 3, which becomes 2.
                extent = (short)(labelHeight / 4);
                if (extent < 1) {
                  extent = (short)1;
                }
                if (extent > 2) {
                  extent = (short)2;
                }
              }
              // The height is scaled by one plus the Row factor and then padded by the spacing.
              // With height 10, Row 1 and spacing 2, the result is 22.
              labelHeight = (short)(labelHeight + labelHeight * this.ChartState.AxisSettings[axisIndex].MainPoint.Row);
              labelHeight = (short)(labelHeight + extent);
            }
          }
          // Base flag set for the plot element; one bit is then added for the axis type and, for a
          // Y axis at Position 2, another, before the render flags clear single bits.
          plotFlags = (globals.Visufplot.PlotConstants.FlagBit2 | globals.Visufplot.PlotConstants.FlagBit1 | globals.Visufplot.PlotConstants.FlagBit3 | globals.Visufplot.PlotConstants.FlagBit5 | globals.Visufplot.PlotConstants.FlagBit6 | globals.Visufplot.PlotConstants.FlagBit8 | globals.Visufplot.PlotConstants.FlagBit7 | globals.Visufplot.PlotConstants.FlagBit17 | globals.Visufplot.PlotConstants.FlagBit4 | globals.Visufplot.PlotConstants.FlagBit12) & 4294967295L;
          if (!isXAxis) {
            plotFlags = (plotFlags | globals.Visufplot.PlotConstants.FlagBit13) & 4294967295L;
          }
          else {
            plotFlags = (plotFlags | globals.Visufplot.PlotConstants.FlagBit0) & 4294967295L;
          }
          // A Y axis at Position 2 is anchored with its right edge on TopMargin and grows
          // leftwards; any other Y axis is anchored with its left edge on LeftMargin and grows
          // rightwards. The width of 10 is provisional and replaced once the number width is
          // known.
          if (!isXAxis) {
            if (axisData.VisuSettings.Position == 2) {
              plotFlags = (plotFlags | globals.Visufplot.PlotConstants.FlagBit16) & 4294967295L;
              axisRect.BottomRight.X = this.ChartState.TopMargin;
              axisRect.TopLeft.X = (short)(axisRect.BottomRight.X - 10);
            }
            else {
              axisRect.TopLeft.X = this.ChartState.LeftMargin;
              axisRect.BottomRight.X = (short)(axisRect.TopLeft.X + 10);
            }
            // Vertically the axis spans area, less RowCount at the bottom.
            axisRect.BottomRight.Y = (short)(area.BottomRight.Y - this.RowCount);
            axisRect.TopLeft.Y = area.TopLeft.Y;
            scaleRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)axisRect.__getDeepCopy(GlobalContext);
            // With a unit shown, the axis style height is taken off the bottom of both the axis
            // and the scale rectangle.
            if (this.HasUnit) {
              unitHeight = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_INT(this.AxisStyles[this.AxisStyleIndex].Height);
              scaleRect.BottomRight.Y = (short)(scaleRect.BottomRight.Y - unitHeight);
              axisRect.BottomRight.Y = (short)(axisRect.BottomRight.Y - unitHeight);
            }
            // The scale starts below the top by ColumnCount, half the text height unless
            // skipHalfTextOffset is set, and the label height, or only 2 for a rotated label that
            // sits beside the scale. Example: top 0, ColumnCount 4, textHeight 12 and labelHeight
            // 22 give a scale top of 32.
            scaleRect.TopLeft.Y = (short)(scaleRect.TopLeft.Y + this.ColumnCount);
            if (!skipHalfTextOffset) {
              scaleRect.TopLeft.Y = (short)(scaleRect.TopLeft.Y + textHeight / 2);
            }
            if (!labelRotated) {
              scaleRect.TopLeft.Y = (short)(scaleRect.TopLeft.Y + labelHeight);
            }
            else {
              scaleRect.TopLeft.Y = (short)(scaleRect.TopLeft.Y + 2);
            }
          }
          else {
            // The X axis spans horizontally from the left edge of AxisHandleX to the right edge of
            // AxisHandleY, the regions filled by the Y axes.
            axisRect.TopLeft.X = this.ChartState.AxisHandleX.TopLeft.X;
            axisRect.BottomRight.X = this.ChartState.AxisHandleY.BottomRight.X;
            // Its top goes just below the first region found among AxisHandleX, AxisHandleY and
            // LegendHandle; a handle of zero width is passed over, and LegendHandle counts only
            // when neither of its Y values equals 9999.
            if (!(this.ChartState.AxisHandleX.TopLeft.X == this.ChartState.AxisHandleX.BottomRight.X)) {
              axisRect.TopLeft.Y = (short)(this.ChartState.AxisHandleX.BottomRight.Y + 1);
            }
            else {
              if (!(this.ChartState.AxisHandleY.TopLeft.X == this.ChartState.AxisHandleY.BottomRight.X)) {
                axisRect.TopLeft.Y = (short)(this.ChartState.AxisHandleY.BottomRight.Y + 1);
              }
              else {
                if (!(this.ChartState.LegendHandle.TopLeft.Y == 9999) && !(this.ChartState.LegendHandle.BottomRight.Y == 9999)) {
                  axisRect.TopLeft.Y = (short)(this.ChartState.LegendHandle.BottomRight.Y + 1);
                }
                else {
                  // Without any such region the top is built up from the bottom: bottom 400,
                  // textHeight 12, labelHeight 22 and tickLength 5 put it at 400 - 12 - 22 - 5 - 6
                  // = 355.
                  axisRect.TopLeft.Y = (short)(area.BottomRight.Y - textHeight - labelHeight - tickLength - 6);
                }
              }
            }
            axisRect.BottomRight.Y = area.BottomRight.Y;
            scaleRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)axisRect.__getDeepCopy(GlobalContext);
            // With AutoScaleEnabled the scale starts one unit higher; without it the scale is
            // pulled in by one at each side that borders a handle of non-zero width.
            if (this.AutoScaleEnabled) {
              scaleRect.TopLeft.Y = (short)(scaleRect.TopLeft.Y - 1);
            }
            // The scale runs horizontally from the right edge of AxisHandleX to the left edge of
            // AxisHandleY.
            scaleRect.TopLeft.X = this.ChartState.AxisHandleX.BottomRight.X;
            if (!(this.ChartState.AxisHandleX.TopLeft.X == this.ChartState.AxisHandleX.BottomRight.X)) {
              if (!this.AutoScaleEnabled) {
                scaleRect.TopLeft.X = (short)(scaleRect.TopLeft.X + 1);
              }
            }
            scaleRect.BottomRight.X = this.ChartState.AxisHandleY.TopLeft.X;
            if (!(this.ChartState.AxisHandleY.TopLeft.X == this.ChartState.AxisHandleY.BottomRight.X)) {
              if (!this.AutoScaleEnabled) {
                scaleRect.BottomRight.X = (short)(scaleRect.BottomRight.X - 1);
              }
            }
          }
          // Each render flag set in the axis settings clears one bit of the plot flags built
          // above, so in this block the settings can only remove bits.
          if ((axisData.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Bordered) != 0L) {
            plotFlags = plotFlags & ~globals.Visufplot.PlotConstants.FlagBit3 & 4294967295L;
          }
          if ((axisData.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Filled) != 0L) {
            plotFlags = plotFlags & ~globals.Visufplot.PlotConstants.FlagBit6 & 4294967295L;
          }
          if ((axisData.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Shadowed) != 0L) {
            plotFlags = plotFlags & ~globals.Visufplot.PlotConstants.FlagBit7 & 4294967295L;
          }
          if ((axisData.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Dashed) != 0L) {
            plotFlags = plotFlags & ~globals.Visufplot.PlotConstants.FlagBit8 & 4294967295L;
          }
          if ((axisData.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Rounded) != 0L) {
            plotFlags = plotFlags & ~globals.Visufplot.PlotConstants.FlagBit4 & 4294967295L;
          }
          if ((axisData.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Highlighted) != 0L) {
            plotFlags = plotFlags & ~globals.Visufplot.PlotConstants.FlagBit12 & 4294967295L;
          }
          // The plot element is reinitialised and given the axis rectangle as handler 0 and the
          // scale rectangle as handler 1; later steps read them back by the same indices.
          plotElement.Initialize(GlobalContext);
          plotElement.SetEventHandler(0, axisRect, GlobalContext);
          plotElement.SetEventHandler(1, scaleRect, GlobalContext);
          plotElement.SetTimestamp(plotFlags, GlobalContext);
          plotElement.SetCanvas(this.AxisStyles[this.AxisStyleIndex], GlobalContext);
          plotElement.SetEnabledState(false, GlobalContext);
          plotElement.SetNumericValue(this.ScaleFactor, GlobalContext);
          plotElement.SetRange(tickLength, this.LineThickness, GlobalContext);
          // Number rotation and the number format are applied only when the plot element also
          // implements IVisuValueElement.
          valueElement = plotElement as PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuValueElement;
          if (valueElement != null) {
            valueElement.TrySetValue((float)axisData.VisuSettings.NumberRotationAngle, GlobalContext);
            valueElement.TrySetFlag(axisData.VisuSettings.NumberRotationAlignToMark, GlobalContext);
            // The format text is NumberReplace converted to a narrow string.
            numberFormat.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WSTRING_TO_STRING(axisData.VisuSettings.NumberReplace));
            // A non-empty format is qualified with the visualisation's namespace when that
            // namespace is non-empty: the prefix buffer takes the namespace, then AppendChars is
            // called with DotText and then with the format, each with size 301. The combined text
            // replaces numberFormat only when both calls return true; otherwise the plain format
            // is kept.
            if (!numberFormat.Equals("")) {
              namespaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext));
              if (!(namespaceName == globals.Visuelembase.Constants2.NullObject)) {
                if (!namespaceName.Equals("")) {
                  namespacePrefix.__MOVE(namespaceName);
                  dotText.__MOVE(__GlobalContext.DotText);
                  if (globals.Stringutils.AppendChars(dotText.value, namespacePrefix.value, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(301), GlobalContext)) {
                    if (globals.Stringutils.AppendChars(numberFormat.value, namespacePrefix.value, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(301), GlobalContext)) {
                      numberFormat.__MOVE(namespacePrefix);
                    }
                  }
                }
              }
            }
            // An empty format also clears the points with a null array of length 0 before the
            // empty string is passed on.
            if (numberFormat.Equals("")) {
              valueElement.SetPoints(null, 0, GlobalContext);
            }
            valueElement.TrySetString(numberFormat, GlobalContext);
          }
          // The state value is 14 for a Y axis whose font height is below 20 and 20 otherwise; the
          // X axis always gets 20.
          if (!isXAxis) {
            if (font.Height < 20) {
              plotElement.SetState(14, GlobalContext);
            }
            else {
              plotElement.SetState(20, GlobalContext);
            }
          }
          else {
            plotElement.SetState(20, GlobalContext);
          }
          // BackgroundType 2 maps to 2 and 0 maps to 0; any other value, including 1, maps to 1.
          backgroundMode = (short)1;
          if (axisData.VisuSettings.BackgroundType == 2) {
            backgroundMode = (short)2;
          }
          else {
            if (axisData.VisuSettings.BackgroundType == 0) {
              backgroundMode = (short)0;
            }
          }
          // Colour slots 0 and 1 of the plot element both take the axis's Ordinal value.
          plotElement.SetStyle(backgroundMode, axisData.Offset, axisData.TextStyle, GlobalContext);
          plotElement.SetColor(0, axisData.Ordinal, GlobalContext);
          plotElement.SetColor(1, axisData.Ordinal, GlobalContext);
          // The paint context is begun on the axis rectangle read back from handler 0 and is bound
          // again after each SetMinMax that precedes a viewport read.
          paintContext = this.Plot.BeginDrawingFromHandler(plotElement.GetEventHandler(0, GlobalContext), GlobalContext);
          // locked reflects the state set in the first curve pass; a plot element without
          // IVisuElementState counts as unlocked.
          if ((stateElement = plotElement as PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElementState) != null) {
            locked = stateElement.IsLocked(GlobalContext);
          }
          // Rounds the auto-scaled range outwards to whole steps of viewport.ScaleX counted from
          // viewport.MaxY. Example: MaxY 100, ScaleX 20 and a range of 13 to 87: stepping down
          // from 100 stops at 0, the first value not above 13, and stepping up from 0 stops at
          // 100, the first value not below 87, so the range becomes 0 to 100.
          if (autoScale && !locked) {
            plotElement.SetMinMax(minValue, maxValue, GlobalContext);
            plotElement.BindContext(paintContext, GlobalContext);
            viewport = plotElement.GetElementHandle(GlobalContext);
            scaleValue = viewport.MaxY;
            for (; scaleValue > minValue; scaleValue = scaleValue - viewport.ScaleX) {
            }
            minValue = scaleValue;
            scaleValue = minValue;
            do {
              scaleValue = scaleValue + viewport.ScaleX;
            } while (!(scaleValue >= maxValue));
            maxValue = scaleValue;
            // The rounded limits are written back as float to the working data and to both
            // settings copies, so later reads of the limits see the rounded values.
            axisData.MinLimit = (float)minValue;
            axisData.MaxLimit = (float)maxValue;
            axis.RangeMin = axisData.MinLimit;
            axisData.VisuSettings.RangeMin = axisData.MinLimit;
            axis.RangeMax = axisData.MaxLimit;
            axisData.VisuSettings.RangeMax = axisData.MaxLimit;
          }
          // DoubleWrapper objects pass the limits by reference into NormalizeDecimalPair, and the
          // adjusted values are used from here on, whether or not auto-scaling ran.
          PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper minRef = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper();
          minRef.value = minValue;
          PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper maxRef = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper();
          maxRef.value = maxValue;
          this.NormalizeDecimalPair(minRef, maxRef, GlobalContext);
          minValue = minRef.value;
          maxValue = maxRef.value;
          // The viewport is read only after the final limits are set and the context bound,
          // because the width and trimming checks below depend on its values.
          plotElement.SetMinMax(minValue, maxValue, GlobalContext);
          plotElement.BindContext(paintContext, GlobalContext);
          viewport = plotElement.GetElementHandle(GlobalContext);
          // For a Y axis the number width is SelectedIndex unless that holds UnsetSentinel, in
          // which case SampleCount is used.
          if (!isXAxis) {
            if (!(viewport.SelectedIndex == globals.Visufplot.PlotConstants.UnsetSentinel)) {
              numberWidth = viewport.SelectedIndex;
            }
            else {
              numberWidth = viewport.SampleCount;
            }
            // An unrotated label sits above the numbers, so the wider of numbers plus ticks and
            // label width decides; a rotated label sits beside them and its height is added.
            // Example: numberWidth 30, tickLength 5 and labelWidth 20 give 35, or 57 with a
            // rotated labelHeight of 22.
            if (!labelRotated) {
              extent = System.Math.Max((short)(numberWidth + tickLength), labelWidth);
            }
            else {
              extent = (short)(labelHeight + numberWidth + tickLength);
            }
            // The final width is the extent plus 3, plus 1 more when AutoScaleEnabled is false,
            // measured from the anchored edge: left edge 100 and extent 35 give a right edge of
            // 139.
            borderOffset = (short)0;
            if (!this.AutoScaleEnabled) {
              borderOffset = (short)1;
            }
            if (axisData.VisuSettings.Position == 2) {
              axisRect.TopLeft.X = (short)(axisRect.BottomRight.X - extent - 3 - borderOffset);
            }
            else {
              axisRect.BottomRight.X = (short)(axisRect.TopLeft.X + extent + 3 + borderOffset);
            }
            // The widened axis rectangle is passed on before the check below reads the scale
            // rectangle back from handler 1.
            plotElement.SetHandler(axisRect, GlobalContext);
            // When LineWidth is set and the axis top plus the unrotated label height passes it,
            // the scale top moves down by the overshoot and the limits are sent again: top 10,
            // label 15 and LineWidth 20 move it down by 5.
            if (!(viewport.LineWidth == globals.Visufplot.PlotConstants.UnsetSentinel)) {
              extent = (short)0;
              if (!labelRotated) {
                extent = labelHeight;
              }
              if (axisRect.TopLeft.Y + extent > viewport.LineWidth) {
                scaleRect = plotElement.GetEventHandler(1, GlobalContext);
                extent = (short)(axisRect.TopLeft.Y + extent - viewport.LineWidth);
                scaleRect.TopLeft.Y = (short)(scaleRect.TopLeft.Y + extent);
                plotElement.SetEventHandler(1, scaleRect, GlobalContext);
                plotElement.SetMinMax(minValue, maxValue, GlobalContext);
              }
            }
          }
          else {
            // With the Enabled render flag, the X scale is shortened by SampleCount at each end
            // where the matching axis handle has zero width, and each change is sent to the plot
            // element together with the limits.
            if ((axisData.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Enabled) != 0L) {
              if (this.ChartState.AxisHandleY.TopLeft.X == this.ChartState.AxisHandleY.BottomRight.X) {
                scaleRect.BottomRight.X = (short)(scaleRect.BottomRight.X - viewport.SampleCount);
                plotElement.SetEventHandler(1, scaleRect, GlobalContext);
                plotElement.SetMinMax(minValue, maxValue, GlobalContext);
              }
              if (this.ChartState.AxisHandleX.TopLeft.X == this.ChartState.AxisHandleX.BottomRight.X) {
                scaleRect.TopLeft.X = (short)(scaleRect.TopLeft.X + viewport.SampleCount);
                plotElement.SetEventHandler(1, scaleRect, GlobalContext);
                plotElement.SetMinMax(minValue, maxValue, GlobalContext);
              }
            }
            // If the viewport reports Priority or ViewMode, the scale is trimmed where the axis
            // rectangle falls short of them: an axis right edge of 500 and Priority 510 pull the
            // scale's right edge in by 10, and a left edge beyond ViewMode moves the scale's left
            // edge in by the difference.
            if (!(viewport.Priority == globals.Visufplot.PlotConstants.UnsetSentinel) || !(viewport.ViewMode == globals.Visufplot.PlotConstants.UnsetSentinel)) {
              if (viewport.Priority != globals.Visufplot.PlotConstants.UnsetSentinel && axisRect.BottomRight.X < viewport.Priority) {
                scaleRect.BottomRight.X = (short)(scaleRect.BottomRight.X - (viewport.Priority - axisRect.BottomRight.X));
              }
              if (viewport.ViewMode != globals.Visufplot.PlotConstants.UnsetSentinel && axisRect.TopLeft.X > viewport.ViewMode) {
                scaleRect.TopLeft.X = (short)(scaleRect.TopLeft.X + (axisRect.TopLeft.X - viewport.ViewMode));
              }
              plotElement.SetEventHandler(1, scaleRect, GlobalContext);
              plotElement.SetMinMax(minValue, maxValue, GlobalContext);
            }
          }
          // The image mode is chosen only for a non-empty Tag: ImageStyle 1 maps to 0, 0 maps to
          // 1, and 2 or any other value maps to 2. With an empty Tag the mode stays 0, yet SetText
          // is still called.
          if (!axisData.Tag.Equals("")) {
            if (axisData.VisuSettings.ImageStyle == 1) {
              imageMode = (short)0;
            }
            else if (axisData.VisuSettings.ImageStyle == 0) {
              imageMode = (short)1;
            }
            else if (axisData.VisuSettings.ImageStyle == 2) {
              imageMode = (short)2;
            }
            else {
              imageMode = (short)2;
            }
          }
          plotElement.SetText(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(axisData.Tag), imageMode, axisData.VisuSettings.ImageTransparentColor, GlobalContext);
          // From here the axis counts as enabled, whether or not a label is placed.
          axisData.IsEnabled = true;
          // The label rectangle is rebuilt from the final geometry and handed to the descriptor as
          // corner slots.
          if (this.ChartState.AxisSettings[axisIndex].MainPoint.Width > 0) {
            if (!isXAxis) {
              // For a Y axis the label starts from the axis rectangle. A rotated label becomes a
              // strip labelHeight wide at the left edge for Position 1 or the right edge
              // otherwise, labelWidth plus 4 tall, then moved down by 4.
              labelRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)axisRect.__getDeepCopy(GlobalContext);
              if (labelRotated) {
                if (axisData.VisuSettings.Position == 1) {
                  labelRect.TopLeft.X = axisRect.TopLeft.X;
                  labelRect.BottomRight.X = (short)(labelRect.TopLeft.X + labelHeight);
                  labelRect.BottomRight.Y = (short)(labelRect.TopLeft.Y + labelWidth + 4);
                }
                else {
                  labelRect.TopLeft.X = (short)(axisRect.BottomRight.X - labelHeight);
                  labelRect.BottomRight.X = (short)(labelRect.TopLeft.X + labelHeight);
                  labelRect.BottomRight.Y = (short)(labelRect.TopLeft.Y + labelWidth + 4);
                }
                labelRect.BottomRight.Y = (short)(labelRect.BottomRight.Y + 4);
                labelRect.TopLeft.Y = (short)(labelRect.TopLeft.Y + 4);
                globals.Visuelembase.SetRectangleCorners(labelRect.TopLeft, labelRect.BottomRight, labelSlots, GlobalContext);
                // The corner slots are turned to match the text direction: for 270 BottomLeft,
                // BottomRight, TopRight and TopLeft each take the next corner in that order,
                // TopLeft getting the old BottomLeft; for 90 the cycle runs BottomLeft, TopLeft,
                // TopRight, BottomRight. swapPoint holds the first overwritten corner.
                if (axisData.VisuSettings.LabelRotation == 270) {
                  swapPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
                  labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
                  labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
                  labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerTopRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
                  labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)swapPoint.__getDeepCopy(GlobalContext);
                }
                else {
                  swapPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
                  labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
                  labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
                  labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerTopRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
                  labelSlots.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)swapPoint.__getDeepCopy(GlobalContext);
                }
              }
              else {
                // An unrotated label takes the top labelHeight of the axis rectangle, the same
                // band the scale was moved down by.
                labelRect.BottomRight.Y = (short)(labelRect.TopLeft.Y + labelHeight);
                globals.Visuelembase.SetRectangleCorners(labelRect.TopLeft, labelRect.BottomRight, labelSlots, GlobalContext);
              }
            }
            else {
              // The X axis label takes the bottom labelHeight of the axis rectangle and is
              // labelWidth plus 4 wide, at the right end of the scale for an ascending range and
              // at the left end for a descending one.
              labelRect.TopLeft.Y = (short)(axisRect.BottomRight.Y - labelHeight);
              labelRect.BottomRight.Y = axisRect.BottomRight.Y;
              if (minValue < maxValue) {
                labelRect.BottomRight.X = scaleRect.BottomRight.X;
                labelRect.TopLeft.X = (short)(scaleRect.BottomRight.X - (labelWidth + 4));
              }
              else {
                labelRect.TopLeft.X = scaleRect.TopLeft.X;
                labelRect.BottomRight.X = (short)(scaleRect.TopLeft.X + (labelWidth + 4));
              }
              globals.Visuelembase.SetRectangleCorners(labelRect.TopLeft, labelRect.BottomRight, labelSlots, GlobalContext);
            }
            if (!(axisData.GridDescriptor == globals.Visuelembase.Constants2.NullObject)) {
              axisData.GridDescriptor.SetBaseElement(labelSlots, GlobalContext);
              // Only 90 and 270 are passed on as angles; any other rotation gives the descriptor
              // an angle of 0.
              if (axisData.VisuSettings.LabelRotation == 90 || axisData.VisuSettings.LabelRotation == 270) {
                axisData.GridDescriptor.SetAngle(axisData.VisuSettings.LabelRotation, GlobalContext);
              }
              else {
                axisData.GridDescriptor.SetAngle(0, GlobalContext);
              }
            }
          }
          // Records the space taken so the next Y axis stacks beside this one: a Position 2 axis
          // moves TopMargin to one left of its left edge, any other moves LeftMargin to one right
          // of its right edge.
          if (!isXAxis) {
            if (axisData.VisuSettings.Position == 2) {
              this.ChartState.TopMargin = (short)(axisRect.TopLeft.X - 1);
            }
            else {
              this.ChartState.LeftMargin = (short)(axisRect.BottomRight.X + 1);
            }
            // The matching handle is widened to include the axis and takes its vertical extent:
            // AxisHandleY for Position 2 and AxisHandleX for Position 1, while any other position
            // sets only the Y values of LegendHandle.
            if (axisData.VisuSettings.Position == 2) {
              if (axisRect.TopLeft.X < this.ChartState.AxisHandleY.TopLeft.X) {
                this.ChartState.AxisHandleY.TopLeft.X = axisRect.TopLeft.X;
              }
              if (axisRect.BottomRight.X > this.ChartState.AxisHandleY.BottomRight.X) {
                this.ChartState.AxisHandleY.BottomRight.X = axisRect.BottomRight.X;
              }
              this.ChartState.AxisHandleY.TopLeft.Y = axisRect.TopLeft.Y;
              this.ChartState.AxisHandleY.BottomRight.Y = axisRect.BottomRight.Y;
            }
            else {
              if (axisData.VisuSettings.Position == 1) {
                if (axisRect.TopLeft.X < this.ChartState.AxisHandleX.TopLeft.X) {
                  this.ChartState.AxisHandleX.TopLeft.X = axisRect.TopLeft.X;
                }
                if (axisRect.BottomRight.X > this.ChartState.AxisHandleX.BottomRight.X) {
                  this.ChartState.AxisHandleX.BottomRight.X = axisRect.BottomRight.X;
                }
                this.ChartState.AxisHandleX.TopLeft.Y = axisRect.TopLeft.Y;
                this.ChartState.AxisHandleX.BottomRight.Y = axisRect.BottomRight.Y;
              }
              else {
                this.ChartState.LegendHandle.TopLeft.Y = axisRect.TopLeft.Y;
                this.ChartState.LegendHandle.BottomRight.Y = axisRect.BottomRight.Y;
              }
            }
          }
          else {
            // For the X axis the scale rectangle is stored as TitleHandle instead.
            this.ChartState.TitleHandle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)scaleRect.__getDeepCopy(GlobalContext);
          }
          // A Position 0 axis puts back the margins and handles saved on entry and hides its plot
          // settings, so it takes up no space; its per-axis entries are still filled below.
          if (axisData.VisuSettings.Position == 0) {
            this.ChartState.AxisHandleY = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)savedRightArea.__getDeepCopy(GlobalContext);
            this.ChartState.AxisHandleX = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)savedLeftArea.__getDeepCopy(GlobalContext);
            this.ChartState.LeftMargin = savedLeft;
            this.ChartState.TopMargin = savedRight;
            if (!(axisData.CurrentPlotSettings == globals.Visuelembase.Constants2.NullObject)) {
              axisData.CurrentPlotSettings.SetVisible(false, GlobalContext);
            }
          }
          // The final rectangles and viewport are stored per axis, and the Visible and IsAutoScale flags are
          // set to show they are valid.
          if (!(axisData.CurrentPlotSettings == globals.Visuelembase.Constants2.NullObject)) {
            this.ChartState.AxisSettings[axisIndex].AxisVisuHandler = axisData.CurrentPlotSettings.GetEventHandler(0, GlobalContext);
            this.ChartState.AxisSettings[axisIndex].LabelVisuHandler = axisData.CurrentPlotSettings.GetEventHandler(1, GlobalContext);
            this.ChartState.AxisSettings[axisIndex].Plot = plotElement.GetElementHandle(GlobalContext);
            this.ChartState.AxisSettings[axisIndex].Visible = true;
          }
          if (!(axisData.GridDescriptor == globals.Visuelembase.Constants2.NullObject)) {
            this.ChartState.AxisSettings[axisIndex].ElementBase = axisData.GridDescriptor.GetBaseElement(GlobalContext);
            this.ChartState.AxisSettings[axisIndex].IsAutoScale = true;
          }
          // IsActive is set only on this full path; every early return leaves it as it was.
          axisData.IsActive = true;
        }
        else {
          return;
        }
      }
    }

  }
}
