/*
 * Manages one plot sheet: its size, a collection of axes, a list of diagrams, an axis scaler and
 * the index of the selected diagram. Callers set it up with Initialize and register content with
 * AddAxis and AddDiagram. ScaleAxes has the scaler fit the axis ranges. Draw renders in fixed
 * layers, so later layers cover earlier ones. VisibleDiagrams is a scratch list shared by Draw's
 * passes and refilled before each use. MeasureTextWidth adds the first kind-1 axis's label width
 * to the widest extra Y-axis width among the diagrams.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System.Drawing;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    
    
    public class PlotSheet : IPlotTextMeasurer, IPlotTextLengthMeasurer, IPlotDiagramHost
    {
        
        public PlotVector Size;
        
        public PlotAxisCollection Axes;
        
        public DiagramList Diagrams;
        
        /// <summary>
        /// Null after construction, until Initialize or ChangeScaler stores a scaler. ScaleAxes
        /// dereferences it.
        /// </summary>
        public IAxisScaler Scaler;
        
        /// <summary>
        /// -1 means no diagram is selected. __init sets 0, while Initialize and UpdateLayout set
        /// -1, which lets the next AddDiagram select its diagram.
        /// </summary>
        public short SelectedIndex;
        
        /// <summary>
        /// Working list only. Draw clears and refills it for each axis and each diagram, and leaves
        /// it holding the last diagram drawn.
        /// </summary>
        public DiagramList VisibleDiagrams;
        
        public PlotSheet(IGlobalContext GlobalContext) : 
                base()
        {
    // The cast throws InvalidCastException when the context is not a __GlobalContext.
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        #region TypeSpecificFunctions
        public virtual void __init(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            this.Size = new PlotVector(GlobalContext);
            this.Axes = new PlotAxisCollection(GlobalContext);
            this.Diagrams = new DiagramList(GlobalContext);
            this.Scaler = null;
            this.SelectedIndex = ((short)(0));
            this.VisibleDiagrams = new DiagramList(GlobalContext);
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            PlotSheet thiscopy = new PlotSheet(GlobalContext);
            thiscopy.__MOVE(this, GlobalContext);
            return thiscopy;
        }
        
        /// <summary>
        /// Size, Axes and both diagram lists are deep-copied through their own __getDeepCopy.
        /// Scaler is a reference assignment, so copy and source share one scaler.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            PlotSheet source = ((PlotSheet)(obj));
            this.Size = ((PlotVector)(source.Size.__getDeepCopy(GlobalContext)));
            this.Axes = ((PlotAxisCollection)(source.Axes.__getDeepCopy(GlobalContext)));
            this.Diagrams = ((DiagramList)(source.Diagrams.__getDeepCopy(GlobalContext)));
            this.Scaler = source.Scaler;
            this.SelectedIndex = source.SelectedIndex;
            this.VisibleDiagrams = ((DiagramList)(source.VisibleDiagrams.__getDeepCopy(GlobalContext)));
        }
        #endregion
        
        #region reserved VisuElemBase members
        public virtual bool Reset(
                    bool initRetains, 
                    bool inCopyCode, 
                    IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool rtvalue = false;
            return rtvalue;
        }
        #endregion
        
        public virtual void AddAxis(
                    IPlotAxis axis, 
                    IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            // An axis equal to the NullObject constant is logged and not added.
            if ((axis == __gCtx.Visuelembase.Constants2.NullObject))
            {
                __gCtx.Visuelembase.LogMessage(new __IecString(42, "VisuFbPlotSheet.AddAxis: IPlotAxis is NULL"), __gCtx.Cmplog.EventFlags.FlagC, 
                            GlobalContext);
            }
            else
            {
                this.Axes.AddAxis(axis, GlobalContext);
            }
        }
        
        /// <summary>
        /// True when the axis is the diagram's X or Y axis, compared by reference. Example: a
        /// diagram with X axis A and Y axis B gives true for A or B and false for any third axis.
        /// </summary>
        public virtual bool UsesAxis(
                    IPlotDiagram diagram, 
                    IPlotAxis axis, 
                    IGlobalContext GlobalContext)
        {
            bool rtvalue = false;
            IPlotAxis axisX = null;
            IPlotAxis axisY = null;
            axisX = diagram.GetAxisX(((IGlobalContext)(GlobalContext)));
            axisY = diagram.GetAxisY(((IGlobalContext)(GlobalContext)));
            rtvalue = ((axisX == axis) 
                        | (axisY == axis));
            return rtvalue;
        }
        
        /// <summary>
        /// Removes every diagram and resets the selection to -1. Axes are kept.
        /// </summary>
        public virtual void UpdateLayout(IGlobalContext GlobalContext)
        {
            this.Diagrams.Clear(GlobalContext);
            this.SelectedIndex = ((short)(-1));
        }
        
        /// <summary>
        /// Returns the live Diagrams list, not a copy, so changes made through it affect the sheet.
        /// </summary>
        public virtual IPlotDiagramEnumerable GetDiagrams(IGlobalContext GlobalContext)
        {
            IPlotDiagramEnumerable rtvalue = null;
            rtvalue = this.Diagrams;
            return rtvalue;
        }
        
        public virtual void SetSize(
                    PlotVector size, 
                    IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            // Copies the argument so the sheet never holds the caller's object.
            size = ((PlotVector)(size.__getDeepCopy(GlobalContext)));
            // Only a negative component is rejected; zero is accepted. On rejection the old Size
            // remains. Example: (0, 200) is stored, but (-1, 200) is logged and ignored.
            if (((size.X < 0) 
                        | (size.Y < 0)))
            {
                __gCtx.Visuelembase.LogMessage(new __IecString(36, "VisuFbPlotSheet.Resize: Invalid size"), __gCtx.Cmplog.EventFlags.FlagC, 
                            GlobalContext);
            }
            else
            {
                this.Size = ((PlotVector)(size.__getDeepCopy(GlobalContext)));
            }
        }
        
        public virtual void Draw(
                    IDrawContext drawContext, 
                    IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            int count = 0;
            int index = 0;
            int diagramIndex = 0;
            IPlotDiagram diagram = null;
            IPlotDiagram3 diagram3 = null;
            IPlotAxis axis = null;
            int diagramCount = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PlotVector minCorner = new PlotVector(GlobalContext);
            PlotVector diagramSize = new PlotVector(GlobalContext);
            PlotDiagramConfig diagramConfig = new PlotDiagramConfig(GlobalContext);
            bool useBackground = false;
            PlotAxisConfig axisConfig = new PlotAxisConfig(GlobalContext);
            short axisKind = 0;
            // This first pass only decides whether any diagram asks for a background. GetConfig
            // must return a PlotDiagramConfig, or the cast throws.
            count = this.Diagrams.Count(GlobalContext);
            for (index = 0; index <= count - 1; index++)
            {
                LongWrapper result = new LongWrapper(0);
                diagram = this.Diagrams.GetAt(__ConversionFunctions.DINT_TO_UDINT(index), result, GlobalContext);
                diagramConfig = ((PlotDiagramConfig)(diagram.GetConfig(GlobalContext)));
                if ((diagramConfig.UseBackgroundColor != false))
                {
                    useBackground = true;
                }
            }
            // If at least one diagram wants a background, the whole surface is cleared to
            // ColorWhite. Then every diagram draws its background, including diagrams whose flag
            // is off.
            if ((useBackground != false))
            {
                drawContext.Clear(__gCtx.Visuelembase.Constants2.ColorWhite, GlobalContext);
                count = this.Diagrams.Count(GlobalContext);
                for (index = 0; index <= count - 1; index++)
                {
                    LongWrapper result = new LongWrapper(0);
                    diagram = this.Diagrams.GetAt(__ConversionFunctions.DINT_TO_UDINT(index), result, GlobalContext);
                    diagram.DrawBackground(drawContext, GlobalContext);
                }
            }
            // Tick marks and grids come next. Axes of kind 1 are drawn before axes of kind 0, so
            // kind-0 grids are painted over kind-1 grids.
            for (axisKind = ((short)(1)); axisKind >= 0; axisKind = ((short)(axisKind - 1)))
            {
                count = this.Axes.GetCount(GlobalContext);
                for (index = 0; index <= count - 1; index++)
                {
                    LongWrapper result = new LongWrapper(0);
                    axis = this.Axes.GetAxisAt(__ConversionFunctions.DINT_TO_UDINT(index), result, GlobalContext);
                    axisConfig = ((PlotAxisConfig)(axis.GetConfig(GlobalContext)));
                    if ((axisConfig.AxisKind == axisKind))
                    {
                        // Only the diagrams that use this axis as X or Y are handed to it.
                        this.VisibleDiagrams.Clear(GlobalContext);
                        diagramCount = this.Diagrams.Count(GlobalContext);
                        for (diagramIndex = 0; diagramIndex <= diagramCount - 1; diagramIndex++)
                        {
                            LongWrapper diagramResult = new LongWrapper(0);
                            diagram = this.Diagrams.GetAt(__ConversionFunctions.DINT_TO_UDINT(diagramIndex), diagramResult, GlobalContext);
                            if ((this.UsesAxis(diagram, axis, GlobalContext) != false))
                            {
                                this.VisibleDiagrams.Add(diagram, GlobalContext);
                            }
                        }
                        axis.DrawTickMarksAndGrid(drawContext, this.VisibleDiagrams, GlobalContext);
                    }
                }
            }
            // Each diagram implementing IPlotDiagram3 draws its additional Y axes, with
            // VisibleDiagrams holding only that diagram. Other diagrams are passed over in this
            // pass.
            count = this.Diagrams.Count(GlobalContext);
            for (index = 0; index <= count - 1; index++)
            {
                LongWrapper result = new LongWrapper(0);
                diagram = this.Diagrams.GetAt(__ConversionFunctions.DINT_TO_UDINT(index), result, GlobalContext);
                this.VisibleDiagrams.Clear(GlobalContext);
                this.VisibleDiagrams.Add(diagram, GlobalContext);
                diagram3 = diagram as IPlotDiagram3;
                if ((diagram3 != null))
                {
                    diagram3.DrawAdditionalYAxes(drawContext, this.VisibleDiagrams, GlobalContext);
                }
            }
            // Plots are clipped to each diagram's rectangle. The top-left comes from GetMinCorner,
            // and the bottom-right is that corner plus GetSize, each converted to short. Example:
            // min corner (10, 20) and size (100, 50) give the clip (10, 20)-(110, 70).
            count = this.Diagrams.Count(GlobalContext);
            for (index = 0; index <= count - 1; index++)
            {
                LongWrapper result = new LongWrapper(0);
                diagram = this.Diagrams.GetAt(__ConversionFunctions.DINT_TO_UDINT(index), result, GlobalContext);
                minCorner = ((PlotVector)(diagram.GetMinCorner(GlobalContext)));
                diagramSize = ((PlotVector)(diagram.GetSize(GlobalContext)));
                clipRect.TopLeft.X = __ConversionFunctions.REAL_TO_INT(((float)(minCorner.X)));
                clipRect.TopLeft.Y = __ConversionFunctions.REAL_TO_INT(((float)(minCorner.Y)));
                clipRect.BottomRight.X = ((short)((clipRect.TopLeft.X 
                                + __ConversionFunctions.REAL_TO_INT(((float)(diagramSize.X))))));
                clipRect.BottomRight.Y = ((short)((clipRect.TopLeft.Y 
                                + __ConversionFunctions.REAL_TO_INT(((float)(diagramSize.Y))))));
                // The clip is added before DrawPlots and removed right after it, so the rectangle
                // applies to this diagram's plots alone.
                drawContext.AddClipRect(clipRect, GlobalContext);
                diagram.DrawPlots(drawContext, GlobalContext);
                drawContext.AddUnclipRect(clipRect, GlobalContext);
            }
            // Axis lines and then descriptions are drawn last, over the plots. Each has its own
            // pass, so every description follows all the axis lines.
            count = this.Axes.GetCount(GlobalContext);
            for (index = 0; index <= count - 1; index++)
            {
                LongWrapper result = new LongWrapper(0);
                axis = this.Axes.GetAxisAt(__ConversionFunctions.DINT_TO_UDINT(index), result, GlobalContext);
                axis.DrawAxis(drawContext, GlobalContext);
            }
            count = this.Axes.GetCount(GlobalContext);
            for (index = 0; index <= count - 1; index++)
            {
                LongWrapper result = new LongWrapper(0);
                axis = this.Axes.GetAxisAt(__ConversionFunctions.DINT_TO_UDINT(index), result, GlobalContext);
                axis.DrawDescription(drawContext, GlobalContext);
            }
        }
        
        public virtual short MeasureTextWidth(
                    IStringApproxMeasurer measurer, 
                    short[] text, 
                    float fontSize, 
                    short[] values, 
                    short valueCount, 
                    IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            short rtvalue = 0;
            int count = 0;
            int index = 0;
            IPlotAxis axis = null;
            IPlotAxis2 axis2 = null;
            PlotAxisConfig axisConfig = new PlotAxisConfig(GlobalContext);
            long diagramCount = 0;
            long diagramIndex = 0;
            IPlotDiagram diagram = null;
            IPlotDiagram3 diagram3 = null;
            long resultCode = 0;
            short additionalWidth = 0;
            short maxAdditionalWidth = 0;
            short axisOffset = 0;
            // Only the first kind-1 axis that implements IPlotAxis2 is measured. Its label width
            // becomes the base result, and that width plus pzp of the axis is the offset handed to
            // the diagrams. With no such axis, both stay 0.
            count = this.Axes.GetCount(GlobalContext);
            for (index = 0; index <= count - 1; index++)
            {
                LongWrapper result = new LongWrapper(0);
                axis = this.Axes.GetAxisAt(__ConversionFunctions.DINT_TO_UDINT(index), result, GlobalContext);
                axisConfig = ((PlotAxisConfig)(axis.GetConfig(GlobalContext)));
                if ((axisConfig.AxisKind == 1))
                {
                    axis2 = axis as IPlotAxis2;
                    if ((axis2 != null))
                    {
                        rtvalue = axis2.MeasureAxisLabels(measurer, text, fontSize, GlobalContext);
                        axisOffset = ((short)((rtvalue + __gCtx.Visufplot.pzp(axis, GlobalContext))));
                        break;
                    }
                }
            }
            // The count is masked to the unsigned 32-bit range to match the long index GetAt takes
            // here. An empty list skips the loop.
            diagramCount = (__ConversionFunctions.DINT_TO_UDINT(this.Diagrams.Count(GlobalContext)) & 4294967295L);
            if ((0 < diagramCount))
            {
                for (diagramIndex = 0; diagramIndex <= diagramCount - 1; diagramIndex = ((diagramIndex + 1) & 4294967295L))
                {
                    LongWrapper result = new LongWrapper(0);
                    diagram = this.Diagrams.GetAt(diagramIndex, result, GlobalContext);
                    resultCode = result.value;
                    // A diagram is skipped when its GetAt result code is not ErrorCode0.
                    if ((__gCtx.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == resultCode))
                    {
                        diagram3 = diagram as IPlotDiagram3;
                        if ((diagram3 != null))
                        {
                            additionalWidth = diagram3.MeasureAdditionalYAxesLabels(measurer, text, fontSize, values, valueCount, axisOffset, GlobalContext);
                            // Only the widest extra-axis measurement is kept; the widths are not
                            // summed.
                            maxAdditionalWidth = Math.Max(maxAdditionalWidth, additionalWidth);
                        }
                    }
                }
            }
            // Example: a label width of 30 and a pzp of 5 give an offset of 35. If the diagrams
            // report 12 and 20, then 20 is added and 50 is returned.
            rtvalue += maxAdditionalWidth;
            return rtvalue;
        }
        
        public virtual void Initialize(
                    PlotVector size, 
                    IAxisScaler scaler, 
                    IDisplayDriver displayDriver, 
                    IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            // Copies the argument so the sheet never holds the caller's object.
            size = ((PlotVector)(size.__getDeepCopy(GlobalContext)));
            // Both checks only log. The scaler and the size are stored even when a check fails,
            // and here a zero component also counts as invalid.
            if ((scaler == __gCtx.Visuelembase.Constants2.NullObject))
            {
                __gCtx.Visuelembase.LogMessage(new __IecString(47, "VisuFbPlotSheet.Initialize: IAxisScaler is NULL"), __gCtx.Cmplog.EventFlags.FlagC, 
                            GlobalContext);
            }
            if (((size.X <= 0) 
                        | (size.Y <= 0)))
            {
                __gCtx.Visuelembase.LogMessage(new __IecString(40, "VisuFbPlotSheet.Initialize: Invalid size"), __gCtx.Cmplog.EventFlags.FlagC, 
                            GlobalContext);
            }
            this.Size = ((PlotVector)(size.__getDeepCopy(GlobalContext)));
            this.Scaler = scaler;
            // Clears the selection, so the first AddDiagram after this selects its diagram.
            this.SelectedIndex = ((short)(-1));
        }
        
        public virtual void ChangeScaler(
                    IAxisScaler scaler, 
                    IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            // A null scaler is logged but still stored, replacing the current one.
            if ((scaler == __gCtx.Visuelembase.Constants2.NullObject))
            {
                __gCtx.Visuelembase.LogMessage(new __IecString(49, "VisuFbPlotSheet.ChangeScaler: IAxisScaler is NULL"), __gCtx.Cmplog.EventFlags.FlagC, 
                            GlobalContext);
            }
            this.Scaler = scaler;
        }
        
        /// <summary>
        /// Returns false for either flag value.
        /// </summary>
        public virtual bool Check(
                    bool inCopyCode, 
                    IGlobalContext GlobalContext)
        {
            bool rtvalue = false;
            return rtvalue;
        }
        
        /// <summary>
        /// Removes every axis. Diagrams, size and scaler are kept.
        /// </summary>
        public virtual void Invalidate(IGlobalContext GlobalContext)
        {
            this.Axes.Clear(GlobalContext);
        }
        
        public virtual short MeasureTextLength(
                    IStringApproxMeasurer measurer, 
                    short[] text, 
                    float fontSize, 
                    IGlobalContext GlobalContext)
        {
            short rtvalue = 0;
            // Builds the values array with __ArrayCopy.__CREATE_1 from {1} and passes a count of 1
            // to MeasureTextWidth.
            short[] values = __ArrayCopy.__CREATE_1(new int[] {
                        1}, GlobalContext);
            rtvalue = this.MeasureTextWidth(measurer, text, fontSize, values, 1, GlobalContext);
            return rtvalue;
        }
        
        /// <summary>
        /// Does nothing on each tick.
        /// </summary>
        public virtual void Tick(IGlobalContext GlobalContext)
        {
        }
        
        public virtual void AddDiagram(
                    IPlotDiagram diagram, 
                    IGlobalContext GlobalContext)
        {
    __GlobalContext __gCtx = ((__GlobalContext)(GlobalContext));
            // A diagram equal to the NullObject constant is logged and not added.
            if ((diagram == __gCtx.Visuelembase.Constants2.NullObject))
            {
                __gCtx.Visuelembase.LogMessage(new __IecString(48, "VisuFbPlotSheet.AddDiagram: IPlotDiagram is NULL"), __gCtx.Cmplog.EventFlags.FlagC, 
                            GlobalContext);
            }
            else
            {
                this.Diagrams.Add(diagram, GlobalContext);
                // The new diagram becomes selected only when nothing is selected yet; it is the
                // last entry, so its index is Count - 1. Example: after Initialize, the first
                // diagram gets SelectedIndex 0 and is marked selected, and later ones are not.
                if ((-1 == this.SelectedIndex))
                {
                    this.SelectedIndex = __ConversionFunctions.DINT_TO_INT((this.Diagrams.Count(GlobalContext) - 1));
                    diagram.SetSelected(true, GlobalContext);
                }
            }
        }
        
        /// <summary>
        /// Hands the live axis and diagram collections to the scaler. A null Scaler throws
        /// NullReferenceException here.
        /// </summary>
        public virtual void ScaleAxes(IGlobalContext GlobalContext)
        {
            this.Scaler.SetAxisRanges(this.Axes, this.Diagrams, GlobalContext);
        }
    }
}
