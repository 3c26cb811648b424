/*
 * Keeps a plot sheet's axes in qsw, its diagrams in qsx, its size and an axis scaler, and paints
 * them in layered passes. Callers add content through AddAxis and qsj, call Initialize to set the
 * size and scaler, call ScaleAxes so the scaler sets the axis ranges, and call Draw to render. qsp
 * and qsl measure the height that axis labels need. Null or invalid arguments are reported through
 * LogMessage: AddAxis, qsj and cqw then ignore the argument, while Initialize and ChangeScaler
 * store it anyway.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    public class Qsa : Qsb, Qsc, Qsd
    {
        /// <summary>
        /// Size set by Initialize and cqw; its components qcs and qct are both validated there.
        /// </summary>
        public Qcr qsv;
        /// <summary>
        /// Axis collection: AddAxis appends through diy, dhz gives the count, dja returns the axis
        /// at an index, and qsi clears it.
        /// </summary>
        public Diw qsw;
        /// <summary>
        /// Diagrams in insertion order; Draw paints them in this order and qsz indexes into this
        /// list.
        /// </summary>
        public DiagramList qsx;
        /// <summary>
        /// Scaler used by ScaleAxes. It is null until Initialize or ChangeScaler sets it, so one of
        /// them must run first.
        /// </summary>
        public IAxisScaler qsy;
        /// <summary>
        /// Index of the selected diagram in qsx. A value of -1 makes qsj select the next diagram it
        /// adds; __init sets 0, so before Initialize or qsh the first diagram added is not
        /// selected.
        /// </summary>
        public short qsz;
        /// <summary>
        /// Scratch list that Draw clears and refills before each DrawTickMarksAndGrid and
        /// DrawAdditionalYAxes call.
        /// </summary>
        public DiagramList qta;
        public Qsa(IGlobalContext GlobalContext)
        {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            // arm ignores both flags and only runs __init.
            arm(false, false, GlobalContext);
        }
        
        public virtual void __init (IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            this.qsv = new Qcr(GlobalContext);
            this.qsw = new Diw(GlobalContext);
            this.qsx = new DiagramList(GlobalContext);
            this.qsy = null;
            this.qsz = 0;
            this.qta = new DiagramList(GlobalContext);
        }
        
        public virtual object __getDeepCopy (IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            Qsa __instanceData = new Qsa(GlobalContext);
            __instanceData.__MOVE(this, GlobalContext);
            return __instanceData;
        }
        
        public virtual void __MOVE (System.Object obj, IGlobalContext GlobalContext) {
            Qsa __instanceData = (Qsa)obj;
            // Size, axes and both diagram lists are deep-copied; the scaler is shared by
            // reference.
            this.qsv = (Qcr)__instanceData.qsv.__getDeepCopy(GlobalContext);
            this.qsw = (Diw)__instanceData.qsw.__getDeepCopy(GlobalContext);
            this.qsx = (DiagramList)__instanceData.qsx.__getDeepCopy(GlobalContext);
            this.qsy = __instanceData.qsy;
            this.qsz = __instanceData.qsz;
            this.qta = (DiagramList)__instanceData.qta.__getDeepCopy(GlobalContext);
        }
        
        public virtual Boolean arm (bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            Boolean __theResult = false;
            return __theResult;
        }
        
        // Public Funktionen und Methoden
        public virtual void AddAxis (IPlotAxis axis, IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            // A null axis is only logged, never added.
            if (axis == c.Visuelembase.Constants2.NullObject) {
                c.Visuelembase.LogMessage(new __IecString((short)42, "VisuFbPlotSheet.AddAxis: IPlotAxis is NULL"), c.Cmplog.EventFlags.FlagC, GlobalContext);
            } else {
                this.qsw.diy(axis, GlobalContext);
            }
        }
        
        public virtual Boolean qtb (IPlotDiagram diagram, IPlotAxis axis, IGlobalContext GlobalContext) {
            Boolean result = false;
            IPlotAxis axisX = null;
            IPlotAxis axisY = null;
            axisX = diagram.GetAxisX(GlobalContext);
            axisY = diagram.GetAxisY(GlobalContext);
            // Compares by reference against the diagram's X and Y axes; the non-short-circuit |
            // means both getters always run.
            result = (axisX == axis) | (axisY == axis);
            return result;
        }
        
        public virtual void qsh (IGlobalContext GlobalContext) {
            // Empties the diagram list and sets qsz to -1 so the next diagram added through qsj
            // becomes selected; the axes stay.
            this.qsx.Clear(GlobalContext);
            this.qsz = -1;
        }
        
        public virtual IPlotDiagramEnumerable qsf (IGlobalContext GlobalContext) {
            IPlotDiagramEnumerable result = null;
            // Returns the live list rather than a copy, so later adds and clears show through it.
            result = this.qsx;
            return result;
        }
        
        public virtual void cqw (Qcr size, IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            size = (Qcr)(size.__getDeepCopy(GlobalContext));
            // Only negative dimensions are rejected, and the old size is kept; zero passes.
            // Example: (0, 50) is stored and (-1, 50) is not.
            if ((size.qcs < 0.0f) | (size.qct < 0.0f)) {
                c.Visuelembase.LogMessage(new __IecString((short)36, "VisuFbPlotSheet.Resize: Invalid size"), c.Cmplog.EventFlags.FlagC, GlobalContext);
            } else {
                this.qsv = (Qcr)(size.__getDeepCopy(GlobalContext));
            }
        }
        
        public virtual void Draw (IDrawContext drawContext, IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            int count = 0;
            int index = 0;
            int diagramIndex = 0;
            IPlotDiagram diagram = null;
            IPlotDiagram3 diagram3 = null;
            IPlotAxis axis = null;
            int diagramCount = 0;
            cmpvisuhandler.VisuRectangle clipRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
            Qcr minCorner = new Qcr(GlobalContext);
            Qcr diagramSize = new Qcr(GlobalContext);
            Qth state = new Qth(GlobalContext);
            Qtm diagramConfig = new Qtm(GlobalContext);
            Boolean useBackground = false;
            Qts each_axis_config = new Qts(GlobalContext);
            short level = 0;
            // The background pass runs only if at least one diagram's config has qtp set. The
            // whole context is then cleared to white and every diagram draws its background, not
            // only those with qtp.
            count = this.qsx.Count(GlobalContext);
            index = 0;
            for (; index <= (count - 1); index++) {
                LongWrapper errorResult = new LongWrapper(0L);
                IPlotDiagram diagramItem = this.qsx.GetAt(__ConversionFunctions.DINT_TO_UDINT((int)(index)), errorResult, GlobalContext);
                diagram = diagramItem;
                diagramConfig = (Qtm)(diagram.GetConfig(GlobalContext));
                if (diagramConfig.qtp) {
                    useBackground = true;
                }
            }
            if (useBackground) {
                drawContext.Clear(c.Visuelembase.Constants2.ColorWhite, GlobalContext);
                count = this.qsx.Count(GlobalContext);
                index = 0;
                for (; index <= (count - 1); index++) {
                    LongWrapper errorResult = new LongWrapper(0L);
                    IPlotDiagram diagramItem = this.qsx.GetAt(__ConversionFunctions.DINT_TO_UDINT((int)(index)), errorResult, GlobalContext);
                    diagram = diagramItem;
                    diagram.DrawBackground(drawContext, GlobalContext);
                }
            }
            // Grids are drawn in two rounds, axes with qtt 1 first and qtt 0 second, so level-0
            // grids lie on top, and axes with any other qtt get no grid. Each axis receives only
            // the diagrams that use it as their X or Y axis.
            level = 1;
            for (; level >= 0; level -= 1) {
                count = this.qsw.dhz(GlobalContext);
                index = 0;
                for (; index <= (count - 1); index++) {
                    LongWrapper axisErrorResult = new LongWrapper(0L);
                    IPlotAxis axisItem = this.qsw.dja(__ConversionFunctions.DINT_TO_UDINT((int)(index)), axisErrorResult, GlobalContext);
                    axis = axisItem;
                    each_axis_config = (Qts)(axis.GetConfig(GlobalContext));
                    if (each_axis_config.qtt == level) {
                        this.qta.Clear(GlobalContext);
                        diagramCount = this.qsx.Count(GlobalContext);
                        diagramIndex = 0;
                        for (; diagramIndex <= (diagramCount - 1); diagramIndex++) {
                            LongWrapper errorResult = new LongWrapper(0L);
                            IPlotDiagram diagramItem = this.qsx.GetAt(__ConversionFunctions.DINT_TO_UDINT((int)(diagramIndex)), errorResult, GlobalContext);
                            diagram = diagramItem;
                            if (this.qtb(diagram, axis, GlobalContext)) {
                                this.qta.Add(diagram, GlobalContext);
                            }
                        }
                        axis.DrawTickMarksAndGrid(drawContext, this.qta, GlobalContext);
                    }
                }
            }
            count = this.qsx.Count(GlobalContext);
            index = 0;
            for (; index <= (count - 1); index++) {
                LongWrapper errorResult = new LongWrapper(0L);
                IPlotDiagram diagramItem = this.qsx.GetAt(__ConversionFunctions.DINT_TO_UDINT((int)(index)), errorResult, GlobalContext);
                diagram = diagramItem;
                // qta is reset to just this diagram; diagrams that do not implement IPlotDiagram3
                // are skipped.
                this.qta.Clear(GlobalContext);
                this.qta.Add(diagram, GlobalContext);
                if ((diagram3 = diagram as IPlotDiagram3) != null) {
                    diagram3.DrawAdditionalYAxes(drawContext, this.qta, GlobalContext);
                }
            }
            count = this.qsx.Count(GlobalContext);
            index = 0;
            for (; index <= (count - 1); index++) {
                LongWrapper errorResult = new LongWrapper(0L);
                IPlotDiagram diagramItem = this.qsx.GetAt(__ConversionFunctions.DINT_TO_UDINT((int)(index)), errorResult, GlobalContext);
                diagram = diagramItem;
                minCorner = (Qcr)(diagram.GetMinCorner(GlobalContext));
                diagramSize = (Qcr)(diagram.GetSize(GlobalContext));
                // The clip spans the diagram's min corner plus its size, converted to integers.
                // For example, min corner (10, 20) and size (100, 50) give (10, 20) to (110, 70).
                // AddUnclipRect removes the clip before the next diagram.
                clipRect.TopLeft.X = __ConversionFunctions.REAL_TO_INT((System.Single)(minCorner.qcs));
                clipRect.TopLeft.Y = __ConversionFunctions.REAL_TO_INT((System.Single)(minCorner.qct));
                clipRect.BottomRight.X = (short)(clipRect.TopLeft.X + __ConversionFunctions.REAL_TO_INT((System.Single)(diagramSize.qcs)));
                clipRect.BottomRight.Y = (short)(clipRect.TopLeft.Y + __ConversionFunctions.REAL_TO_INT((System.Single)(diagramSize.qct)));
                drawContext.AddClipRect(clipRect, GlobalContext);
                diagram.DrawPlots(drawContext, GlobalContext);
                drawContext.AddUnclipRect(clipRect, GlobalContext);
            }
            // Every axis line is drawn before any description, and all of them after the plots, so
            // labels lie over both.
            count = this.qsw.dhz(GlobalContext);
            index = 0;
            for (; index <= (count - 1); index++) {
                LongWrapper errorResult = new LongWrapper(0L);
                IPlotAxis axisItem = this.qsw.dja(__ConversionFunctions.DINT_TO_UDINT((int)(index)), errorResult, GlobalContext);
                axis = axisItem;
                axis.DrawAxis(drawContext, GlobalContext);
            }
            count = this.qsw.dhz(GlobalContext);
            index = 0;
            for (; index <= (count - 1); index++) {
                LongWrapper errorResult = new LongWrapper(0L);
                IPlotAxis axisItem = this.qsw.dja(__ConversionFunctions.DINT_TO_UDINT((int)(index)), errorResult, GlobalContext);
                axis = axisItem;
                axis.DrawDescription(drawContext, GlobalContext);
            }
        }
        
        /// <summary>
        /// Takes the label height of the first axis with qtt 1 that implements IPlotAxis2, then
        /// adds the tallest additional Y-axis label height among the diagrams. Example: labels of
        /// 14 plus a qva value of 4 give axisOffset 18, and diagrams measuring 10 and 12 add 12, so
        /// 26 is returned. With no such axis, both height and axisOffset stay 0.
        /// </summary>
        public virtual short qsp (IStringApproxMeasurer measurer, short[] fontData, float textSize, short[] additionalData, short additionalCount, IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            short height = 0;
            int count = 0;
            int index = 0;
            IPlotAxis axis = null;
            IPlotAxis2 axis2 = null;
            Qts each_axis_config = new Qts(GlobalContext);
            Int64 upperBound = 0L;
            Int64 diagramIndex = 0L;
            IPlotDiagram diagram = null;
            IPlotDiagram3 diagram3 = null;
            long errorCode = 0L;
            short labelHeight = 0;
            short maxLabelHeight = 0;
            short axisOffset = 0;
            count = this.qsw.dhz(GlobalContext);
            index = 0;
            for (; index <= (count - 1); index++) {
                LongWrapper err_ret_wrapper = new LongWrapper(0L);
                IPlotAxis axisItem = this.qsw.dja(__ConversionFunctions.DINT_TO_UDINT((int)(index)), err_ret_wrapper, GlobalContext);
                axis = axisItem;
                each_axis_config = (Qts)(axis.GetConfig(GlobalContext));
                if (each_axis_config.qtt == 1) {
                    if ((axis2 = axis as IPlotAxis2) != null) {
                        height = axis2.MeasureAxisLabels(measurer, fontData, (float)(textSize), GlobalContext);
                        axisOffset = (short)(height + c.Visufplot.qva(axis, GlobalContext));
                        break;
                    }
                }
            }
            // The loop runs only when at least one diagram exists. The index wraps within 32 bits
            // like a UDINT, and diagrams whose GetAt error code is not ErrorCode0 are skipped.
            upperBound = __ConversionFunctions.DINT_TO_UDINT(this.qsx.Count(GlobalContext)) & 0xffffffff;
            if (0 < upperBound) {
                diagramIndex = 0;
                for (; diagramIndex <= (upperBound - 1); diagramIndex = (diagramIndex + 1) & 0xffffffff) {
                    LongWrapper err_ret_wrapper = new LongWrapper(0L);
                    IPlotDiagram diagramItem = this.qsx.GetAt(diagramIndex, err_ret_wrapper, GlobalContext);
                    errorCode = err_ret_wrapper.value;
                    diagram = diagramItem;
                    if (c.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == errorCode) {
                        if ((diagram3 = diagram as IPlotDiagram3) != null) {
                            labelHeight = diagram3.MeasureAdditionalYAxesLabels(measurer, fontData, (float)(textSize), additionalData, additionalCount, axisOffset, GlobalContext);
                            maxLabelHeight = Math.Max(maxLabelHeight, labelHeight);
                        }
                    }
                }
            }
            height += maxLabelHeight;
            return height;
        }
        
        public virtual void Initialize (Qcr size, IAxisScaler scaler, IDisplayDriver displayDriver, IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            // A null scaler and a zero or negative size are logged but still stored; qsz becomes
            // -1 so the next diagram added through qsj is selected.
            size = (Qcr)(size.__getDeepCopy(GlobalContext));
            if (scaler == c.Visuelembase.Constants2.NullObject) {
                c.Visuelembase.LogMessage(new __IecString((short)47, "VisuFbPlotSheet.Initialize: IAxisScaler is NULL"), c.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            if ((size.qcs <= 0.0f) | (size.qct <= 0.0f)) {
                c.Visuelembase.LogMessage(new __IecString((short)40, "VisuFbPlotSheet.Initialize: Invalid size"), c.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            this.qsv = (Qcr)(size.__getDeepCopy(GlobalContext));
            this.qsy = scaler;
            this.qsz = -1;
        }
        
        public virtual void ChangeScaler (IAxisScaler scaler, IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            // A null scaler is logged but still stored.
            if (scaler == c.Visuelembase.Constants2.NullObject) {
                c.Visuelembase.LogMessage(new __IecString((short)49, "VisuFbPlotSheet.ChangeScaler: IAxisScaler is NULL"), c.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            this.qsy = scaler;
        }
        
        public virtual Boolean arn (bool inCopyCode, IGlobalContext GlobalContext) {
            // Ignores inCopyCode and always returns false.
            Boolean result = false;
            return result;
        }
        
        public virtual void qsi (IGlobalContext GlobalContext) {
            // Removes all axes; the diagrams and qsz are kept.
            this.qsw.Clear(GlobalContext);
        }
        
        public virtual short qsl (IStringApproxMeasurer measurer, short[] fontData, float textSize, IGlobalContext GlobalContext) {
            short height = 0;
            short[] additionalData;
            int[] upper_bounds_helper = new int[1];
            upper_bounds_helper[0] = 1;
            // Passes a fresh one-element additionalData array and a count of 1, forwarding
            // everything else to qsp.
            additionalData = __ArrayCopy.__CREATE_1(upper_bounds_helper, GlobalContext);
            height = this.qsp(measurer, fontData, (float)(textSize), additionalData, (short)1, GlobalContext);
            return height;
        }
        
        public virtual void alb (IGlobalContext GlobalContext) {
        }
        
        public virtual void qsj (IPlotDiagram diagram, IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            // A null diagram is logged and not added. Otherwise it is appended, and if qsz is -1
            // it becomes the selected diagram at its new index. Example: after qsh, adding three
            // diagrams selects only the first, and qsz becomes 0.
            if (diagram == c.Visuelembase.Constants2.NullObject) {
                c.Visuelembase.LogMessage(new __IecString((short)48, "VisuFbPlotSheet.AddDiagram: IPlotDiagram is NULL"), c.Cmplog.EventFlags.FlagC, GlobalContext);
            } else {
                this.qsx.Add(diagram, GlobalContext);
                if (-1 == this.qsz) {
                    this.qsz = __ConversionFunctions.DINT_TO_INT((int)(this.qsx.Count(GlobalContext) - 1));
                    diagram.SetSelected(true, GlobalContext);
                }
            }
        }
        
        public virtual void ScaleAxes (IGlobalContext GlobalContext) {
            // Hands the current axes and diagrams to qsy, which sets the axis ranges.
            this.qsy.SetAxisRanges(this.qsw, this.qsx, GlobalContext);
        }
    }
}
