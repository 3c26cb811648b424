/*
 * Works out, once per cycle, what the XY chart element has to bring up to date, and copies the
 * current provider data into its working state. While ChartState is not ready, the element may run
 * its Initialize phase. In that phase it takes the provider, axis and string-measure references
 * from CallData, then checks each curve's working data and logs the invalid curves. Every call
 * then asks for the Update phase, tracks moves of WorkingRect in ChartState and rebuilds the plot
 * area. It also copies axis ranges, fonts, level lines and curve index limits from the provider
 * into the working data. The layout steps at the end run only while ChartState is not ready, and
 * the method then marks it ready.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
    
    
    public partial class XYChartElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        
        #region [[Methoden (5006)]]
        public override bool RequiresRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // result is never changed below, so the method returns false; its work is done through
            // what it changes in ChartState, the provider data and the element's layout fields.
            bool result = false;
            short index = ((short)(0));
            short level = ((short)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings axis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axisData = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData curve = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData curveData = null;
            // plotArea is only filled further down, from the WorkingRect corners, before a copy of
            // it goes to Plot.Element.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint plotArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            short deltaX = ((short)(0));
            short deltaY = ((short)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartFont font = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine levelLine = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable variable = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable2 variable2 = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString curveNumber = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            bool curveValid = false;
            bool initialize = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyle chartStyle = null;
            // Both this initialization block and the layout steps near the end depend on
            // ChartState.IsReady, which this method sets to true as its last step.
            if ((ChartState.IsReady == false)) {
                initialize = false;
                // The first call always initializes; later not-ready calls do so only when
                // NeedsRedraw reports a change.
                if ((IsInitialized2 == false)) {
                    initialize = true;
                }
                else {
                    initialize = NeedsRedraw(GlobalContext);
                }
                if (initialize) {
                    // Set whether or not the Initialize phase below returns true, so later
                    // not-ready calls go through NeedsRedraw instead of initializing
                    // unconditionally.
                    IsInitialized2 = true;
                    if (HandleElementCall(context.Visuelemxychart.ChartLifecyclePhases.Initialize, GlobalContext)) {
                        DataProvider = CallData.DataProvider;
                        // The as casts leave DataProvider2 null when the provider does not
                        // implement IXYChartDataProvider2, and Axes null when that object is not
                        // an IXYChartProvider.
                        DataProvider2 = (DataProvider as PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider2);
                        Axes = (DataProvider2 as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.IXYChartProvider);
                        StringMeasure = CallData.StringMeasurer;
                        // SyncLocalVariables runs after the provider fields are set and before
                        // Initialize2.
                        SyncLocalVariables(GlobalContext);
                        Initialize2(GlobalContext);
                    }
                    index = ((short)(0));
                    // Visits curve indices 0 through CurveCount - 1; with a CurveCount of 0 the
                    // bound is -1 and the body never runs.
                    for (; (index <= ((short)((CurveCount - ((short)(1))))));) {
                        curveData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(DataProvider.GetPntWorkingDataCurve(index, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                        curveValid = (curveData != context.Visuelembase.Constants2.NullObject);
                        // A curve whose working data is missing is counted as invalid and reported
                        // below. Only present data is checked for category -1 or a missing provider.
                        if ((curveData != context.Visuelembase.Constants2.NullObject)) {
                            if ((curveData.Category == ((short)(-1)))) {
                                curveValid = false;
                            }
                            if ((curveData.DataProvider == context.Visuelembase.Constants2.NullObject)) {
                                curveValid = false;
                            }
                        }
                        if ((curveValid == false)) {
                            // Curve numbers in the diagnostic are one-based, so the curve at index
                            // 2 is reported as 3.
                            curveNumber.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(((short)((index + ((short)(1)))))));
                            // The message is logged with the chart diagnostic prefix and FlagC,
                            // and the loop goes on with the next curve.
                            context.Visuelembase.Gd(context.Visuelemxychart.ChartDiagnosticInfo.Prefix, Accessor.GetMessageText(context.Visuelemxychart.MessageIds.MessageId07, false, GlobalContext), curveNumber, 
                                      context.Cmplog.EventFlags.FlagC, GlobalContext);
                        }
                        else {
                            // Only curves that pass every check are enabled here; invalid curves
                            // keep whatever Enabled value they already had.
                            curveData.Enabled = true;
                        }
                        index = ((short)((index + ((short)(1)))));
                    }
                }
            }
            // Asked for on every call, not only while not ready; when it returns true the provider
            // references are taken again, with the same null results from the casts, and the curve
            // filters are checked.
            if (HandleElementCall(context.Visuelemxychart.ChartLifecyclePhases.Update, GlobalContext)) {
                DataProvider = CallData.DataProvider;
                DataProvider2 = (DataProvider as PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider2);
                Axes = (DataProvider2 as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.IXYChartProvider);
                CheckCurveFilters(GlobalContext);
            }
            // Read only when a provider is present; otherwise chartStyle stays null.
            chartStyle = (DataProvider != context.Visuelembase.Constants2.NullObject) ? ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyle)(DataProvider.GetPntData(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))))) : null;
            if ((ChartState != context.Visuelembase.Constants2.NullObject)) {
                // Bounds follow the element only when they differ from WorkingRect. IsRectPointsEmpty decides
                // whether the stored bounds are just overwritten, for example when there are none
                // yet; otherwise the move is treated as a shift.
                if (!context.Visufplot.AreRectPointsEqual(ChartState.CurrentBounds, WorkingRect, GlobalContext)) {
                    if (context.Visufplot.IsRectPointsEmpty(ChartState.CurrentBounds, GlobalContext)) {
                        ChartState.CurrentBounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(WorkingRect.__getDeepCopy(GlobalContext)));
                    }
                    else {
                        // AxisConfig here still holds the style copied on an earlier call, because
                        // it is only refreshed further down. With the cursor enabled, the shift of
                        // the top-left corner is added to both the offset and the delta totals;
                        // for example, a move from X 20 to X 35 adds 15 to OffsetX and to DeltaX.
                        if ((AxisConfig.CursorEnabled != ((short)(0)))) {
                            deltaX = ((short)((WorkingRect.Items[0].X - ChartState.CurrentBounds.Items[0].X)));
                            deltaY = ((short)((WorkingRect.Items[0].Y - ChartState.CurrentBounds.Items[0].Y)));
                            ChartState.OffsetX = ((short)((ChartState.OffsetX + deltaX)));
                            ChartState.OffsetY = ((short)((ChartState.OffsetY + deltaY)));
                            ChartState.DeltaX = ((short)((ChartState.DeltaX + deltaX)));
                            ChartState.DeltaY = ((short)((ChartState.DeltaY + deltaY)));
                        }
                        // PreviousBounds has to be copied before CurrentBounds is overwritten, or
                        // the old rectangle would be lost.
                        ChartState.PreviousBounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(ChartState.CurrentBounds.__getDeepCopy(GlobalContext)));
                        ChartState.CurrentBounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(WorkingRect.__getDeepCopy(GlobalContext)));
                        ChartState.NeedsRedraw = true;
                        ChartState.HasPendingChange = true;
                    }
                }
            }
            // Layout is rebuilt from DefaultLayout and the render mode is set back to 0 on every
            // call, so neither carries anything over from the last cycle.
            Layout = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ColorValue)(DefaultLayout.__getDeepCopy(GlobalContext)));
            RenderState.Mode = ((short)(0));
            plotArea.X = WorkingRect.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X;
            plotArea.Y = WorkingRect.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y;
            // Width and height count pixels inclusively: corners at X 10 and X 109 give Extra1 =
            // 100, and the Y span between the top-left and bottom-left corners gives Extra2 the
            // same way.
            plotArea.Extra1 = ((short)(((WorkingRect.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X - WorkingRect.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X) 
                        + ((short)(1)))));
            plotArea.Extra2 = ((short)(((WorkingRect.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].Y - WorkingRect.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y) 
                        + ((short)(1)))));
            Plot.Element = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(plotArea.__getDeepCopy(GlobalContext)));
            Priority = Layout.Alpha;
            if ((DataBinding != context.Visuelembase.Constants2.NullObject)) {
                // Toggle is handed to DataBinding, committed, and then read back from Target, so
                // Toggle ends up with whatever Commit leaves there.
                DataBinding.Target = Toggle;
                DataBinding.Commit(GlobalContext);
                Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(DataBinding.Target.__getDeepCopy(GlobalContext)));
            }
            // When the provider is missing or returns no style, AxisConfig keeps its previous
            // value.
            if ((chartStyle != context.Visuelembase.Constants2.NullObject)) {
                AxisConfig = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyle)(chartStyle.__getDeepCopy(GlobalContext)));
            }
            if ((DataProvider != context.Visuelembase.Constants2.NullObject)) {
                index = ((short)(0));
                // The bound is inclusive, so axis indices 0 through AxisCount are visited,
                // AxisCount + 1 passes in all.
                for (; (index <= AxisCount);) {
                    axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings)(DataProvider.GetPntAxis(index, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    axisData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(DataProvider.GetPntWorkingDataAxis(index, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    // An axis is only updated when both its settings and its working data exist;
                    // the & operator evaluates both tests.
                    if ((axis != context.Visuelembase.Constants2.NullObject) 
                                & (axisData != context.Visuelembase.Constants2.NullObject)) {
                        axis.AxisName = axisData.Caption;
                        // Slot 0 of the axis's own data provider gives RangeMin and slot 1 gives
                        // RangeMax, both read as REAL. A missing variable leaves that limit as it
                        // was.
                        if ((axisData.DataProvider != context.Visuelembase.Constants2.NullObject)) {
                            variable2 = axisData.DataProvider.GetVariableItf(((short)(0)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                            if ((variable2 != context.Visuelembase.Constants2.NullObject)) {
                                axis.RangeMin = ((float)(((PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable)(variable2)).GetValueREAL(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                            }
                            variable2 = axisData.DataProvider.GetVariableItf(((short)(1)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                            if ((variable2 != context.Visuelembase.Constants2.NullObject)) {
                                axis.RangeMax = ((float)(((PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable)(variable2)).GetValueREAL(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                            }
                        }
                        // The finished axis settings are copied into the working data here; the
                        // fonts and level lines below are written into that copy, not into axis.
                        axisData.VisuSettings = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings)(axis.__getDeepCopy(GlobalContext)));
                        // Fonts and level lines are only refreshed while Commands.IsRunning is
                        // false.
                        if (context.Visuelembase.Commands.IsRunning == false) {
                            font = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartFont)(DataProvider.GetAxisFontLabel(index, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                            // A missing axis font leaves the Region values that came with the
                            // copied settings.
                            if ((font != context.Visuelembase.Constants2.NullObject)) {
                                axisData.VisuSettings.Region.FaceName.__MOVE(font.Name);
                                axisData.VisuSettings.Region.Height = font.Height;
                                // The mask keeps only the low 32 bits as a non-negative value; a
                                // sign-extended -1 becomes 4294967295. The same masking is used
                                // for the colour and for the level-line fonts below.
                                axisData.VisuSettings.Region.Style = 
                                    ((long)((font.Flags & 4294967295)));
                                axisData.VisuSettings.Region.Color = 
                                    ((long)((font.Color & 4294967295)));
                            }
                            level = ((short)(1));
                            // level is one-based, from 1 through ChartSizeLimits.MinWidth. The provider and the
                            // Levels array are indexed with level - 1.
                            for (; (level <= context.Visuelemxychart.ChartSizeLimits.MinWidth);) {
                                levelLine = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine)(DataProvider.GetLineLevelStruct(index, ((short)((level - ((short)(1))))), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                                // A level line the provider does not return leaves its entry in
                                // Levels as it was, font included.
                                if ((levelLine != context.Visuelembase.Constants2.NullObject)) {
                                    axisData.VisuSettings.Levels[((int)((level - 1)))].IsEnabled = levelLine.IsEnabled;
                                    axisData.VisuSettings.Levels[((int)((level - 1)))].Value = 
                                        ((float)(levelLine.Value));
                                    axisData.VisuSettings.Levels[((int)((level - 1)))].LineStyle = levelLine.LineStyle;
                                    axisData.VisuSettings.Levels[((int)((level - 1)))].LineWidth = levelLine.LineWidth;
                                    axisData.VisuSettings.Levels[((int)((level - 1)))].Color = levelLine.Color;
                                    axisData.VisuSettings.Levels[((int)((level - 1)))].Position = levelLine.Position;
                                    axisData.VisuSettings.Levels[((int)((level - 1)))].TlLabel = levelLine.TlLabel;
                                    axisData.VisuSettings.Levels[((int)((level - 1)))].LabelRotation = levelLine.LabelRotation;
                                    font = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartFont)(DataProvider.GetLineLevelFont(index, ((short)((level - ((short)(1))))), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                                    if ((font != context.Visuelembase.Constants2.NullObject)) {
                                        axisData.VisuSettings.Levels[((int)((level - 1)))].Region.FaceName.__MOVE(font.Name);
                                        axisData.VisuSettings.Levels[((int)((level - 1)))].Region.Height = font.Height;
                                        axisData.VisuSettings.Levels[((int)((level - 1)))].Region.Style = ((long)((font.Flags & 4294967295)));
                                        axisData.VisuSettings.Levels[((int)((level - 1)))].Region.Color = ((long)((font.Color & 4294967295)));
                                    }
                                }
                                level = ((short)((level + ((short)(1)))));
                            }
                        }
                    }
                    index = ((short)((index + ((short)(1)))));
                }
                index = ((short)(0));
                for (; (index <= ((short)((CurveCount - ((short)(1))))));) {
                    // Uses the same 0 through CurveCount - 1 range as the validation loop above.
                    curve = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData)(DataProvider.GetPntCurve(index, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    curveData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(DataProvider.GetPntWorkingDataCurve(index, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    // A curve is only updated when both its visual data and its working data
                    // exist; both tests are evaluated.
                    if ((curve != context.Visuelembase.Constants2.NullObject) 
                                & (curveData != context.Visuelembase.Constants2.NullObject)) {
                        curve.CurveName = curveData.Name;
                        curve.AxisName = curveData.Description;
                        // Slots 1 and 2 are read as DINT only if the variable also implements
                        // IXYChartGenericVariable2; otherwise the earlier curve values are kept.
                        // Without a curve data provider no variable is read.
                        variable = (curveData.DataProvider != context.Visuelembase.Constants2.NullObject) ? curveData.DataProvider.GetVariableItf(((short)(1)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) : null;
                        if ((variable != context.Visuelembase.Constants2.NullObject)) {
                            if ((variable2 = (variable as PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable2)) != null) {
                                curve.IndexMin = ((int)(variable2.GetValueDINT(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                            }
                        }
                        variable = (curveData.DataProvider != context.Visuelembase.Constants2.NullObject) ? curveData.DataProvider.GetVariableItf(((short)(2)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) : null;
                        if ((variable != context.Visuelembase.Constants2.NullObject)) {
                            if ((variable2 = (variable as PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable2)) != null) {
                                curve.IndexMax = ((int)(variable2.GetValueDINT(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                            }
                        }
                        // The curve's fields, including the index limits just read, are then
                        // copied into the working data.
                        curveData.VisuData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData)(curve.__getDeepCopy(GlobalContext)));
                    }
                    index = ((short)((index + ((short)(1)))));
                }
            }
            // Passes true while not ready, which is the same case in which the initialization
            // block above could run.
            RefreshChartData((ChartState.IsReady == false), GlobalContext);
            // Runs the plot rectangle, layout, axis selection, data labels and curve points in
            // this order. These steps are skipped on calls made while the chart is ready.
            if ((ChartState.IsReady == false)) {
                RecalculatePlotRect(GlobalContext);
                ComputeLayout(Connection, false, GlobalContext);
                UpdateAxisSelection(GlobalContext);
                LayoutDataLabels(GlobalContext);
                UpdateCurvePoints(true, false, GlobalContext);
            }
            // SyncAxes runs on every call, ready or not.
            SyncAxes(GlobalContext);
            // Once IsReady is true, later calls skip both the initialization block and the layout
            // steps for as long as it stays true.
            ChartState.IsReady = true;
            return result;
        }
        #endregion
    }
}
