/*
 * Implements the runtime behaviour of an XY chart element. It creates animation objects from a key
 * table, draws the chart frame and two axis lines, and walks the client manager's clients to set
 * redraw and layout flags. It also passes element calls on, tracks which client holds focus,
 * measures label text and reuses client slots. Most methods read or write the shared ChartState.
 * UpdateAxisSelection must run before DrawSelection: it stores the line endpoints in
 * ChartState.MinY, MaxY, MinX and MaxX, with -1 meaning "no line", and DrawSelection tests those
 * markers.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
using System;
using System.Drawing;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;

    
    
    /// <summary>
    /// Element that process the min max data, calculates curves and contains different functions for axis</summary>
    public partial class XYChartElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        
        #region Methods and Properties
        
        /// <summary>
        /// Initialization of the animation instances
        /// </summary>
        /// <param name="values">Hashtable with initial values from path</param>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // h holds each key as a boxed long, so Hashtable.ContainsKey matches only keys stored
            // as boxed long values; a key stored as an int with the same number does not compare
            // equal and is not found.
            object h = null;
            // An exception in any key check or constructor jumps to the catch below. Instances
            // assigned before the failure stay in place and the remaining blocks are skipped.
            try
            {
                // Each block tests one key and, if present, creates a new instance for one target.
                // Several keys lead to the same target; when more than one is present, the last
                // matching block's instance is the one left assigned.
                h = 2125894068L;
                if (values.ContainsKey(h))
                {
                    // Only whether the key is present matters; the value stored under it in the
                    // table is not read anywhere in this method.
                    this.AnimationRoot.Series.ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 1946268708L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Series.ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 1333918548L;
                if (values.ContainsKey(h))
                {
                    // The Series targets (ValueSource, LabelSource, ColorSource, TooltipSource)
                    // each get a separate BoolVariable, all built against the same GlobalContext.
                    this.AnimationRoot.Series.LabelSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 1161223876L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Series.LabelSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 121640424L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Series.ColorSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 234303608L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Series.ColorSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 3024055206L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Series.TooltipSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 3196603958L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Series.TooltipSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 2372688541L;
                if (values.ContainsKey(h))
                {
                    // The three Labels slots are handled the same way: two keys each, and a
                    // separate BoolVariable per slot.
                    this.AnimationRoot.Labels.FirstLabel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 2279309069L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Labels.FirstLabel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 4086050889L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Labels.SecondLabel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 4181399001L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Labels.SecondLabel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 3028486355L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Labels.ThirdLabel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 3191090499L;
                if (values.ContainsKey(h))
                {
                    this.AnimationRoot.Labels.ThirdLabel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                h = 2880254039L;
                if (values.ContainsKey(h))
                {
                    // DataBinding receives a DualElement rather than a BoolVariable. Any of the
                    // five keys in this group is enough to create it.
                    this.DataBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                h = 2496894244L;
                if (values.ContainsKey(h))
                {
                    this.DataBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                h = 2032199554L;
                if (values.ContainsKey(h))
                {
                    this.DataBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                h = 684573748L;
                if (values.ContainsKey(h))
                {
                    this.DataBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                h = 1992176533L;
                if (values.ContainsKey(h))
                {
                    this.DataBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                h = 3560616238L;
                if (values.ContainsKey(h))
                {
                    // PrimaryLink receives an ElementTransform when any of the following five keys
                    // is present.
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                h = 2738717112L;
                if (values.ContainsKey(h))
                {
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                h = 2277200375L;
                if (values.ContainsKey(h))
                {
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                h = 1097714728L;
                if (values.ContainsKey(h))
                {
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                h = 2858320360L;
                if (values.ContainsKey(h))
                {
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                h = 3528305787L;
                if (values.ContainsKey(h))
                {
                    // SecondaryLink receives a RotationHandles instance when any of the last four
                    // keys is present.
                    this.SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                h = 2773130477L;
                if (values.ContainsKey(h))
                {
                    this.SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                h = 874137650L;
                if (values.ContainsKey(h))
                {
                    this.SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                h = 1126004900L;
                if (values.ContainsKey(h))
                {
                    this.SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
            }
            catch (System.Exception exception)
            {
                // Only the stack trace is written to the console and the exception is not
                // rethrown, so the caller cannot tell that initialisation stopped partway.
                System.Console.WriteLine(exception.StackTrace);
            }
        }
        
        /// <summary>
        /// Initialization of the multiple usage instance variables
        /// </summary>
        /// <param name="values">Hashtable with initial values from path</param>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Stores the code as given; there is no range check and nothing is logged here.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            this.ErrorCode = dwError;
        }
        
        public void SetErrorText(string stError)
        {
            this.ErrorText = stError;
        }
        
        /// <summary>
        /// Reset the element's time related state valiables (e.g., animation states variables)
        /// </summary>
        public override bool Activate(bool initial, bool force, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // __init runs on every activation, whatever initial and force say, and the caller
            // always receives false.
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// draw lines for zoom area
        /// </summary>
        public virtual void DrawChartArea(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext context, bool invalidate, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast gives access to the Visufplot drawing routines and colour palette. It
            // throws InvalidCastException if a different IGlobalContext implementation is passed.
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points;
            long dwColor;
            // A one-dimensional array of four points is needed because both DrawPolygon calls are
            // told to use four vertices.
            int[] __arraysize = new int[1];
            __arraysize[0] = 4;
            points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(__arraysize, GlobalContext);
            // Each slot gets its own VisuPoint so each corner can be set separately.
            points[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            points[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            dwColor = 0L;
            // The frame is drawn only when both left and top padding differ from DefaultValue;
            // right and bottom padding are not checked. The non-short-circuit & evaluates both
            // comparisons.
            if (((this.ChartState.PaddingLeft != this.DefaultValue) & (this.ChartState.PaddingTop != this.DefaultValue)))
            {
                // Corners are built from two opposite ones. Point 0 is (left, top), point 2 is
                // (right, bottom), point 1 takes 2's X and 0's Y, and point 3 takes 0's X and 2's
                // Y. Example: padding 10, 20, 110, 80 gives (10,20), (110,20), (110,80), (10,80).
                points[0].X = this.ChartState.PaddingLeft;
                points[0].Y = this.ChartState.PaddingTop;
                points[2].X = this.ChartState.PaddingRight;
                points[2].Y = this.ChartState.PaddingBottom;
                points[1].X = points[2].X;
                points[1].Y = points[0].Y;
                points[3].X = points[0].X;
                points[3].Y = points[2].Y;
                // The palette colour is converted from DINT to DWORD and ORed with
                // ExpandByteToDword's result for OpaqueAlpha. The mask keeps the result within 32
                // unsigned bits inside the long.
                dwColor = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(__applContext.Visufplot.ColorPalette.DefaultForeground) | this.ExpandByteToDword(__applContext.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext))
                            & 4294967295L);
                // The outer outline uses the default foreground colour.
                __applContext.Visufplot.DrawPolygon(context, points, 4, dwColor, 1, 1, invalidate, GlobalContext);
                // Moving each corner one pixel inwards gives the inner rectangle. In the example
                // it becomes (11,21) to (109,79). The short casts wrap if a coordinate is at the
                // limit of short.
                points[0].X = ((short)((points[0].X + 1)));
                points[0].Y = ((short)((points[0].Y + 1)));
                points[2].X = ((short)((points[2].X - 1)));
                points[2].Y = ((short)((points[2].Y - 1)));
                points[1].X = points[2].X;
                points[1].Y = points[0].Y;
                points[3].X = points[0].X;
                points[3].Y = points[2].Y;
                // The inner outline uses the marker colour, so the frame appears as two adjacent
                // outlines of different colours.
                dwColor = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(__applContext.Visufplot.ColorPalette.DefaultMarker) | this.ExpandByteToDword(__applContext.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext))
                            & 4294967295L);
                __applContext.Visufplot.DrawPolygon(context, points, 4, dwColor, 1, 1, invalidate, GlobalContext);
            }
        }
        
        /// <summary>
        /// initializes a ZoomAreaData structure
        /// </summary>
        public virtual void ResetCursorState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Works on the ChartState passed in, not necessarily this.ChartState. It turns off log
            // scale and sets all four clip edges to DefaultValue, the same value DrawChartArea
            // compares padding against.
            state.IsLogScale = false;
            state.ClipLeft = this.DefaultValue;
            state.ClipRight = this.DefaultValue;
            state.ClipTop = this.DefaultValue;
            state.ClipBottom = this.DefaultValue;
        }
        
        /// <summary>
        /// calculates the positions of the horizontal and vertical axis lines
        /// </summary>
        public virtual void UpdateAxisSelection(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            short axisIndex = 0;
            short curveIndex = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement plot = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axisData = null;
            // Both markers start at -1, so if any check below fails, DrawSelection finds no line
            // for that direction.
            this.ChartState.MinY.Y = (-1);
            this.ChartState.MinX.X = (-1);
            // Positions are computed only when LineVisible is non-zero and a focus curve name is
            // set; otherwise both markers stay -1.
            if (((this.AxisConfig.LineVisible != ((byte)(0))) & !this.AxisConfig.FocusName.Equals("")))
            {
                // The focus curve is looked up by name. Its axis provides the horizontal line at
                // the position of value zero.
                curveIndex = this.FindCurveIndex(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.AxisConfig.FocusName), GlobalContext);
                axisIndex = this.GetCurveAxisIndex(curveIndex, GlobalContext);
                // An axis index of -1 skips both lines. This includes the vertical line, even
                // though that one comes from ActiveAxisIndex.
                if ((axisIndex != (-1)))
                {
                    axisData = ((XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    if ((axisData != __applContext.Visuelembase.Constants2.NullObject))
                    {
                        // The axis is skipped when MinLimit or MaxLimit is exactly zero. For
                        // example, limits 0 to 100 produce no line, while -50 to 100 do.
                        if (((axisData.MinLimit != 0F) & (axisData.MaxLimit != 0F)))
                        {
                            plot = axisData.CurrentPlotSettings;
                            if ((plot != __applContext.Visuelembase.Constants2.NullObject))
                            {
                                // GetIndexAt(0) gives the pixel row where the axis value zero
                                // lies. If that row falls outside the tooltip handle's vertical
                                // range, the marker is reset to -1.
                                this.ChartState.MinY.Y = plot.GetIndexAt(0F, GlobalContext);
                                if (((this.ChartState.MinY.Y < this.ChartState.TooltipHandle.TopLeft.Y) 
                                            | (this.ChartState.MinY.Y > this.ChartState.TooltipHandle.BottomRight.Y)))
                                {
                                    this.ChartState.MinY.Y = (-1);
                                }
                                else
                                {
                                    // The horizontal line spans from the handle's left edge to one
                                    // pixel short of its right edge, at the zero row. Example:
                                    // handle X 50 to 250 with zero at Y 120 gives (50,120) to
                                    // (249,120).
                                    this.ChartState.MinY.X = this.ChartState.TooltipHandle.TopLeft.X;
                                    this.ChartState.MaxY.Y = this.ChartState.MinY.Y;
                                    this.ChartState.MaxY.X = ((short)((this.ChartState.TooltipHandle.BottomRight.X - 1)));
                                }
                            }
                        }
                    }
                    // The vertical line uses the active axis, whatever axis the focus curve has.
                    // It is reached only when the focus curve had a valid axis.
                    axisData = ((XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(this.ActiveAxisIndex, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                    if ((axisData != __applContext.Visuelembase.Constants2.NullObject))
                    {
                        if (((axisData.MinLimit != 0F) & (axisData.MaxLimit != 0F)))
                        {
                            plot = axisData.CurrentPlotSettings;
                            if ((plot != __applContext.Visuelembase.Constants2.NullObject))
                            {
                                // Here zero maps to a pixel column, which must lie within the
                                // handle's X range; otherwise the marker is reset to -1.
                                this.ChartState.MinX.X = plot.GetIndexAt(0F, GlobalContext);
                                if (((this.ChartState.MinX.X < this.ChartState.TooltipHandle.TopLeft.X) 
                                            | (this.ChartState.MinX.X > this.ChartState.TooltipHandle.BottomRight.X)))
                                {
                                    this.ChartState.MinX.X = (-1);
                                }
                                else
                                {
                                    // The vertical line starts two pixels below the handle's top
                                    // edge and ends at its bottom edge. Example: handle Y 40 to
                                    // 200 with zero at X 90 gives (90,42) to (90,200).
                                    this.ChartState.MinX.Y = ((short)((this.ChartState.TooltipHandle.TopLeft.Y + 2)));
                                    this.ChartState.MaxX.X = this.ChartState.MinX.X;
                                    this.ChartState.MaxX.Y = this.ChartState.TooltipHandle.BottomRight.Y;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// marks the chart of all clients for redrawing
        /// </summary>
        public virtual void MarkDirtyClients(bool markRedraw, bool forceRedraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState state = null;
            short clientCount = 0;
            short iteration = 0;
            clientCount = 0;
            // SaveIteration and RestoreIteration wrap each walk, so any iteration already in
            // progress on the shared client manager resumes where it was afterwards.
            iteration = ((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).SaveIteration(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            ((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).BeginIteration(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).GetNextClient(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            // The first pass only counts clients. After the first fetch, each loop turn fetches
            // the next client and adds one, so two clients give a count of 2. The count is used
            // below.
            while ((client != __applContext.Visuelembase.Constants2.NullObject))
            {
                client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).GetNextClient(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                clientCount = ((short)((clientCount + 1)));
            }
            ((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).RestoreIteration(iteration, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // A new save and BeginIteration restart from the first client for the second pass.
            iteration = ((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).SaveIteration(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            ((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).BeginIteration(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).GetNextClient(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            while ((client != __applContext.Visuelembase.Constants2.NullObject))
            {
                // Clients are changed only while ListenerHandle is not -1. With a handle of -1 the
                // walk still runs but nothing is set.
                if ((this.ListenerHandle != (-1)))
                {
                    // The runtime has a single client, and its chart state is ChartState.
                    state = this.ChartState;
                    // With markRedraw, NeedsRedraw is set when the client's ahn equals 8 or when
                    // the count is not exactly 1. A single client with any other ahn value gets
                    // IsFrozen instead.
                    if (markRedraw)
                    {
                        if (((client.GlobalData.ahn == ((byte)(8))) | (clientCount != 1)))
                        {
                            state.NeedsRedraw = true;
                        }
                        else
                        {
                            state.IsFrozen = true;
                        }
                    }
                    // forceRedraw sets NeedsRedraw whatever the client count, so a single client
                    // can end up both frozen and marked for redraw. Every client maps to the same
                    // ChartState, and nothing here clears a flag once set.
                    if (forceRedraw)
                    {
                        state.NeedsRedraw = true;
                    }
                }
                client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).GetNextClient(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            }
            ((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).RestoreIteration(iteration, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }
        
        /// <summary>
        /// calculates y value for x value using the curve of an axis
        /// </summary>
        public virtual float GetAxisValue(short axisIndex, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            float result = 0F;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement plot = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axisData = null;
            result = 0F;
            // The index must be from 0 up to AxisCount inclusive. Outside that range the result
            // stays 0.
            if (((axisIndex >= 0) 
                        & (axisIndex <= this.AxisCount)))
            {
                axisData = ((XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                if ((axisData != __applContext.Visuelembase.Constants2.NullObject))
                {
                    // Missing working data, a disabled axis or missing plot settings all return 0,
                    // which the caller cannot tell apart from a real value of zero.
                    if (axisData.IsEnabled)
                    {
                        plot = axisData.CurrentPlotSettings;
                        if ((plot != __applContext.Visuelembase.Constants2.NullObject))
                        {
                            // The plot settings convert the pixel position into a value on that
                            // axis, and the result is cast to float.
                            result = ((float)(plot.GetValue(position, GlobalContext)));
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// round for max/min drawing
        /// </summary>
        public virtual void NormalizeDecimalPair(DoubleWrapper first, DoubleWrapper second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            double difference = 0;
            double scaled = 0;
            short digits = 0;
            // The absolute gap between the two values decides the power of ten used below.
            difference = (first.value - second.value);
            if ((difference < 0))
            {
                difference = (0 - difference);
            }
            digits = 1;
            // While the gap is above 0 and below 1, it is multiplied by ten and digits goes up by
            // one from its start of 1. Example: gap 0.03 becomes 0.3 (digits 2), then 3 (digits
            // 3), giving a factor of 1000. A gap of 0 or at least 1 keeps the factor at 10.
            while (((difference > 0) & (difference < 1)))
            {
                difference = (difference * 10);
                digits = ((short)((digits + 1)));
            }
            difference = ((double)(System.Math.Pow(10, digits)));
            if ((difference == 0))
            {
                difference = 1;
            }
            // Both values are multiplied by the factor and then divided by it, writing back
            // through the wrappers, so the caller sees the results in the objects it passed in.
            scaled = (first.value * difference);
            first.value = (scaled / difference);
            scaled = (second.value * difference);
            second.value = (scaled / difference);
        }
        
        /// <summary>
        /// draws the horizontal and vertical axis lines
        /// </summary>
        public virtual void DrawSelection(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext context, bool invalidate, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            short lineMode = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint startPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint endPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // Nothing is drawn unless UpdateAxisSelection replaced at least one of the -1 markers
            // with a real position.
            if (((this.ChartState.MinY.Y != (-1)) 
                        | (this.ChartState.MinX.X != (-1))))
            {
                lineMode = this.NormalizeMode(this.AxisConfig.LineStyle, GlobalContext);
                // LineVisible works as a selector: 1 draws only the horizontal line, 2 only the
                // vertical, 3 both. Other non-zero values let positions be computed but draw
                // neither line. Both lines use the mode from NormalizeMode.
                if (((this.AxisConfig.LineVisible == 1) 
                            | (this.AxisConfig.LineVisible == 3)))
                {
                    if ((this.ChartState.MinY.Y != (-1)))
                    {
                        // Deep copies are taken so the auto-scale inset changes only the drawn
                        // endpoints, not the points stored in ChartState.
                        startPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.ChartState.MinY.__getDeepCopy(GlobalContext)));
                        endPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.ChartState.MaxY.__getDeepCopy(GlobalContext)));
                        if (this.AutoScaleEnabled)
                        {
                            // With auto scale on, the horizontal line loses one pixel at each end.
                            // Example: (50,120) to (249,120) is drawn as (51,120) to (248,120).
                            startPoint.X = ((short)((startPoint.X + 1)));
                            endPoint.X = ((short)((endPoint.X - 1)));
                        }
                        __applContext.Visufplot.DrawLine(context, startPoint, endPoint, this.LineStyle, this.AxisConfig.LineWidth, lineMode, invalidate, GlobalContext);
                    }
                }
                if (((this.AxisConfig.LineVisible == 2) 
                            | (this.AxisConfig.LineVisible == 3)))
                {
                    if ((this.ChartState.MinX.X != (-1)))
                    {
                        // The vertical line is drawn straight from the stored ChartState points,
                        // with no inset.
                        __applContext.Visufplot.DrawLine(context, this.ChartState.MinX, this.ChartState.MaxX, this.LineStyle, this.AxisConfig.LineWidth, lineMode, invalidate, GlobalContext);
                    }
                }
            }
        }
        
        /// <summary>
        /// passes an element call on to the calling element and reports a failed call
        /// </summary>
        public virtual bool HandleElementCall(short callType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            bool result = false;
            bool handled = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short messageId = 0;
            // Without a ComplexCall target nothing is called and false is returned.
            if ((this.ComplexCall != __applContext.Visuelembase.Constants2.NullObject))
            {
                // The call type goes into the shared CallData before the call, so the callee and
                // the error checks below read the same record.
                this.CallData.CallType = callType;
                handled = this.ComplexCall.ElementCall(this, this.Visualisation, this.CallData, GlobalContext);
                // On failure the message is chosen from CallData.Error. An invalid call type
                // reports MessageId19 with the call type number. An invalid curve reports
                // MessageId20 with the curve number. Invalid curve data reports MessageId20 with
                // the SpaceText detail. Any other error keeps MessageId01 with SpaceText.
                if ((handled == false))
                {
                    messageId = __applContext.Visuelemxychart.MessageIds.MessageId01;
                    info.__MOVE(__GlobalContext.SpaceText);
                    if ((this.CallData.Error == __applContext.Visuelemxychart.ElementCallErrors.InvalidCallType))
                    {
                        messageId = __applContext.Visuelemxychart.MessageIds.MessageId19;
                        info.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(this.CallData.CallType));
                    }
                    else
                    {
                        if ((this.CallData.Error == __applContext.Visuelemxychart.ElementCallErrors.InvalidCurve))
                        {
                            messageId = __applContext.Visuelemxychart.MessageIds.MessageId20;
                            info.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(this.CallData.Curve));
                        }
                        else
                        {
                            if ((this.CallData.Error == __applContext.Visuelemxychart.ElementCallErrors.InvalidCurveData))
                            {
                                messageId = __applContext.Visuelemxychart.MessageIds.MessageId20;
                            }
                        }
                    }
                    // The diagnostic prefix, the looked-up message text, the detail string and
                    // FlagC are passed to Gd.
                    __applContext.Visuelembase.Gd(__applContext.Visuelemxychart.ChartDiagnosticInfo.Prefix, this.Accessor.GetMessageText(messageId, false, GlobalContext), info, __applContext.Cmplog.EventFlags.FlagC, GlobalContext);
                }
            }
            result = handled;
            return result;
        }
        
        /// <summary>
        /// sets or releases the client that holds the focus of the element
        /// </summary>
        public virtual bool SetActiveClient(bool activate, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            bool result = false;
            bool active = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState state = null;
            // Without current client Data, focus is left untouched and false is returned.
            if ((this.Data != __applContext.Visuelembase.Constants2.NullObject))
            {
                if (activate)
                {
                    // The previous focus holder first has its animation element cleared and its
                    // lock released, so only the new holder is left locked to this element.
                    if ((this.ActiveClient != __applContext.Visuelembase.Constants2.NullObject))
                    {
                        this.ActiveClient.InputData.Animation.Element = null;
                        this.ActiveClient.InputData.Animation.IsLocked = false;
                        if ((this.ListenerHandle != (-1)))
                        {
                            // The runtime has a single client, and its chart state is ChartState.
                            state = this.ChartState;
                            state.ShowLegend = false;
                        }
                    }
                    // The current client becomes the focus holder. Its animation points at Owner
                    // and is locked, the legend is shown, and activation returns true.
                    this.ActiveClient = this.Data;
                    this.ActiveClient.InputData.Animation.Element = this.Owner;
                    this.ActiveClient.InputData.Animation.IsLocked = true;
                    this.ChartState.ShowLegend = true;
                    active = true;
                }
                else
                {
                    // Releasing clears focus only when this client holds it. If another client
                    // holds focus, nothing changes. active is never set to true on this path, so
                    // every release returns false.
                    if ((this.ActiveClient == this.Data))
                    {
                        this.ActiveClient = null;
                    }
                    if ((this.ActiveClient == __applContext.Visuelembase.Constants2.NullObject))
                    {
                        // Data, the releasing client, is unlocked and the legend hidden only once
                        // no client holds focus.
                        this.Data.InputData.Animation.IsLocked = false;
                        this.ChartState.ShowLegend = false;
                        active = false;
                    }
                }
            }
            result = active;
            return result;
        }
        
        /// <summary>
        /// measures the size of a label text
        /// </summary>
        public virtual short MeasureLabelText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2 label, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel plotLabel, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            short result = 0;
            short textLength = 0;
            short status = 0;
            short lineCount = 0;
            short lineHeight = 0;
            // Status results: -1 for a null label, empty text, a run with a cdd value other than 1
            // or 2, or no StringMeasure. 0 when running with cdd 1. -2 when running with cdd 2. -3
            // after an approximate measurement.
            status = (-1);
            if ((label != __applContext.Visuelembase.Constants2.NullObject))
            {
                // The DINT result of esg on the label text is converted to INT and used as the
                // text length. Zero or less marks the label as empty and resets plotLabel.Index to
                // 0.
                textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__applContext.Stringutils.esg(label.Text, GlobalContext));
                if ((textLength <= 0))
                {
                    plotLabel.Index = 0;
                    status = (-1);
                }
                else
                {
                    // The length is stored in label.Style before either measuring branch runs.
                    label.Style = textLength;
                    // When Commands.IsRunning is set, the text is measured through ChartMath and
                    // the outcome is read from cdd afterwards. Otherwise StringMeasure gives an
                    // approximate size locally.
                    if (__applContext.Visuelembase.Commands.IsRunning)
                    {
                        label.Length = this.Data.GlobalData.ChartMath.AppendTextRecord(font, label.Text, true, this.Data, GlobalContext);
                        if ((this.Data.GlobalData.cdd == 1))
                        {
                            this.ChartState.ShowGrid = true;
                            status = 0;
                        }
                        else
                        {
                            if ((this.Data.GlobalData.cdd == 2))
                            {
                                // With cdd 2, both the plot label index and the label length are
                                // set to -1.
                                plotLabel.Index = (-1);
                                label.Length = (-1);
                                status = (-2);
                            }
                        }
                    }
                    else
                    {
                        if ((this.StringMeasure != __applContext.Visuelembase.Constants2.NullObject))
                        {
                            ShortWrapper widthValue = new ShortWrapper(0);
                            ShortWrapper heightValue = new ShortWrapper(0);
                            ShortWrapper linesValue = new ShortWrapper(0);
                            // Width, height and line count come back through the three
                            // ShortWrapper objects, because the call returns them by reference.
                            this.StringMeasure.XYChartMeasureStringApproximately(((short[])(null)), label.Text, true, ((short)(0)), font.FaceName.GetString(), font.Height, font.Style, ((short)(10000)), (widthValue), (heightValue), (linesValue), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
                            textLength = widthValue.value;
                            lineHeight = heightValue.value;
                            lineCount = linesValue.value;
                            // Width and line height pass through ChartMath's ForwardLimit and
                            // ForwardCode. Level is the converted height times the line count; for
                            // example, 12 and 3 give 36. The product is cast to short and wraps
                            // above 32767.
                            plotLabel.Index = this.Data.GlobalData.ChartMath.ForwardLimit(textLength, GlobalContext);
                            lineHeight = this.Data.GlobalData.ChartMath.ForwardCode(lineHeight, GlobalContext);
                            plotLabel.Level = ((short)((lineHeight 
                                            * lineCount)));
                            status = (-3);
                        }
                    }
                }
            }
            result = status;
            return result;
        }
        
        public virtual bool ValidateText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            // Deactivation only releases the shared Measurer in ChartDataBuffers; this element's
            // own fields are left as they are.
            __applContext.Visuelemxychart.ChartDataBuffers.Measurer.Release(GlobalContext);
        }
        
        /// <summary>
        /// releases the slots that belong to the destroyed client
        /// </summary>
        public virtual void ClientDestroyed(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            short slot = 0;
            slot = 0;
            // The first pass clears every slot that refers to the destroyed client and sets its
            // Index to 0, the value the second pass treats as free.
            for (; (slot <= (this.ClientSlotCount - 1)); slot = ((short)((slot + 1))))
            {
                if ((this.ClientSlots[slot].ClientData == client))
                {
                    this.ClientSlots[slot].ClientData = null;
                    this.ClientSlots[slot].Index = 0;
                }
            }
            slot = 0;
            // The second pass takes the first slot with Index 0, which may be one just cleared. It
            // stores the same client there with Index 2 and stops.
            for (; (slot <= (this.ClientSlotCount - 1)); slot = ((short)((slot + 1))))
            {
                if ((this.ClientSlots[slot].Index == 0))
                {
                    this.ClientSlots[slot].Index = 2;
                    // The cast throws InvalidCastException if the client is not a ClientData2.
                    this.ClientSlots[slot].ClientData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(client));
                    break;
                }
            }
            // If no free slot stopped the loop, slot ends at ClientSlotCount and MessageId13 is
            // reported with FlagB. Example: four slots all in use leave slot at 4; with zero slots
            // the loops never run and the report still fires.
            if ((slot > (this.ClientSlotCount - 1)))
            {
                __applContext.Visuelembase.ReportError(this.LogPrefix, this.Accessor.GetMessageText(__applContext.Visuelemxychart.MessageIds.MessageId13, false, GlobalContext), __applContext.Cmplog.EventFlags.FlagB, GlobalContext);
            }
        }
        
        public virtual long GetStatusFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData curveData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = 0L;
            long flags = 0L;
            flags = 0L;
            result = (flags & 4294967295L);
            return result;
        }
        
        public virtual void ResetDataPoint(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel label, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Text and font face name are overwritten with EmptyText, Glyphs is dropped, and every
            // position, size and font field is set to 0, so nothing from an earlier use of the
            // label remains.
            label.Text.__MOVE(__GlobalContext.EmptyText);
            label.Glyphs = null;
            label.Row = 0;
            label.Column = 0;
            label.Width = 0;
            label.Height = 0;
            label.Font.Weight = 0L;
            label.Font.Color = 0L;
            label.Font.Style = 0L;
            label.Font.Height = 0;
            label.Font.FaceName.__MOVE(__GlobalContext.EmptyText);
        }
        
        /// <summary>
        /// resets the axis label state of all clients
        /// </summary>
        public virtual void ClearDirtyFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __applContext = ((__GlobalContext)(GlobalContext));
            short iteration = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState state = null;
            // Uses the same saved and restored walk as MarkDirtyClients. Every client maps to
            // ChartState, so ResetLayout runs once per client on that same state.
            iteration = ((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).SaveIteration(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            ((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).BeginIteration(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).GetNextClient(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            while ((client != __applContext.Visuelembase.Constants2.NullObject))
            {
                // The runtime has a single client, and its chart state is ChartState.
                state = this.ChartState;
                // A null ChartState skips the reset, but the walk goes on to the next client.
                if ((state != __applContext.Visuelembase.Constants2.NullObject))
                {
                    state.ShowAxisLabels = false;
                    this.ResetLayout(state, GlobalContext);
                }
                client = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).GetNextClient(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            }
            ((PELTELOR.ElreVia.VisuGenerated.IClientManager)(__applContext.Visuelembase.Commands.ClientManager)).RestoreIteration(iteration, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }
        
        public virtual bool IsValidState(bool activate, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool valid = false;
            result = valid;
            return result;
        }
        #endregion
    }
}
