/*
 * A plot diagram that keeps a main X axis, a main Y axis, a list of plots and a collection of
 * additional Y axes, and renders them onto a draw context. Initialize stores the config, both main
 * axes and the display driver, and AddPlot passes that driver on to each plot. So Initialize must
 * run before AddPlot, and an axis must be set before any method that reads the main axes.
 * GetMinCorner and GetSize turn the main axes' positions and lengths into the rectangle that
 * DrawBackground and DrawPlots use. For the additional axes, MeasureAdditionalYAxesLabels fills an
 * offsets array that SetPositions then uses to place each axis and report it to the observer.
 * AssignPlotsToAdditionalYAxes and DrawPlots both match plots to axes by reference.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    
    /// <summary>
    /// All state lives in public fields, and the interface methods below read and replace them
    /// directly.
    /// </summary>
    public class PlotDiagram : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram3, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram {
        
        /// <summary>
        /// Holds a copy made by __getDeepCopy, never the caller's object, in SetConfig and
        /// Initialize. DrawBackground reads UseBackgroundColor, BackgroundColor and
        /// SelectedBackgroundColor from it.
        /// </summary>
        public PlotDiagramConfig Config;
        /// <summary>
        /// Null after __init. It must be set by Initialize or SetAxisX before GetMinCorner,
        /// GetSize, DrawPlots, DrawBackground or SetDrawBackground run, because they call it
        /// without a null test.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis XAxis;
        /// <summary>
        /// Set only by Initialize. DrawPlots uses it for every plot that does not resolve to one of
        /// the additional Y axes.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis YAxis;
        /// <summary>
        /// Plots are drawn in list order. This is also the order in which DrawPlots looks for the
        /// first error text.
        /// </summary>
        public PlotList Plots;
        /// <summary>
        /// Selected picks SelectedBackgroundColor over BackgroundColor in DrawBackground.
        /// </summary>
        public bool Selected;
        /// <summary>
        /// AddPlot hands this driver to each plot as it is added. A plot added while it is still
        /// null, as after __init, receives null.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver DisplayDriver;
        /// <summary>
        /// After __init, ActiveBrush refers to this same object, so every SetColor call on
        /// ActiveBrush changes this brush too.
        /// </summary>
        public PlotBrush DefaultBrush;
        /// <summary>
        /// Its colour is overwritten before each fill and each error text, so no colour is meant to
        /// survive between draw calls.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush ActiveBrush;
        /// <summary>
        /// Read by index through GetAxisAt, which reports success through a result code. Only
        /// results equal to ErrorCode0 are used.
        /// </summary>
        public PlotAxisCollection AdditionalYAxes;
        /// <summary>
        /// Optional. Each use is guarded by a comparison with NullObject, so leaving it unset only
        /// skips the notifications.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxisObserver AdditionalYAxisObserver;
        
        /// <summary>
        /// Runs Reset, which runs __init, so a new instance starts with the same defaults as a
        /// reset one.
        /// </summary>
        public PlotDiagram(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Builds a fresh config, plot list, brush and axis collection. It clears the axes, driver
        /// and observer and points ActiveBrush back at the new DefaultBrush.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.Config = new PlotDiagramConfig(GlobalContext);
            this.XAxis = null;
            this.YAxis = null;
            this.Plots = new PlotList(GlobalContext);
            this.Selected = false;
            this.DisplayDriver = null;
            this.DefaultBrush = new PlotBrush(GlobalContext);
            this.ActiveBrush = this.DefaultBrush;
            this.AdditionalYAxes = new PlotAxisCollection(GlobalContext);
            this.AdditionalYAxisObserver = null;
        }
        
        /// <summary>
        /// Builds a default instance and then overwrites its fields from this one through __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            PlotDiagram copiedObject = new PlotDiagram(GlobalContext);
            copiedObject.__MOVE(this, GlobalContext);
            return copiedObject;
        }
        
        /// <summary>
        /// Config, Plots, DefaultBrush and AdditionalYAxes are taken through __getDeepCopy. The
        /// axes, driver, ActiveBrush and observer are assigned as the same references. As a result,
        /// ActiveBrush still refers to the source's brush and not to the DefaultBrush copied here.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotDiagram opInstance = ((PlotDiagram)(obj));
            this.Config = ((PlotDiagramConfig)(opInstance.Config.__getDeepCopy(GlobalContext)));
            this.XAxis = opInstance.XAxis;
            this.YAxis = opInstance.YAxis;
            this.Plots = ((PlotList)(opInstance.Plots.__getDeepCopy(GlobalContext)));
            this.Selected = opInstance.Selected;
            this.DisplayDriver = opInstance.DisplayDriver;
            this.DefaultBrush = ((PlotBrush)(opInstance.DefaultBrush.__getDeepCopy(GlobalContext)));
            this.ActiveBrush = opInstance.ActiveBrush;
            this.AdditionalYAxes = ((PlotAxisCollection)(opInstance.AdditionalYAxes.__getDeepCopy(GlobalContext)));
            this.AdditionalYAxisObserver = opInstance.AdditionalYAxisObserver;
        }
        
        /// <summary>
        /// Reinitializes every field through __init whatever hard and keep hold, and always returns
        /// false.
        /// </summary>
        public virtual bool Reset(bool hard, bool keep, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool reset;
            reset = false;
            return reset;
        }
        
        /// <summary>
        /// Casts to PlotDiagramConfig, so an argument of another type implementing the interface
        /// throws InvalidCastException. The stored value comes from __getDeepCopy and not from the
        /// caller's reference.
        /// </summary>
        public virtual void SetConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotDiagramConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            config = ((PlotDiagramConfig)(((PlotDiagramConfig)(config)).__getDeepCopy(GlobalContext)));
            this.Config = ((PlotDiagramConfig)(((PlotDiagramConfig)(config)).__getDeepCopy(GlobalContext)));
        }
        
        public virtual void SetAdditionalYAxisObserver(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxisObserver observer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.AdditionalYAxisObserver = observer;
        }
        
        /// <summary>
        /// Only appends to AdditionalYAxes. The new axis takes part in drawing, measuring and
        /// positioning from the next call of those methods on.
        /// </summary>
        public virtual void AddYAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.AdditionalYAxes.AddAxis(axis, GlobalContext);
        }
        
        /// <summary>
        /// The PlotDiagramConfig created first is replaced at once. What the caller gets is the
        /// __getDeepCopy result of Config, never the field itself.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotDiagramConfig GetConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotDiagramConfig config;
            config = new PlotDiagramConfig(GlobalContext);
            config = ((PlotDiagramConfig)(this.Config.__getDeepCopy(GlobalContext)));
            return config;
        }
        
        /// <summary>
        /// An axis delta may point in either direction, so each coordinate is the smaller of its
        /// start and end. For example, an X axis at 100 with delta -50 gives X 50, and a Y axis at
        /// 300 with delta -200 gives Y 100. X comes only from the X axis and Y only from the Y
        /// axis.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetMinCorner(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetMinCorner;
            GetMinCorner = new PlotVector(GlobalContext);
            PlotVector position;
            position = new PlotVector(GlobalContext);
            PlotVector delta;
            delta = new PlotVector(GlobalContext);
            // The casts assume both axes return PlotVector instances; any other implementation
            // throws InvalidCastException here.
            position = ((PlotVector)(this.XAxis.GetPos(GlobalContext)));
            delta = ((PlotVector)(this.XAxis.GetDelta(GlobalContext)));
            ((PlotVector)(GetMinCorner)).X = System.Math.Min(position.X, (position.X + delta.X));
            position = ((PlotVector)(this.YAxis.GetPos(GlobalContext)));
            delta = ((PlotVector)(this.YAxis.GetDelta(GlobalContext)));
            ((PlotVector)(GetMinCorner)).Y = System.Math.Min(position.Y, (position.Y + delta.Y));
            return GetMinCorner;
        }
        
        /// <summary>
        /// Works in two passes over Plots. The first draws every plot against its chosen Y axis.
        /// The second, run after all plots are drawn, finds the first plot with a non-empty error
        /// text and writes that text in red at the position derived from the min corner and the
        /// size.
        /// </summary>
        public virtual void DrawPlots(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            VisuStructRect plotArea;
            plotArea = new VisuStructRect(GlobalContext);
            PlotTransform transform;
            transform = new PlotTransform(GlobalContext);
            int plotCount;
            plotCount = 0;
            int plotIndex;
            plotIndex = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString errorText;
            errorText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PlotVector textPosition;
            textPosition = new PlotVector(GlobalContext);
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot plot;
            plot = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot3 plot3;
            plot3 = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot4 plot4;
            plot4 = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis plotYAxis;
            plotYAxis = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis yAxis;
            yAxis = null;
            long axisCount;
            axisCount = 0;
            bool axisFound;
            axisFound = false;
            long axisIndex;
            axisIndex = 0;
            long axisResult;
            axisResult = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis candidateAxis;
            candidateAxis = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis candidateYAxis;
            candidateYAxis = null;
            // The non-short-circuit | queries both lengths. If either axis has zero length,
            // nothing is drawn.
            if (((0 == this.XAxis.GetLength(GlobalContext)) 
                        | (0 == this.YAxis.GetLength(GlobalContext)))) {
                return;
            }
            plotArea.topLeft = ((PlotVector)(this.GetMinCorner(GlobalContext)));
            plotArea.bottomRight = ((PlotVector)(this.GetSize(GlobalContext)));
            plotCount = this.Plots.GetCount(GlobalContext);
            plotIndex = 0;
            // The bound plotCount - 1 is inclusive, so a count of 0 gives -1 and the loop does not
            // run.
            for (
            ; (plotIndex 
                        <= (plotCount - 1)); 
            plotIndex = (plotIndex + 1)) {
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper plotResult;
                plotResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot currentPlot;
                currentPlot = this.Plots.GetPlot(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(plotIndex), plotResult, GlobalContext);
                plot = currentPlot;
                // Reset for every plot, so an axis matched for the previous plot does not carry
                // over.
                yAxis = this.YAxis;
                // The mask keeps the count within the unsigned 32-bit range that the conversion
                // produces.
                axisCount = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(AdditionalYAxes.GetCount(GlobalContext)) & 4294967295L);
                if ((0 < axisCount)) {
                    // Only plots implementing IPlot3 can name their own axis. All others are drawn
                    // against YAxis.
                    if (((plot3 = (plot as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot3)) != null)) {
                        plotYAxis = plot3.GetYAxis(GlobalContext);
                        // A plot whose GetYAxis returns NullObject keeps YAxis.
                        if ((((object)(plotYAxis)) != _GlobalContext.Visuelembase.Constants2.NullObject)) {
                            axisFound = false;
                            axisIndex = 0;
                            // A linear search that stops at the first reference match. For
                            // example, with three axes and the plot's axis at index 1, index 0
                            // misses and moves on, then index 1 matches and stops. With no match,
                            // the index reaches 3 and the loop ends with axisFound false.
                            do  {
                                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper axisResultWrapper;
                                axisResultWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
                                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis currentAxis;
                                currentAxis = AdditionalYAxes.GetAxisAt(axisIndex, axisResultWrapper, GlobalContext);
                                axisResult = axisResultWrapper.value;
                                candidateAxis = currentAxis;
                                // A failed lookup is neither compared nor able to set axisFound,
                                // so the search simply moves on to the next index.
                                if ((_GlobalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 
                                            == axisResult)) {
                                    if (((candidateYAxis = (candidateAxis as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis)) != null)) {
                                        // This is reference equality: the plot must return the
                                        // very object stored in AdditionalYAxes.
                                        axisFound = (candidateYAxis == plotYAxis);
                                    }
                                }
                                // The index moves on after every lookup that did not match.
                                if ((axisFound == false)) {
                                    axisIndex = (((axisIndex + 1) 
                                                & 4294967295L));
                                }
                            }
                            while (((axisFound == false) 
                                        && (axisIndex 
                                        < axisCount)));
                            // candidateAxis also holds the last axis looked up after a miss, so it
                            // is used only when a match was found.
                            if (axisFound) {
                                yAxis = candidateAxis;
                            }
                        }
                    }
                }
                // One transform object is reused and reinitialized for each plot with the X axis
                // and the Y axis chosen for that plot.
                transform.Initialize(this.XAxis, yAxis, GlobalContext);
                // Plots implementing IPlot4 also receive the X axis through Draw2. All others use
                // the plain Draw.
                if (((plot4 = (plot as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot4)) != null)) {
                    plot4.Draw2(drawContext, transform, this.XAxis, GlobalContext);
                }
                else {
                    plot.Draw(drawContext, transform, GlobalContext);
                }
            }
            // A second walk over the list, so any error text is drawn after every plot.
            plotCount = this.Plots.GetCount(GlobalContext);
            plotIndex = 0;
            for (
            ; (plotIndex 
                        <= (plotCount - 1)); 
            plotIndex = (plotIndex + 1)) {
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper errorPlotResult;
                errorPlotResult = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot errorPlot;
                errorPlot = this.Plots.GetPlot(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(plotIndex), errorPlotResult, GlobalContext);
                plot = errorPlot;
                errorText.__MOVE(plot.GetErrorText(GlobalContext));
                // An empty error text means the plot has nothing to report.
                if ((errorText.Equals("") == false)) {
                    // The text position comes from the min corner and the size, combined by rjs
                    // and VectorDivide with factor 2.
                    textPosition = _GlobalContext.Visufplot.VectorAdd(((PlotVector)(this.GetMinCorner(GlobalContext))), _GlobalContext.Visufplot.VectorDivide(((PlotVector)(this.GetSize(GlobalContext))), ((float)(2)), GlobalContext), GlobalContext);
                    // The brush stays red after this, and the next DrawBackground sets its own
                    // colour before filling.
                    ActiveBrush.SetColor(_GlobalContext.Visuelembase.Constants2.ColorArgbRed, GlobalContext);
                    drawContext.DrawText(errorText.GetString(), textPosition, this.XAxis.GetFont(GlobalContext), ActiveBrush, ((System.Int16)(1)), ((System.Int16)(4)), GlobalContext);
                    // Only the first plot with an error text is shown; later errors are not drawn.
                    break;
                }
            }
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis GetAxisY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis GetAxisY;
            GetAxisY = null;
            GetAxisY = this.YAxis;
            return GetAxisY;
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis GetAxisX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis GetAxisX;
            GetAxisX = null;
            GetAxisX = this.XAxis;
            return GetAxisX;
        }
        
        /// <summary>
        /// Draws nothing if either main axis has zero length or the config turns the background
        /// colour off. Otherwise it fills the diagram rectangle with the selected or the normal
        /// colour.
        /// </summary>
        public virtual void DrawBackground(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            VisuStructRect backgroundRect;
            backgroundRect = new VisuStructRect(GlobalContext);
            if (((0 == this.XAxis.GetLength(GlobalContext)) 
                        | ((0 == this.YAxis.GetLength(GlobalContext)) 
                        | (this.Config.UseBackgroundColor == false)))) {
                return;
            }
            if (this.Selected) {
                ActiveBrush.SetColor(this.Config.SelectedBackgroundColor, GlobalContext);
            }
            else {
                ActiveBrush.SetColor(this.Config.BackgroundColor, GlobalContext);
            }
            backgroundRect.topLeft = ((PlotVector)(this.GetMinCorner(GlobalContext)));
            // bottomRight receives the size vector from GetSize and not a computed corner point,
            // the same way DrawPlots fills plotArea.
            backgroundRect.bottomRight = ((PlotVector)(this.GetSize(GlobalContext)));
            drawContext.FillRect(ActiveBrush, backgroundRect, GlobalContext);
        }
        
        public virtual bool IsSelected(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool IsSelected;
            IsSelected = false;
            IsSelected = this.Selected;
            return IsSelected;
        }
        
        /// <summary>
        /// Returns the live Plots list, so changes made through the result act on this diagram.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerable GetPlots(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerable GetPlots;
            GetPlots = null;
            GetPlots = this.Plots;
            return GetPlots;
        }
        
        /// <summary>
        /// Rebuilds the plot list of each additional axis that implements both IPlotAxisHasPlotData
        /// and IAdditionalYAxis. variables and plots are parallel arrays read at indexes 0 to count
        /// - 1. Entry i is added when variables[i] is an ITraceMgrVariable4 whose GetYAxis is that
        /// same axis object. For example, with count 3 and variables 0 and 2 pointing at axis A, A
        /// receives plots[0] and plots[2]. A count of 0 or less clears every such axis and adds
        /// nothing.
        /// </summary>
        public virtual void AssignPlotsToAdditionalYAxes(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] variables, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot[] plots, short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator axisEnumerator;
            axisEnumerator = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis;
            axis = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisHasPlotData axisPlotData;
            axisPlotData = null;
            short index;
            index = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable4 variable;
            variable = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis additionalYAxis;
            additionalYAxis = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis variableYAxis;
            variableYAxis = null;
            axisEnumerator = this.AdditionalYAxes.GetEnumerator(GlobalContext);
            // Puts the enumerator before the first axis, so the walk covers the whole collection
            // even if the enumerator was used before.
            axisEnumerator.Reset(GlobalContext);
            while (axisEnumerator.MoveNext(GlobalContext)) {
                axis = axisEnumerator.GetCurrent(GlobalContext);
                axisPlotData = (axis as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisHasPlotData);
                if (((axisPlotData != null) && ((additionalYAxis = (axis as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis)) != null))) {
                    // Clearing before adding means repeated calls rebuild each axis's plot list
                    // instead of adding to it.
                    axisPlotData.RemoveAllPlots(GlobalContext);
                    index = 0;
                    for (
                    ; (index 
                                <= (count - 1)); 
                    index = ((System.Int16)((index + 1)))) {
                        if (((variable = (variables[index] as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable4)) != null)) {
                            variableYAxis = variable.GetYAxis(GlobalContext);
                            if ((additionalYAxis == variableYAxis)) {
                                axisPlotData.AddPlot(plots[index], GlobalContext);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// For each axis that is read with ErrorCode0, implements IAdditionalYAxis and has visible
        /// variables, draws the axis line, then its tick marks and grid across the given diagrams,
        /// then its description. Axes without visible variables are skipped, just as
        /// MeasureAdditionalYAxesLabels skips their width.
        /// </summary>
        public virtual void DrawAdditionalYAxes(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable diagrams, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            long axisCount;
            axisCount = 0;
            long axisResult;
            axisResult = 0;
            long axisIndex;
            axisIndex = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis;
            axis = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis additionalYAxis;
            additionalYAxis = null;
            axisCount = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(AdditionalYAxes.GetCount(GlobalContext)) & 4294967295L);
            if ((0 < axisCount)) {
                axisIndex = 0;
                for (
                ; (axisIndex 
                            <= (axisCount - 1)); 
                axisIndex = (((axisIndex + 1) 
                            & 4294967295L))) {
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper axisResultWrapper;
                    axisResultWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
                    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis currentAxis;
                    currentAxis = this.AdditionalYAxes.GetAxisAt(axisIndex, axisResultWrapper, GlobalContext);
                    axisResult = axisResultWrapper.value;
                    axis = currentAxis;
                    if ((_GlobalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 
                                == axisResult)) {
                        if (((additionalYAxis = (axis as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis)) != null)) {
                            if (additionalYAxis.HasVisibleVariables(GlobalContext)) {
                                axis.DrawAxis(drawContext, GlobalContext);
                                axis.DrawTickMarksAndGrid(drawContext, diagrams, GlobalContext);
                                axis.DrawDescription(drawContext, GlobalContext);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Places each additional axis at position shifted in X by its entry in offsets, with the
        /// same Y and the same length for all axes. For example, position X 80 and offsets[1] = -60
        /// put axis 1 at X 20. The observer is told the count first and then each axis index with
        /// its X rounded by REAL_TO_INT.
        /// </summary>
        public virtual void SetPositions(PlotVector position, short length, short[] offsets, short offsetCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            // Works on a copy, so the caller's vector is not changed by this method.
            position = ((PlotVector)(position.__getDeepCopy(GlobalContext)));
            long axisCount;
            axisCount = 0;
            long axisIndex;
            axisIndex = 0;
            long axisResult;
            axisResult = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis;
            axis = null;
            System.Int16 offsetIndex;
            offsetIndex = 0;
            PlotVector axisPosition;
            axisPosition = new PlotVector(GlobalContext);
            System.Int16 xPosition;
            xPosition = 0;
            axisCount = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(AdditionalYAxes.GetCount(GlobalContext)) & 4294967295L);
            // Limiting the count to offsetCount keeps every offsets index in range. For example,
            // with three axes and offsetCount 2, only axes 0 and 1 are positioned.
            axisCount = (System.Math.Min(axisCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(offsetCount)) & 4294967295L);
            if ((0 < axisCount)) {
                if (!(((object)(AdditionalYAxisObserver)) == _GlobalContext.Visuelembase.Constants2.NullObject)) {
                    AdditionalYAxisObserver.BeforePositionCalculation(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(axisCount), GlobalContext);
                }
                axisIndex = 0;
                for (
                ; (axisIndex 
                            <= (axisCount - 1)); 
                axisIndex = (((axisIndex + 1) 
                            & 4294967295L))) {
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper axisResultWrapper;
                    axisResultWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
                    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis currentAxis;
                    currentAxis = this.AdditionalYAxes.GetAxisAt(axisIndex, axisResultWrapper, GlobalContext);
                    axisResult = axisResultWrapper.value;
                    axis = currentAxis;
                    if ((_GlobalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 
                                == axisResult)) {
                        offsetIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(axisIndex);
                        // A fresh copy for each axis keeps one axis's offset from building up into
                        // the next.
                        axisPosition = ((PlotVector)(position.__getDeepCopy(GlobalContext)));
                        axisPosition.X = (axisPosition.X + offsets[offsetIndex]);
                        axis.SetPos(axisPosition, GlobalContext);
                        axis.SetLength(length, GlobalContext);
                        if ((((object)(AdditionalYAxisObserver)) != _GlobalContext.Visuelembase.Constants2.NullObject)) {
                            xPosition = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(axisPosition.X);
                            AdditionalYAxisObserver.XPositionCalculated(offsetIndex, xPosition, GlobalContext);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// A null plot is logged and skipped. Otherwise the plot is initialized with a copy of its
        /// config and the current DisplayDriver before it joins the list, so it is drawn from the
        /// next DrawPlots on.
        /// </summary>
        public virtual void AddPlot(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot plot, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            // The cast requires a PlotConfig instance; any other implementation throws
            // InvalidCastException.
            config = ((PlotConfig)(((PlotConfig)(config)).__getDeepCopy(GlobalContext)));
            if ((plot == _GlobalContext.Visuelembase.Constants2.NullObject)) {
                _GlobalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(38, "VisuFbPlotDigram.AddPlot IPlot is NULL"), _GlobalContext.Cmplog.EventFlags.FlagC, GlobalContext);
                return;
            }
            plot.Initialize(config, this.DisplayDriver, GlobalContext);
            this.Plots.AddPlot(plot, GlobalContext);
        }
        
        /// <summary>
        /// Stores the config copy, both main axes and the display driver, clears the selection and
        /// colours the active brush red. Null axes and unexpected axis types are only logged, and
        /// the assignments below still run.
        /// </summary>
        public virtual void Initialize(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotDiagramConfig config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis xAxis, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis yAxis, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            config = ((PlotDiagramConfig)(((PlotDiagramConfig)(config)).__getDeepCopy(GlobalContext)));
            if (((xAxis == _GlobalContext.Visuelembase.Constants2.NullObject) 
                        | (yAxis == _GlobalContext.Visuelembase.Constants2.NullObject))) {
                _GlobalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(56, "VisuFbPlotDiagram.Initialize: IPlotAxis instance is NULL"), _GlobalContext.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            // The X axis is expected to report type 0 and the Y axis type 1. The non-short-circuit
            // | queries both, and a mismatch only produces a log entry.
            if (((xAxis.GetAxisType(GlobalContext) != ((System.SByte)(0))) 
                        | (yAxis.GetAxisType(GlobalContext) != ((System.SByte)(1))))) {
                _GlobalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(52, "VisuFbPlotDiagram.Initialize: Axes types are invalid"), _GlobalContext.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            this.Config = ((PlotDiagramConfig)(((PlotDiagramConfig)(config)).__getDeepCopy(GlobalContext)));
            this.XAxis = xAxis;
            this.YAxis = yAxis;
            this.Selected = false;
            this.DisplayDriver = displayDriver;
            // Right after __init this changes DefaultBrush as well, because ActiveBrush refers to
            // it.
            this.ActiveBrush.SetColor(_GlobalContext.Visuelembase.Constants2.ColorArgbRed, GlobalContext);
        }
        
        /// <summary>
        /// Walks the additional axes and builds a running negative offset for each visible axis
        /// implementing IPlotAxis2. Each offset is the previous offset minus the previous axis
        /// width plus this axis's spacing. The return value is the sum of all widths and spacings.
        /// For example, with initialWidth 40, axis 0 with spacing 5 and width 30 gets offset -45.
        /// Axis 1 with spacing 5 and width 20 then gets -45 - (30 + 5) = -80, and the total is 35 +
        /// 25 = 60. Axes that fail the lookup, or are visible but lack IPlotAxis2, leave their
        /// offset and previousWidth unchanged.
        /// </summary>
        public virtual short MeasureAdditionalYAxesLabels(PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer measurer, short[] labelSizes, float factor, short[] offsets, short offsetCount, short initialWidth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            short MeasureAdditionalYAxesLabels;
            MeasureAdditionalYAxesLabels = 0;
            long axisCount;
            axisCount = 0;
            long axisIndex;
            axisIndex = 0;
            long axisResult;
            axisResult = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis;
            axis = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis2 axis2;
            axis2 = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis additionalYAxis;
            additionalYAxis = null;
            System.Int16 spacing;
            spacing = 0;
            System.Int16 labelWidth;
            labelWidth = 0;
            System.Int16 offset;
            offset = 0;
            System.Int16 offsetIndex;
            offsetIndex = 0;
            System.Int16 previousWidth;
            previousWidth = 0;
            axisCount = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(AdditionalYAxes.GetCount(GlobalContext)) & 4294967295L);
            if ((0 < axisCount)) {
                previousWidth = initialWidth;
                axisIndex = 0;
                for (
                ; (axisIndex 
                            <= (axisCount - 1)); 
                axisIndex = (((axisIndex + 1) 
                            & 4294967295L))) {
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper axisResultWrapper;
                    axisResultWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
                    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis currentAxis;
                    currentAxis = this.AdditionalYAxes.GetAxisAt(axisIndex, axisResultWrapper, GlobalContext);
                    axisResult = axisResultWrapper.value;
                    axis = currentAxis;
                    if ((_GlobalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 
                                == axisResult)) {
                        if (((additionalYAxis = (axis as PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis)) != null)) {
                            if (additionalYAxis.HasVisibleVariables(GlobalContext)) {
                                if (((axis2 = (axis as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis2)) != null)) {
                                    spacing = _GlobalContext.Visufplot.MeasureAxisLabel(axis, measurer, labelSizes, GlobalContext);
                                    // The cast back to short wraps silently if the running offset
                                    // falls below the short range, because C# arithmetic is
                                    // unchecked by default.
                                    offset = ((System.Int16)((offset 
                                                    - (previousWidth + spacing))));
                                    offsetIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(axisIndex);
                                    // offsets is written only for indexes below offsetCount. The
                                    // running offset and the total still include axes past that
                                    // limit.
                                    if ((offsetIndex < offsetCount)) {
                                        offsets[offsetIndex] = offset;
                                    }
                                    labelWidth = axis2.MeasureAxisLabels(measurer, labelSizes, factor, GlobalContext);
                                    // The stored width is the measured label width plus pzp for
                                    // this axis plus Poe.pog, and it becomes previousWidth for the
                                    // next visible axis.
                                    labelWidth = ((System.Int16)((labelWidth 
                                                    + (_GlobalContext.Visufplot.pzp(axis, GlobalContext) 
                                                    + _GlobalContext.Visufplot.Poe.pog))));
                                    previousWidth = labelWidth;
                                    MeasureAdditionalYAxesLabels = ((System.Int16)((MeasureAdditionalYAxesLabels 
                                                    + (labelWidth + spacing))));
                                }
                            }
                            else {
                                offsetIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(axisIndex);
                                if ((offsetIndex < offsetCount)) {
                                    // Axes without visible variables get the smallest short value
                                    // in offsets and add nothing to the total or to the next
                                    // offset.
                                    offsets[offsetIndex] = -32768;
                                }
                            }
                        }
                    }
                }
            }
            return MeasureAdditionalYAxesLabels;
        }
        
        /// <summary>
        /// Always returns false, whatever keep holds.
        /// </summary>
        public virtual bool IsReady(bool keep, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool ready;
            ready = false;
            return ready;
        }
        
        /// <summary>
        /// Returns the AdditionalYAxes collection object itself, not a copy.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator GetAdditionalYAxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator GetAdditionalYAxes;
            GetAdditionalYAxes = null;
            GetAdditionalYAxes = this.AdditionalYAxes;
            return GetAdditionalYAxes;
        }
        
        /// <summary>
        /// Forwards the same background settings to the main X axis and to every additional axis
        /// that implements IPlotAxisHasBackground. The main YAxis is not among the targets.
        /// </summary>
        public virtual void SetDrawBackground(bool drawBackground, long backgroundColor, long selectedColor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            long axisCount;
            axisCount = 0;
            long axisIndex;
            axisIndex = 0;
            long axisResult;
            axisResult = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis;
            axis = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisHasBackground axisBackground;
            axisBackground = null;
            if (((axisBackground = (this.XAxis as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisHasBackground)) != null)) {
                axisBackground.SetDrawBackground(drawBackground, backgroundColor, selectedColor, GlobalContext);
            }
            axisCount = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(AdditionalYAxes.GetCount(GlobalContext)) & 4294967295L);
            if ((0 < axisCount)) {
                axisIndex = 0;
                for (
                ; (axisIndex 
                            <= (axisCount - 1)); 
                axisIndex = (((axisIndex + 1) 
                            & 4294967295L))) {
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper axisResultWrapper;
                    axisResultWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
                    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis currentAxis;
                    currentAxis = this.AdditionalYAxes.GetAxisAt(axisIndex, axisResultWrapper, GlobalContext);
                    axisResult = axisResultWrapper.value;
                    axis = currentAxis;
                    if ((_GlobalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 
                                == axisResult)) {
                        if (((axisBackground = (axis as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisHasBackground)) != null)) {
                            axisBackground.SetDrawBackground(drawBackground, backgroundColor, selectedColor, GlobalContext);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Each component is the length of the matching main axis as a float. For example, an X
        /// length of 400 and a Y length of 200 give (400, 200).
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetSize;
            GetSize = new PlotVector(GlobalContext);
            ((PlotVector)(GetSize)).X = ((System.Single)(this.XAxis.GetLength(GlobalContext)));
            ((PlotVector)(GetSize)).Y = ((System.Single)(this.YAxis.GetLength(GlobalContext)));
            return GetSize;
        }
        
        /// <summary>
        /// Replaces only the X axis, without the null and type checks that Initialize logs.
        /// </summary>
        public virtual void SetAxisX(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.XAxis = axis;
        }
        
        /// <summary>
        /// Does nothing; drawing happens only through the draw methods.
        /// </summary>
        public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// After this, HasAdditionalYAxes returns false, and DrawPlots skips its axis search and
        /// draws every plot against YAxis.
        /// </summary>
        public virtual void RemoveAdditionalYAxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.AdditionalYAxes.Clear(GlobalContext);
        }
        
        public virtual void SetSelected(bool selected, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.Selected = selected;
        }
        
        public virtual bool HasAdditionalYAxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool HasAdditionalYAxes;
            HasAdditionalYAxes = false;
            HasAdditionalYAxes = (0 < this.AdditionalYAxes.GetCount(GlobalContext));
            return HasAdditionalYAxes;
        }
        
        /// <summary>
        /// Empties the plot list only. Plot lists held by the additional axes are rebuilt only by
        /// AssignPlotsToAdditionalYAxes.
        /// </summary>
        public virtual void RemoveAllPlots(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.Plots.Clear(GlobalContext);
        }
    }
}
