/*
 * Implements a plot element that owns a diagram sheet, a linear X axis, a linear Y axis, a
 * multi-Y-axis diagram, a pen and a cursor list, and reaches most of them through interface-typed
 * fields that __init points at those same objects. The constructor resets every field through
 * __init. Initialize then configures the axes and the diagram and registers them with the sheet,
 * after which callers add plots, cursors and axes. AddPlot, EndUpdate, RemoveAllPlots and
 * MeasureLabels all call LayoutPlots, which turns the element rectangle and the margin fields into
 * axis positions and lengths: one common Y axis, or one stacked band per registered axis in
 * multi-channel mode. BeginUpdate sets IsUpdating, which makes ScaleAxes, Paint and LayoutPlots
 * return without work until EndUpdate clears it and lays out and scales once.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    /// <summary>
    /// Fields come in pairs: concrete objects created in __init (DiagramList, DriverState,
    /// XAxisLinear, YAxisLinear, MultiYAxisDiagram, XSeries, YSeries, PenRenderer) and the
    /// interface fields that most methods call through (PlotCollection, DisplayDriver, XAxis,
    /// YAxis, CommonYAxis, PlotDiagram, XSeriesView, YSeriesView, Pen). Outside __init and __MOVE,
    /// SetAxisX is the only method that reassigns one of these interface fields.
    /// </summary>
    public class FPlotBlock : IVisuFPlotElement, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot4, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot3, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot {

        /// <summary>
        /// Two-element backing arrays filled by __init; Initialize hands them to XSeries and
        /// YSeries with a length of 2.
        /// </summary>
        public long [] XValues;
        public long [] YValues;
        public PlotSheet DiagramList;
        public PlotDisplayDriver DriverState;
        public PlotAxis XAxisLinear;
        public PlotAxis YAxisLinear;
        /// <summary>
        /// Concrete multi-Y-axis diagram that PlotDiagram aliases after __init; the
        /// additional-Y-axis methods call it directly rather than going through PlotDiagram.
        /// </summary>
        public PlotDiagram MultiYAxisDiagram;
        public CircularUdintEnumerator XSeries;
        public CircularUdintEnumerator YSeries;
        public PlotPen PenRenderer;
        /// <summary>
        /// Sheet that receives the axes and diagrams and is asked to draw, scale and enumerate
        /// diagrams; __init points it at DiagramList.
        /// </summary>
        public IPlotDiagramHost PlotCollection;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver DisplayDriver;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis XAxis;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis YAxis;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis CommonYAxis;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram PlotDiagram;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable XSeriesView;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable YSeriesView;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen Pen;
        /// <summary>
        /// Observer that single-channel layout tells the X position of the common Y axis; null
        /// after __init.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxisObserver AdditionalYAxisObserver;
        public IPlotFlagProvider AxisOverride;
        public AutoAxisScaler AxisScaler;
        /// <summary>
        /// Set by BeginUpdate and cleared by EndUpdate, Initialize and __init; while it is true,
        /// ScaleAxes, Paint and LayoutPlots do nothing, so a batch of changes is laid out once.
        /// </summary>
        public bool IsUpdating;
        /// <summary>
        /// Vertical axes registered by AddPlot, kept in call order; in multi-channel layout the
        /// list index is the band index, and index 0 takes the band that starts at ElementBase.Y.
        /// </summary>
        public PlotAxisCollection PlotRegistry;
        public PlotConfigList LegendItems;
        public DiagramConfigList MarkerList;
        public CursorList CursorList;
        /// <summary>
        /// Chooses between one stacked band per registered axis (true) and a single shared diagram
        /// with the common Y axis (false); AddPlot, LayoutPlots and RemoveAllPlots branch on it.
        /// </summary>
        public bool MultiChannel;
        /// <summary>
        /// Multiplier for XLabelHeight in the top offset that LayoutPlots computes; SetAxisX sets
        /// it, and __init sets it to 1.
        /// </summary>
        public short LabelScale;
        /// <summary>
        /// XLabelHeight and XLabelWidth are set by SetCommonXAxisConfig, and both are added into
        /// the top offset in LayoutPlots.
        /// </summary>
        public short XLabelHeight;
        public short XLabelWidth;
        /// <summary>
        /// Subtracted from both the usable width and the usable height in LayoutPlots.
        /// </summary>
        public short FrameSize;
        /// <summary>
        /// Default space between the element's left edge and the Y axis, passed to LayoutPlots as
        /// ssy; MeasureLabels replaces it with a measured value when that value is non-zero.
        /// </summary>
        public short SeparatorOffset;
        public short LeftMargin;
        public short TopMargin;
        public short BottomMargin;
        /// <summary>
        /// PlotGap separates consecutive multi-channel bands, and MinPlotHeight is the smallest
        /// band length LayoutPlots will use even when bands then stop fitting.
        /// </summary>
        public short PlotGap;
        public short MinPlotHeight;
        /// <summary>
        /// Element rectangle: Paint and LayoutPlots use X and Y as the origin and Extra1 and Extra2
        /// as the width and height.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint ElementBase;

        /// <summary>
        /// Runs __init through ResetState, so a new instance has default margins and aliased
        /// interface fields, but its axes and diagram are not registered with PlotCollection until
        /// Initialize runs.
        /// </summary>
        public FPlotBlock(IGlobalContext GlobalContext) {
            this.ResetState(false, false, GlobalContext);
        }

        #region implements PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot4, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot3, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot
        public  virtual void SetFrameSize(short  ssw, IGlobalContext GlobalContext) {
            this.FrameSize = ssw;
        }

        /// <summary>
        /// Walks the sheet's diagrams in enumeration order and selects only the one whose
        /// zero-based position equals IPlot, clearing every other one. With three diagrams and
        /// IPlot 1, the second diagram is selected; a negative or too-large IPlot leaves none
        /// selected.
        /// </summary>
        public  virtual void SelectPlot(short  IPlot, IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable  LOC_diagrams/*VAR*/ = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator  LOC_enumerator/*VAR*/ = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram  LOC_plotdiag2_5/*VAR*/ = null;
            short  LOC_index/*VAR*/ = 0;
            LOC_diagrams = this.PlotCollection.GetDiagrams(GlobalContext);
            LOC_enumerator = LOC_diagrams.GetEnumerator(GlobalContext);
            LOC_enumerator.Reset(GlobalContext);
            while (LOC_enumerator.MoveNext(GlobalContext)) {
                LOC_plotdiag2_5 = LOC_enumerator.GetCurrent(GlobalContext);
                LOC_plotdiag2_5.SetSelected((LOC_index == IPlot), GlobalContext);
                LOC_index++;
            }
        }

        /// <summary>
        /// Keeps the observer for LayoutPlots and also passes it to the multi-Y-axis diagram when
        /// that field is set.
        /// </summary>
        public virtual void SetAdditionalYAxisObserver(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxisObserver  sqd, IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram3  LOC_pd3/*VAR*/ = null;
            this.AdditionalYAxisObserver = sqd;
            LOC_pd3 = this.MultiYAxisDiagram;
            if (LOC_pd3 != null) {
                LOC_pd3.SetAdditionalYAxisObserver(sqd, GlobalContext);
            }
        }

        /// <summary>
        /// Additional Y axes go straight to MultiYAxisDiagram, the same object PlotDiagram refers
        /// to after __init.
        /// </summary>
        public virtual void AddYAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis  sqe, IGlobalContext GlobalContext) {
            this.MultiYAxisDiagram.AddYAxis(sqe, GlobalContext);
        }

        /// <summary>
        /// Skipped while IsUpdating so that EndUpdate can scale once for the whole batch.
        /// </summary>
        public virtual void ScaleAxes(IGlobalContext GlobalContext) {
            if(!this.IsUpdating) {
                this.PlotCollection.ScaleAxes(GlobalContext);
            }
        }

        public virtual void BeginUpdate(IGlobalContext GlobalContext) {
            this.IsUpdating = true;
        }

        /// <summary>
        /// Draws nothing while IsUpdating. Otherwise it opens a drawing on the element rectangle
        /// and clips to that rectangle. It then draws the sheet, then each cursor in list order
        /// using the shared Pen and the element's Y, and finally removes the clip rectangle.
        /// </summary>
        public virtual void Paint(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext  LOC_draw/*VAR*/ = null;
            int  LOC_count/*VAR*/ = 0;
            int  LOC_i/*VAR*/ = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFCursor  LOC_icursor/*VAR*/ = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle  LOC_clip_rect/*VAR*/ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            if (!this.IsUpdating) {
                LOC_draw = this.DisplayDriver.BeginDrawing((int ) this.ElementBase.X, (int ) this.ElementBase.Y, (int ) this.ElementBase.Extra1, (int ) this.ElementBase.Extra2, GlobalContext);
                LOC_clip_rect.TopLeft.X = this.ElementBase.X;
                LOC_clip_rect.TopLeft.Y = this.ElementBase.Y;
                // Bottom-right is the origin plus Extra1 and Extra2; for example, X 10, Y 20,
                // Extra1 300 and Extra2 200 give 310, 220.
                LOC_clip_rect.BottomRight.X = ((short ) (this.ElementBase.X + this.ElementBase.Extra1));
                LOC_clip_rect.BottomRight.Y = ((short ) (this.ElementBase.Y + this.ElementBase.Extra2));
                LOC_draw.AddClipRect((PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle ) LOC_clip_rect, GlobalContext);
                this.PlotCollection.Draw(LOC_draw, GlobalContext);
                LOC_count = this.CursorList.GetCount(GlobalContext);
                LOC_i = 0;
                // Runs from 0 to count-1, so with zero cursors the body never runs.
                for (;LOC_i <= LOC_count-1;LOC_i += (1)) {
                    LOC_icursor = this.CursorList.GetAt(__ConversionFunctions.DINT_TO_UDINT(LOC_i), new LongWrapper(0L), GlobalContext);
                    LOC_icursor.Draw(LOC_draw, this.Pen, this.ElementBase.Y, GlobalContext);
                }
                // Pairs with the AddClipRect call above and uses the same rectangle.
                LOC_draw.AddUnclipRect((PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle ) LOC_clip_rect, GlobalContext);
            }
        }

        /// <summary>
        /// Writes the three values into DriverState, the object DisplayDriver refers to after
        /// __init.
        /// </summary>
        public virtual void SetDisplayDriverConfig(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement  gxd, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2  qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget  qp, IGlobalContext GlobalContext) {
            this.DriverState.Renderer = gxd;
            this.DriverState.Resources = qo;
            this.DriverState.ClipStack = qp;
        }

        public virtual void OnInitializeComplete(IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Applies a deep copy of the config to the Y axis, not the caller's object; the cast
        /// throws InvalidCastException for any implementation other than PlotAxisConfig.
        /// </summary>
        public virtual void SetCommonYAxisConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig  rxw, IGlobalContext GlobalContext) {
            rxw = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ) ((PlotAxisConfig) rxw).__getDeepCopy(GlobalContext));
            this.YAxis.SetConfig(((PlotAxisConfig) rxw), GlobalContext);
        }

        /// <summary>
        /// Returns the concrete YAxisLinear; this field, YAxis and CommonYAxis refer to one object
        /// after __init.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis GetAxisY(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis  LOC_axis/*VAR*/ = null;
            LOC_axis = this.YAxisLinear;
            return LOC_axis;
        }

        /// <summary>
        /// Returns XAxis, so any axis installed by SetAxisX is what callers get.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis GetAxisX(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis  LOC_axis/*VAR*/ = null;
            LOC_axis = this.XAxis;
            return LOC_axis;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis GetAxisYCommon(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis  LOC_common_axis/*VAR*/ = null;
            LOC_common_axis = this.CommonYAxis;
            return LOC_common_axis;
        }

        /// <summary>
        /// Returns the zero-based position of the first selected diagram, or -1 when none is
        /// selected. For diagrams a, b and c with b selected, a raises the count to 1, b sets found
        /// without incrementing it, and 1 is returned.
        /// </summary>
        public virtual short GetSelectedPlotIndex(IGlobalContext GlobalContext) {
            short  LOC_index/*VAR*/ = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable  LOC_diagrams/*VAR*/ = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator  LOC_enumerator/*VAR*/ = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram  LOC_diag/*VAR*/ = null;
            bool  LOC_found/*VAR*/ = false;
            short  LOC_count/*VAR*/ = 0;
            
            LOC_diagrams = this.PlotCollection.GetDiagrams(GlobalContext);
            LOC_enumerator = LOC_diagrams.GetEnumerator(GlobalContext);
            LOC_enumerator.Reset(GlobalContext);
            LOC_found = false;
            LOC_count = 0;
            // MoveNext is evaluated before found is tested, so after a hit the enumerator advances
            // once more before the loop ends; by then the count is already fixed.
            while (LOC_enumerator.MoveNext(GlobalContext) && !LOC_found) {
                LOC_diag = LOC_enumerator.GetCurrent(GlobalContext);
                LOC_found = LOC_diag.IsSelected(GlobalContext);
                if (!LOC_found) {
                    LOC_count++;
                }
            }
            if (!LOC_found) {
                LOC_count = ((short ) -(1));
            }
            LOC_index = LOC_count;
            return LOC_index;
        }

        /// <summary>
        /// Applies a deep copy of the diagram config to PlotDiagram rather than the caller's
        /// object; the cast requires a PlotDiagramConfig.
        /// </summary>
        public virtual void SetCommonDiagramConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotDiagramConfig  rwg, IGlobalContext GlobalContext) {
            rwg = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotDiagramConfig ) ((PlotDiagramConfig) rwg).__getDeepCopy(GlobalContext));
            this.PlotDiagram.SetConfig(((PlotDiagramConfig) rwg), GlobalContext);
        }

        /// <summary>
        /// Forwards only when the multi-Y-axis diagram reports additional axes and the plot array
        /// is not the NullObject constant; otherwise the call has no effect.
        /// </summary>
        public virtual void AssignPlotsToAdditionalYAxes(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable [] sqf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot [] sqg, short  rue, IGlobalContext GlobalContext) {
            __GlobalContext  LOC_globals/*VAR*/ = (__GlobalContext) (object) GlobalContext;
            if (this.MultiYAxisDiagram.HasAdditionalYAxes(GlobalContext) && (object) sqg != (object) LOC_globals.Visuelembase.Constants2.NullObject) {
                this.MultiYAxisDiagram.AssignPlotsToAdditionalYAxes(sqf, sqg, rue, GlobalContext);
            }
        }

        /// <summary>
        /// Only stores the flag; nothing is laid out or re-registered here. AddPlot, LayoutPlots
        /// and RemoveAllPlots read the flag the next time they run.
        /// </summary>
        public virtual void SetMultiChannel(bool  ssx, IGlobalContext GlobalContext) {
            if(!(ssx == this.MultiChannel)) {
                this.MultiChannel = ssx;
            }
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver GetDisplayDriver(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver  LOC_driver/*VAR*/ = null;
            LOC_driver = this.DisplayDriver;
            return LOC_driver;
        }

        /// <summary>
        /// Registers rta as the plot's vertical axis in PlotRegistry. In multi-channel mode it
        /// hands the plot to its own diagram rst and adds both rta and rst to the sheet; in
        /// single-channel mode it adds the plot to the common diagram. It then lays out and scales.
        /// A deep copy of the plot config is used.
        /// </summary>
        public virtual void AddPlot(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis  rta, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram  rst, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot  rto, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig  rjb, IGlobalContext GlobalContext) {
            __GlobalContext  LOC_globals/*VAR*/ = (__GlobalContext) (object) GlobalContext;
            rjb = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig ) ((PlotConfig) rjb).__getDeepCopy(GlobalContext));
            PlotVector  LOC_pos/*VAR*/ = new PlotVector(GlobalContext);
            short [] LOC_stringapprox/*VAR*/ = new short [1];
            // Axis type 1 is the vertical kind this method expects; any other type is only logged,
            // and the plot is still added.
            if ((1 != rta.GetAxisType(GlobalContext))) {
                LOC_globals.Visuelembase.LogMessage(new __IecString(44, "VisuFbPlot.AddPlot: Expected a vertical axis"), LOC_globals.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            // The axis starts at the origin with length 1, and the LayoutPlots call below gives it
            // its real position and length unless IsUpdating defers that.
            LOC_pos.X = 0.0F;
            LOC_pos.Y = 0.0F;
            rta.SetPos(LOC_pos, GlobalContext);
            rta.SetLength(1.0F, GlobalContext);
            this.PlotRegistry.AddAxis(rta, GlobalContext);
            if (this.MultiChannel) {
                rst.AddPlot(rto, rjb, GlobalContext);
                this.PlotCollection.AddAxis(rta, GlobalContext);
                this.PlotCollection.AddDiagram(rst, GlobalContext);
            }
            else {
                this.PlotDiagram.AddPlot(rto, rjb, GlobalContext);
            }
            // A one-element width array and a count of 0 mean no additional Y axes are described,
            // and SeparatorOffset serves as the Y axis offset.
            this.LayoutPlots(this.SeparatorOffset, (short []) LOC_stringapprox, 0, ((short ) 0), GlobalContext);
            this.ScaleAxes(GlobalContext);
        }

        /// <summary>
        /// The scaler change is passed on even while updating; only the rescale waits. ScaleAxes
        /// checks IsUpdating again internally.
        /// </summary>
        public virtual void ChangeScaler(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisScaler  rvb, IGlobalContext GlobalContext) {
            this.PlotCollection.ChangeScaler(rvb, GlobalContext);
            if (!this.IsUpdating) {
                this.ScaleAxes(GlobalContext);
            }
        }

        /// <summary>
        /// Configures the owned objects and registers PlotDiagram, XAxis and YAxis with the sheet.
        /// The scaler's X range is set to 0..1 and the sheet gets a 100 by 100 size. It clears
        /// IsUpdating and MultiChannel, so layout and painting are no longer deferred after it
        /// runs.
        /// </summary>
        public virtual void Initialize(IGlobalContext GlobalContext) {
            __GlobalContext  LOC_globals/*VAR*/ = (__GlobalContext) (object) GlobalContext;
            PlotInterval  LOC_xrange/*VAR*/ = new PlotInterval(GlobalContext);
            PlotVector  LOC_size/*VAR*/ = new PlotVector(GlobalContext);
            PlotAxisConfig  LOC_xopt/*VAR*/ = new PlotAxisConfig(GlobalContext);
            PlotDiagramConfig  LOC_diagramconfig/*VAR*/ = new PlotDiagramConfig(GlobalContext);
            PenConfig  LOC_pen/*VAR*/ = new PenConfig(GlobalContext);
            LOC_xrange.Start = 0.0F;
            LOC_xrange.End = 1.0F;
            this.AxisScaler.SetXRange(LOC_xrange, GlobalContext);
            LOC_size.X = 100.0F;
            LOC_size.Y = 100.0F;
            this.DiagramList.Initialize(LOC_size, this.AxisScaler, this.DisplayDriver, GlobalContext);
            this.IsUpdating = false;
            // Points the series enumerators at the two backing arrays with length 2, which matches
            // the array size set in __init.
            this.XSeries.Values = this.XValues;
            this.XSeries.Length = ((short ) 2);
            this.YSeries.Values = this.YValues;
            this.YSeries.Length = ((short ) 2);
            LOC_xopt.AxisKind = Orientations.Horizontal;
            LOC_xopt.Spacing = 1.0F;
            LOC_xopt.LabelIndices = this.XSeriesView;
            LOC_xopt.TickIndices = this.YSeriesView;
            LOC_xopt.IsVisible = false;
            LOC_xopt.ValueFormatter = null;
            LOC_xopt.Offset = (LOC_globals.Visuelembase.Constants2.ColorArgbRed & 0xFFFFFFFF);
            LOC_xopt.Text.__MOVE(__GlobalContext.EmptyText);
            LOC_xopt.IsDirty = false;
            // Both linear axes start at zero size with length 1.0, and they share one config
            // object that differs only in AxisKind; LayoutPlots later moves and sizes them.
            LOC_size.X = 0.0F;
            LOC_size.Y = 0.0F;
            this.XAxisLinear.Initialize(LOC_xopt, LOC_size, 1.0F, this.DisplayDriver, GlobalContext);
            LOC_xopt.AxisKind = Orientations.Vertical;
            this.YAxisLinear.Initialize(LOC_xopt, LOC_size, 1.0F, this.DisplayDriver, GlobalContext);
            LOC_diagramconfig.BackgroundColor = (LOC_globals.Visuelembase.Constants2.ColorWhite & 0xFFFFFFFF);
            LOC_diagramconfig.SelectedBackgroundColor = 0xFFF5F5DCL;
            // Takes XAxis and YAxis, which after __init are the XAxisLinear and YAxisLinear
            // objects initialized just above.
            this.MultiYAxisDiagram.Initialize(LOC_diagramconfig, this.XAxis, this.YAxis, this.DisplayDriver, GlobalContext);
            // RemoveAllPlots adds this diagram and both axes to the sheet again when in
            // single-channel mode.
            this.PlotCollection.AddDiagram(this.PlotDiagram, GlobalContext);
            this.PlotCollection.AddAxis(this.XAxis, GlobalContext);
            this.PlotCollection.AddAxis(this.YAxis, GlobalContext);
            LOC_pen.Color = (LOC_globals.Visuelembase.Constants2.ColorArgbRed & 0xFFFFFFFF);
            LOC_pen.Width = LineStyles.Solid;
            this.Pen.ApplyConfig(LOC_pen, GlobalContext);
            this.MultiChannel = false;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool ResetFlag(bool  baj, IGlobalContext GlobalContext) {
            bool  LOC_result/*VAR*/ = false;
            return LOC_result;
        }

        /// <summary>
        /// Clears IsUpdating first, because LayoutPlots and ScaleAxes return early while it is set.
        /// It then lays out with the default SeparatorOffset and no additional Y axes, and
        /// rescales.
        /// </summary>
        public virtual void EndUpdate(IGlobalContext GlobalContext) {
            short [] LOC_stringapprox/*VAR*/ = new short [1];
            this.IsUpdating = false;
            this.LayoutPlots(this.SeparatorOffset, (short []) LOC_stringapprox, 0, ((short ) 0), GlobalContext);
            this.ScaleAxes(GlobalContext);
        }

        /// <summary>
        /// Applies a deep copy to XAxis, then stores Title.Rotation and Limits.Padding, each
        /// converted with REAL_TO_INT, as XLabelHeight and XLabelWidth. Nothing is laid out here;
        /// the new top offset takes effect on the next LayoutPlots call.
        /// </summary>
        public virtual void SetCommonXAxisConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig  rxw, IGlobalContext GlobalContext) {
            rxw = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ) ((PlotAxisConfig) rxw).__getDeepCopy(GlobalContext));
            this.XAxis.SetConfig(((PlotAxisConfig) rxw), GlobalContext);
            this.XLabelHeight = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((PlotAxisConfig) rxw).Title.Rotation);
            this.XLabelWidth = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((PlotAxisConfig) rxw).Limits.Padding);
        }

        /// <summary>
        /// Measures label space and then lays out with it. If the sheet implements
        /// IPlotTextMeasurer, that call returns the Y axis offset and fills up to 20 widths for
        /// additional Y axes, and 20 is passed on as their count. Otherwise, if the sheet
        /// implements IPlotTextLengthMeasurer, only the offset is measured. Both calls use the X
        /// scale of the client's draw context.
        /// </summary>
        public virtual void MeasureLabels(PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer  rvh, short [] rvi, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2  ana, IGlobalContext GlobalContext) {
            short  LOC_xaxispos/*VAR*/ = 0;
            IPlotTextLengthMeasurer LOC_axes_drawer2 = null;
            IPlotTextMeasurer LOC_axes_drawer = null;
            ZoomableElement  LOC_area_size/*VAR*/ = new 
                ZoomableElement(GlobalContext);
            short [] LOC_stringapprox_additional_y_axis/*VAR*/ = new short [20];
            short  LOC_posadditionyaxis/*VAR*/ = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis2 LOC_axis2 = null;
            short  LOC_xaxispos_additional_y_axis/*VAR*/ = 0;
            
            LOC_area_size = ana.GlobalData.ChartMath.GetDrawContext(GlobalContext);
            LOC_posadditionyaxis = ((short ) 0);
            if ((object) (LOC_axes_drawer = this.PlotCollection as IPlotTextMeasurer) != null) {
                LOC_xaxispos = LOC_axes_drawer.MeasureTextWidth(rvh, rvi, ((float ) LOC_area_size.GetScaleX(GlobalContext)), LOC_stringapprox_additional_y_axis, ((short ) 20), GlobalContext);
                LOC_posadditionyaxis = ((short )20);
            } else {
                if ((object) (LOC_axes_drawer2 = this.PlotCollection as IPlotTextLengthMeasurer) != null) {
                    LOC_xaxispos = LOC_axes_drawer2.MeasureTextLength(rvh, rvi, ((float ) LOC_area_size.GetScaleX(GlobalContext)), GlobalContext);
                }
            }
            // The value measured here is passed through LayoutPlots to the X axis flag provider's
            // IsEnabled; it stays 0 when XAxis is not an IPlotAxis2.
            if ((object) (LOC_axis2 = this.XAxis as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis2) != null) {
                LOC_xaxispos_additional_y_axis = LOC_axis2.MeasureAxisLabels(rvh, rvi, ((float ) LOC_area_size.GetScaleX(GlobalContext)), GlobalContext);
            }
            // A result of 0, including the case where neither measurer interface matched, falls
            // back to SeparatorOffset.
            if (LOC_xaxispos == ((short ) 0)) {
                LOC_xaxispos = this.SeparatorOffset;
            }
            this.LayoutPlots(LOC_xaxispos, LOC_stringapprox_additional_y_axis, LOC_posadditionyaxis, LOC_xaxispos_additional_y_axis, GlobalContext);
        }

        /// <summary>
        /// The same background settings go to both the multi-Y-axis diagram and the linear Y axis.
        /// </summary>
        public virtual void SetDrawBackground(bool  sog, long  soh, long  soi, IGlobalContext GlobalContext) {
            this.MultiYAxisDiagram.SetDrawBackground(sog, soh, soi, GlobalContext);
            this.YAxisLinear.SetDrawBackground(sog, soh, soi, GlobalContext);
        }

        /// <summary>
        /// Searches by reference and removes only the first matching entry; a cursor that is not in
        /// the list leaves the list unchanged. The index is not advanced on a hit, so it still
        /// points at the match for RemoveAt.
        /// </summary>
        public virtual void RemoveCursor(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFCursor  ssz, IGlobalContext GlobalContext) {
            int  LOC_count/*VAR*/ = 0;
            int  LOC_i/*VAR*/ = 0;
            bool  LOC_found/*VAR*/ = false;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFCursor  LOC_cursor/*VAR*/ = null;
            LOC_count = this.CursorList.GetCount(GlobalContext);
            LOC_found = false;
            LOC_i = 0;
            while (!((LOC_found || LOC_i >= LOC_count))) {
                LOC_cursor = this.CursorList.GetAt(__ConversionFunctions.DINT_TO_UDINT(LOC_i), new LongWrapper(0L), GlobalContext);
                LOC_found = (LOC_cursor == ssz);
                if (!LOC_found) {
                    LOC_i += (1);
                }
            }
            if (LOC_found) {
                this.CursorList.RemoveAt(__ConversionFunctions.DINT_TO_UDINT(LOC_i), GlobalContext);
            }
        }

        /// <summary>
        /// Installs rgw as the X axis and sets LabelScale from sta. The axis gets the same default
        /// horizontal config that Initialize uses, the display driver, and length 1 at the origin.
        /// It also gets IsEnabled(0) when it is a flag provider. PlotDiagram is then given the axis
        /// when it implements IPlotDiagram2. The sheet's registered axes and existing cursors are
        /// not changed here.
        /// </summary>
        public virtual void SetAxisX(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis  rgw, short  sta, IGlobalContext GlobalContext) {
            __GlobalContext  LOC_globals/*VAR*/ = (__GlobalContext) (object) GlobalContext;
            PlotVector  LOC_pos/*VAR*/ = new PlotVector(GlobalContext);
            PlotAxisConfig  LOC_xopt/*VAR*/ = new PlotAxisConfig(GlobalContext);
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram2  LOC_pd2/*VAR*/ = null;
            IPlotFlagProvider  LOC_defaultx/*VAR*/ = null;
            this.XAxis = rgw;
            this.LabelScale = sta;
            LOC_xopt.AxisKind = Orientations.Horizontal;
            LOC_xopt.Spacing = 1.0F;
            LOC_xopt.LabelIndices = this.XSeriesView;
            LOC_xopt.TickIndices = this.YSeriesView;
            LOC_xopt.IsVisible = false;
            LOC_xopt.ValueFormatter = null;
            LOC_xopt.Offset = (LOC_globals.Visuelembase.Constants2.ColorArgbRed & 0xFFFFFFFF);
            LOC_xopt.Text.__MOVE(__GlobalContext.EmptyText);
            LOC_xopt.IsDirty = false;
            LOC_pos.X = 0.0F;
            LOC_pos.Y = 0.0F;
            this.XAxis.Initialize2(LOC_xopt, this.DisplayDriver, GlobalContext);
            this.XAxis.SetLength(1.0F, GlobalContext);
            this.XAxis.SetPos(LOC_pos, GlobalContext);
            if ((object) (LOC_defaultx = this.XAxis as IPlotFlagProvider) != null) {
                LOC_defaultx.IsEnabled(0, GlobalContext);
            }
            if ((object) (LOC_pd2 = this.PlotDiagram as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram2) != null) {
                LOC_pd2.SetAxisX(this.XAxis, GlobalContext);
            }
        }

        /// <summary>
        /// Binds the cursor to the XAxis current at this moment, appends it, and selects it only
        /// when it is now the sole cursor. The first cursor added starts selected; a second one
        /// starts unselected.
        /// </summary>
        public virtual void AddCursor(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFCursor  ssa, int  cjn, IGlobalContext GlobalContext) {
            ssa.Initialize(cjn, this.XAxis, GlobalContext);
            this.CursorList.AddItem(ssa, GlobalContext);
            ssa.SetSelected((this.CursorList.GetCount(GlobalContext) == 1), GlobalContext);
        }

        public virtual int GetCursorCount(IGlobalContext GlobalContext) {
            int  LOC_result/*VAR*/ = 0;
            LOC_result = this.CursorList.GetCount(GlobalContext);
            return LOC_result;
        }

        /// <summary>
        /// Goes directly to MultiYAxisDiagram, as AddYAxis does.
        /// </summary>
        public virtual void RemoveAdditionalYAxes(IGlobalContext GlobalContext) {
            this.MultiYAxisDiagram.RemoveAdditionalYAxes(GlobalContext);
        }

        /// <summary>
        /// Selects the entries that are reference-equal to stc and clears all the rest, so a cursor
        /// that is not in the list leaves every cursor unselected.
        /// </summary>
        public virtual void SelectCursor(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFCursor  stc, IGlobalContext GlobalContext) {
            int  LOC_count/*VAR*/ = 0;
            int  LOC_i/*VAR*/ = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFCursor  LOC_cursor/*VAR*/ = null;
            LOC_count = this.CursorList.GetCount(GlobalContext);
            LOC_i = 0;
            for (;LOC_i <= LOC_count-1;LOC_i += (1)) {
                LOC_cursor = this.CursorList.GetAt(__ConversionFunctions.DINT_TO_UDINT(LOC_i), new LongWrapper(0L), GlobalContext);
                LOC_cursor.SetSelected((LOC_cursor == stc), GlobalContext);
            }
        }

        /// <summary>
        /// Turns the element rectangle, the margins and the label space into axis positions. ssy is
        /// the space left of the Y axis, rvl and rvm are the additional-Y-axis widths and their
        /// count, and ssi goes to the X axis flag provider. Offset = TopMargin +
        /// XLabelHeight*LabelScale + XLabelWidth. Width = Extra1 - (LeftMargin + ssy + FrameSize).
        /// Height = Extra2 - (BottomMargin + offset + FrameSize). With defaults, Extra1 500 and
        /// Extra2 400 give offset 5, width 420 and height 385.
        /// </summary>
        public virtual void LayoutPlots(short  ssy, short [] rvl, short  rvm, short  ssi, IGlobalContext GlobalContext) {
            __GlobalContext  LOC_globals/*VAR*/ = (__GlobalContext) (object) GlobalContext;
            short  LOC_offset/*VAR*/ = 0;
            short  LOC_count/*VAR*/ = 0;
            short  LOC_space/*VAR*/ = 0;
            short  LOC_square_size/*VAR*/ = 0;
            short  LOC_height/*VAR*/ = 0;
            short  LOC_pos/*VAR*/ = 0;
            short  LOC_index/*VAR*/ = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis  LOC_axis2/*VAR*/ = null;
            PlotVector  LOC_pos2/*VAR*/ = new PlotVector(GlobalContext);
            short  LOC_len/*VAR*/ = 0;
            short  LOC_endpos/*VAR*/ = 0;
            IPlotFlagProvider  LOC_defaultx/*VAR*/ = null;
            if (this.IsUpdating) {
                return;
            }
            LOC_count = __ConversionFunctions.DINT_TO_INT(this.PlotRegistry.GetCount(GlobalContext));
            // In multi-channel mode with no registered axes there is nothing to place, and
            // returning here also keeps the band division below from dividing by zero.
            if (this.MultiChannel && (( ((int ) 0)) == LOC_count)) {
                return;
            }
            LOC_offset = ((short ) (((this.TopMargin + (this.XLabelHeight * this.LabelScale)) + this.XLabelWidth)));
            LOC_space = ((short ) ((this.ElementBase.Extra1 - ((this.LeftMargin + ssy) + this.FrameSize))));
            LOC_square_size = ((short ) ((this.ElementBase.Extra2 - ((this.BottomMargin + LOC_offset) + this.FrameSize))));
            LOC_height = LOC_square_size;
            if (this.MultiChannel) {
                // Band length = (height - (count-1)*PlotGap) / count using integer division, then
                // raised to MinPlotHeight. With height 385 and gap 10, three axes give (385-20)/3
                // = 121; five axes give (385-40)/5 = 69, which is raised to 80.
                LOC_len = ((short ) ((((LOC_height - ((LOC_count - 1) * this.PlotGap))) / LOC_count)));
                LOC_len = System.Math.Max(this.MinPlotHeight, LOC_len);
                LOC_pos = this.ElementBase.Y;
                LOC_index = ((short ) 0);
                // Bands are placed from ElementBase.Y onward while each band's end, measured from
                // Y + BottomMargin, stays within the height. With five bands of 80 and a gap of
                // 10, the ends at 70, 160, 250 and 340 fit; the fifth would end at 430, which
                // exceeds 385, so only four bands are placed.
                for (;LOC_index != LOC_count && ((LOC_pos + LOC_len) - (this.ElementBase.Y + this.BottomMargin)) <= LOC_square_size;LOC_pos = LOC_endpos) {
                    LOC_endpos = ((short ) (LOC_pos + LOC_len));
                    LOC_axis2 = this.PlotRegistry.GetAxisAt(__ConversionFunctions.INT_TO_UDINT(LOC_index), new LongWrapper(0L), GlobalContext);
                    LOC_pos2.X = ((float ) (ssy + this.ElementBase.X));
                    // Each axis origin sits at its band end shifted by BottomMargin, and its
                    // length is one less than the band length.
                    LOC_pos2.Y = ((float ) (this.BottomMargin + LOC_endpos));
                    LOC_axis2.SetPos(LOC_pos2, GlobalContext);
                    LOC_axis2.SetLength(((float ) (LOC_len - 1)), GlobalContext);
                    // The gap is added after every band except the last, so it falls only between
                    // bands.
                    if ((LOC_index + 1) != LOC_count) {
                        LOC_endpos += (this.PlotGap);
                    }
                    LOC_index++;
                }
                // Axes that did not fit are collapsed to the origin with length 0, so none keeps
                // an earlier position.
                while (LOC_index != LOC_count) {
                    LOC_axis2 = this.PlotRegistry.GetAxisAt(__ConversionFunctions.INT_TO_UDINT(LOC_index), new LongWrapper(0L), GlobalContext);
                    LOC_pos2.X = 0.0F;
                    LOC_pos2.Y = 0.0F;
                    LOC_axis2.SetPos(LOC_pos2, GlobalContext);
                    LOC_axis2.SetLength(0.0F, GlobalContext);
                    LOC_index++;
                }
            }
            else {
                // In single-channel mode the common Y axis origin is X + ssy, Y + BottomMargin +
                // height, and its length is height - 1, clamped at 0. With X 0, Y 0, height 385
                // and the default ssy, that gives (60, 395) with length 384.
                LOC_pos2.X = ((float ) (this.ElementBase.X + ssy));
                LOC_pos2.Y = ((float ) (this.ElementBase.Y + ((short ) (this.BottomMargin + LOC_height))));
                LOC_len = System.Math.Max(((short ) 0), ((short ) (LOC_height - 1)));
                this.YAxis.SetPos(LOC_pos2, GlobalContext);
                this.YAxis.SetLength(((float ) (LOC_len)), GlobalContext);
                // The observer learns the Y axis X position before the diagram positions its
                // additional Y axes from the same origin, the rvl widths and the rvm count.
                if ((object) this.AdditionalYAxisObserver != (object) LOC_globals.Visuelembase.Constants2.NullObject) {
                    this.AdditionalYAxisObserver.DefaultYAxisXPositionCalculated(__ConversionFunctions.REAL_TO_INT(LOC_pos2.X), GlobalContext);
                }
                this.MultiYAxisDiagram.SetPositions(LOC_pos2, LOC_len, rvl, rvm, GlobalContext);
            }
            // In both modes the X axis starts at the single-channel Y axis origin computed from
            // the height, and it spans the width clamped at 0.
            LOC_pos2.X = ((float ) (this.ElementBase.X + ssy));
            LOC_pos2.Y = ((float ) (this.ElementBase.Y + ((short ) (this.BottomMargin + LOC_height))));
            this.XAxis.SetPos(LOC_pos2, GlobalContext);
            this.XAxis.SetLength(((float ) (System.Math.Max(((short ) 0), LOC_space))), GlobalContext);
            if ((object) (LOC_defaultx = this.XAxis as IPlotFlagProvider) != null) {
                LOC_defaultx.IsEnabled(ssi, GlobalContext);
            }
        }

        /// <summary>
        /// Calls UpdateLayout and Invalidate on the sheet, removes the plots from the common
        /// diagram, and clears the axis registry, legend and marker lists. It then adds XAxis to
        /// the sheet, plus the common Y axis and diagram in single-channel mode, and lays out with
        /// default spacing. Per-plot diagrams and axes from AddPlot are not added again.
        /// </summary>
        public virtual void RemoveAllPlots(IGlobalContext GlobalContext) {
            short [] LOC_stringapprox/*VAR*/ = new short [1];
            this.PlotCollection.UpdateLayout(GlobalContext);
            this.PlotCollection.Invalidate(GlobalContext);
            this.PlotDiagram.RemoveAllPlots(GlobalContext);
            this.PlotRegistry.Clear(GlobalContext);
            this.LegendItems.Clear(GlobalContext);
            this.MarkerList.Clear(GlobalContext);
            this.PlotCollection.AddAxis(this.XAxis, GlobalContext);
            if (!this.MultiChannel) {
                this.PlotCollection.AddAxis(this.YAxis, GlobalContext);
                this.PlotCollection.AddDiagram(this.PlotDiagram, GlobalContext);
            }
            this.LayoutPlots(this.SeparatorOffset, (short []) LOC_stringapprox, 0, ((short ) 0), GlobalContext);
        }
        #endregion

        #region VisualCoderObject
        /// <summary>
        /// Sets every field to its default: fresh owned objects, interface fields aliased to them,
        /// empty lists, no observer, and default layout sizes (SeparatorOffset 60, LeftMargin 20,
        /// TopMargin 5, BottomMargin 10, PlotGap 10, MinPlotHeight 80). The previous objects are no
        /// longer referenced by this instance.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext) {
            this.XValues = __ArrayCopy.__CREATE_13(new int [] {2}, GlobalContext);
            this.XValues[0] = 5L;
            this.XValues[1] = 2L;
            this.YValues = __ArrayCopy.__CREATE_13(new int [] {2}, GlobalContext);
            this.YValues[0] = 2L;
            this.YValues[1] = 5L;
            this.DiagramList = new PlotSheet(GlobalContext);
            this.DriverState = new PlotDisplayDriver(GlobalContext);
            this.XAxisLinear = new PlotAxis(GlobalContext);
            this.YAxisLinear = new PlotAxis(GlobalContext);
            this.MultiYAxisDiagram = new PlotDiagram(GlobalContext);
            this.XSeries = new CircularUdintEnumerator(GlobalContext);
            this.YSeries = new CircularUdintEnumerator(GlobalContext);
            this.PenRenderer = new PlotPen(GlobalContext);
            // From here on, the interface fields refer to the objects just created, so calls
            // through them reach the same instances as the concrete fields.
            this.PlotCollection = this.DiagramList;
            this.DisplayDriver = this.DriverState;
            this.XAxis = this.XAxisLinear;
            this.YAxis = this.YAxisLinear;
            this.CommonYAxis = this.YAxisLinear;
            this.PlotDiagram = this.MultiYAxisDiagram;
            this.XSeriesView = this.XSeries;
            this.YSeriesView = this.YSeries;
            this.Pen = this.PenRenderer;
            this.AdditionalYAxisObserver = null;
            this.AxisOverride = null;
            this.AxisScaler = new AutoAxisScaler(GlobalContext);
            this.IsUpdating = false;
            this.PlotRegistry = new PlotAxisCollection(GlobalContext);
            this.LegendItems = new PlotConfigList(GlobalContext);
            this.MarkerList = new DiagramConfigList(GlobalContext);
            this.CursorList = new CursorList(GlobalContext);
            this.MultiChannel = false;
            this.LabelScale = 1;
            this.XLabelHeight = 0;
            this.XLabelWidth = 0;
            this.FrameSize = 0;
            this.SeparatorOffset = 60;
            this.LeftMargin = 20;
            this.TopMargin = 5;
            this.BottomMargin = 10;
            this.PlotGap = 10;
            this.MinPlotHeight = 80;
            this.ElementBase = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        }

        /// <summary>
        /// The constructor runs __init, and __MOVE then overwrites the new instance's fields from
        /// this one.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            FPlotBlock  LOC_copy/*VAR*/ = new FPlotBlock(GlobalContext);
            LOC_copy.__MOVE(this, GlobalContext);
            return LOC_copy;
        }

        /// <summary>
        /// Copies state from another FPlotBlock. Owned concrete objects and lists are replaced with
        /// their deep copies, and value fields are assigned directly. Interface-typed fields,
        /// including PlotCollection, DisplayDriver and the axes, take the source's references as
        /// they are. Throws InvalidCastException when obj is not an FPlotBlock.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            FPlotBlock  LOC_source/*VAR*/ = (FPlotBlock) obj;
            __ArrayCopy.__MOVE(LOC_source.XValues, this.XValues, GlobalContext);
            __ArrayCopy.__MOVE(LOC_source.YValues, this.YValues, GlobalContext);
            this.DiagramList = (PlotSheet) LOC_source.DiagramList.__getDeepCopy(GlobalContext);
            this.DriverState = (PlotDisplayDriver) LOC_source.DriverState.__getDeepCopy(GlobalContext);
            this.XAxisLinear = (PlotAxis) LOC_source.XAxisLinear.__getDeepCopy(GlobalContext);
            this.YAxisLinear = (PlotAxis) LOC_source.YAxisLinear.__getDeepCopy(GlobalContext);
            this.MultiYAxisDiagram = (PlotDiagram) LOC_source.MultiYAxisDiagram.__getDeepCopy(GlobalContext);
            this.XSeries = (CircularUdintEnumerator) LOC_source.XSeries.__getDeepCopy(GlobalContext);
            this.YSeries = (CircularUdintEnumerator) LOC_source.YSeries.__getDeepCopy(GlobalContext);
            this.PenRenderer = (PlotPen) LOC_source.PenRenderer.__getDeepCopy(GlobalContext);
            this.PlotCollection = LOC_source.PlotCollection;
            this.DisplayDriver = LOC_source.DisplayDriver;
            this.XAxis = LOC_source.XAxis;
            this.YAxis = LOC_source.YAxis;
            this.CommonYAxis = LOC_source.CommonYAxis;
            this.PlotDiagram = LOC_source.PlotDiagram;
            this.XSeriesView = LOC_source.XSeriesView;
            this.YSeriesView = LOC_source.YSeriesView;
            this.Pen = LOC_source.Pen;
            this.AdditionalYAxisObserver = LOC_source.AdditionalYAxisObserver;
            this.AxisOverride = LOC_source.AxisOverride;
            this.AxisScaler = (AutoAxisScaler) LOC_source.AxisScaler.__getDeepCopy(GlobalContext);
            this.IsUpdating = LOC_source.IsUpdating;
            this.PlotRegistry = (PlotAxisCollection) LOC_source.PlotRegistry.__getDeepCopy(GlobalContext);
            this.LegendItems = (PlotConfigList) LOC_source.LegendItems.__getDeepCopy(GlobalContext);
            this.MarkerList = (DiagramConfigList) LOC_source.MarkerList.__getDeepCopy(GlobalContext);
            this.CursorList = (CursorList) LOC_source.CursorList.__getDeepCopy(GlobalContext);
            this.MultiChannel = LOC_source.MultiChannel;
            this.LabelScale = LOC_source.LabelScale;
            this.XLabelHeight = LOC_source.XLabelHeight;
            this.XLabelWidth = LOC_source.XLabelWidth;
            this.FrameSize = LOC_source.FrameSize;
            this.SeparatorOffset = LOC_source.SeparatorOffset;
            this.LeftMargin = LOC_source.LeftMargin;
            this.TopMargin = LOC_source.TopMargin;
            this.BottomMargin = LOC_source.BottomMargin;
            this.PlotGap = LOC_source.PlotGap;
            this.MinPlotHeight = LOC_source.MinPlotHeight;
            this.ElementBase = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) LOC_source.ElementBase.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Runs __init for a full reset and returns false.
        /// </summary>
        public virtual bool ResetState(bool  dtl, bool  baj, IGlobalContext GlobalContext) {
            bool  LOC_result/*VAR*/ = false;
            this.__init(GlobalContext);
            return LOC_result;
        }
        #endregion

    }
}
