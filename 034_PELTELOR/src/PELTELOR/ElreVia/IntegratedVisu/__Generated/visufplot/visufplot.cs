namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    
    
    /// <summary>
    /// Cursor marker on a plot axis. XPosition is kept within the axis's pixel span by
    /// UpdatePosition. HalfWidth is both half the marker's width and its height.
    /// </summary>
    public class PlotCursor : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFCursor
    {
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis Axis;

        public int XPosition;

        public bool Selected;

        public System.Int16 HalfWidth;

        public PlotCursor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Axis = null;
            this.XPosition = 0;
            this.Selected = false;
            this.HalfWidth = 8;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PlotCursor __deepcopyobject = new PlotCursor(GlobalContext);
            __deepcopyobject.__MOVE(this, GlobalContext);
            return __deepcopyobject;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Axis is copied as a reference, so a copy and its source keep sharing the same axis
            // object.
            PlotCursor __src = ((PlotCursor)(obj));
            this.Axis = __src.Axis;
            this.XPosition = __src.XPosition;
            this.Selected = __src.Selected;
            this.HalfWidth = __src.HalfWidth;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Reset always returns false after restoring the defaults: no axis, position 0,
            // unselected and half width 8.
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void UpdatePosition(int x, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PlotVector position = new PlotVector(GlobalContext);
            int minX = 0;
            int maxX = 0;
            Single coordinate = ((Single)(0));
            // With no usable axis the cursor keeps its previous XPosition, so a cursor whose Axis
            // was never set stays at 0 rather than being clamped.
            if ((this.Axis != __globalcontext.Visuelembase.Constants2.NullObject))
            {
                position = ((PlotVector)(this.Axis.GetPos(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
                coordinate = ((Single)(position.X));
                // The start is rounded up and the end rounded down so the cursor stays on whole
                // pixels inside the axis. For an axis at X 10.3 with length 100, minX is 11 and
                // maxX is floor(110.3) = 110. A request of 5 becomes 11 and a request of 200
                // becomes 110.
                coordinate = ((Single)(Math.Ceiling(((double)(coordinate)))));
                minX = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((Single)(coordinate)));
                coordinate = ((Single)((position.X + this.Axis.GetLength(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))))));
                coordinate = ((Single)(Math.Floor(((double)(coordinate)))));
                maxX = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((Single)(coordinate)));
                // Max is applied first and Min second, so when the axis is shorter than one pixel
                // and minX ends up above maxX, maxX wins. For X 10.3 and length 0.5, minX is 11,
                // maxX is 10, and the cursor lands on 10 whatever x was.
                this.XPosition = Math.Min(Math.Max(x, minX), maxX);
            }
        }

        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, System.Int16 baseY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            long savedColor = 0L;
            PlotVector axisPosition = new PlotVector(GlobalContext);
            PlotVector lineStart = new PlotVector(GlobalContext);
            PlotVector lineEnd = new PlotVector(GlobalContext);
            PlotVector right = new PlotVector(GlobalContext);
            PlotVector left = new PlotVector(GlobalContext);
            PlotVector tip = new PlotVector(GlobalContext);
            // Dashing 0 is the same value as LineStyles.Solid, so the cursor line does not inherit
            // a dash pattern from earlier pen use.
            pen.SetDashing(((System.Int16)(0)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // The line starts at the triangle's tip height (baseY + HalfWidth) and runs at the
            // same X to the axis's Y position.
            lineStart.X = ((Single)(this.XPosition));
            lineStart.Y = ((Single)((this.HalfWidth + baseY)));
            axisPosition = ((PlotVector)(this.Axis.GetPos(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            lineEnd.X = ((Single)(this.XPosition));
            lineEnd.Y = axisPosition.Y;
            drawContext.DrawLine(pen, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(lineStart)), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(lineEnd)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // The current pen color is saved as its low 32 bits, so -1 is stored as 4294967295. It
            // is restored after the triangle so the caller's pen leaves with the color it came in
            // with.
            savedColor = ((long)((pen.GetColor(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))) & 4294967295L)));
            // The marker's fill color depends on the selection state, while the vertical line
            // above keeps the pen's original color.
            pen.SetColor(((this.IsSelected(GlobalContext) ? __globalcontext.Visuelembase.E.apv : __globalcontext.Visuelembase.E.apy)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // The triangle's flat side lies on baseY and is 2*HalfWidth wide, with the tip
            // HalfWidth below. With XPosition 50, HalfWidth 8 and baseY 0 the corners are (58,0),
            // (42,0) and (50,8).
            right.X = ((Single)((this.XPosition + this.HalfWidth)));
            right.Y = baseY;
            left.X = ((Single)((this.XPosition - this.HalfWidth)));
            left.Y = baseY;
            tip.X = ((Single)(this.XPosition));
            tip.Y = ((Single)((baseY + this.HalfWidth)));
            this.FillTriangle(drawContext, pen.GetBrush(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), ((PlotVector)(right)), ((PlotVector)(left)), ((PlotVector)(tip)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            pen.SetColor(savedColor, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }

        public virtual void SetSelected(bool selected, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.Selected = selected;
        }

        public virtual int GetXCoord(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int result = 0;
            result = this.XPosition;
            return result;
        }

        public virtual bool IsSelected(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            result = this.Selected;
            return result;
        }

        public virtual void FillTriangle(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush, PlotVector first, PlotVector second, PlotVector third, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The corners are copied so the polygon array never aliases the caller's vectors.
            // Changing a corner later cannot move a triangle that has already been handed to the
            // draw context.
            first = ((PlotVector)(first.__getDeepCopy(GlobalContext)));
            second = ((PlotVector)(second.__getDeepCopy(GlobalContext)));
            third = ((PlotVector)(third.__getDeepCopy(GlobalContext)));
            PlotVector[] corners;
            int[] __corners_dims = new int[1];
            __corners_dims[0] = 3;
            corners = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(__corners_dims, GlobalContext);
            corners[0] = new PlotVector(GlobalContext);
            corners[1] = new PlotVector(GlobalContext);
            corners[2] = new PlotVector(GlobalContext);
            corners[0] = ((PlotVector)(first.__getDeepCopy(GlobalContext)));
            corners[1] = ((PlotVector)(second.__getDeepCopy(GlobalContext)));
            corners[2] = ((PlotVector)(third.__getDeepCopy(GlobalContext)));
            // The three corners are passed in the order received, and the count of 3 must match
            // the array length.
            drawContext.FillPolygon(brush, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])(corners)), ((System.Int16)(3)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }

        public virtual void Initialize(int x, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Axis has to be assigned before UpdatePosition, because the clamp reads it. The
            // selection is cleared afterwards, so an initialized cursor always starts unselected.
            this.Axis = axis;
            this.UpdatePosition(x, GlobalContext);
            this.Selected = false;
        }

        public virtual float GetXValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            float result = 0.0f;
            PlotVector point = new PlotVector(GlobalContext);
            // Only the X coordinate matters for the value lookup, and Y is fixed at 0.
            point.X = ((Single)(this.XPosition));
            point.Y = 0;
            result = ((Single)(this.Axis.GlobalToAxis(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(point)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            return result;
        }

        public virtual bool Contains(int x, int y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // Hit test with inclusive edges. x must lie within HalfWidth of XPosition and y within
            // 0..HalfWidth. With XPosition 50 and HalfWidth 8 that is x 42..58 and y 0..8. y is
            // compared against that band directly, with no baseY offset, so callers pass y
            // relative to the marker's base.
            result = (((0 <= y) 
                        & (((y <= this.HalfWidth) 
                            & ((((this.XPosition - this.HalfWidth) <= x) 
                                & (x <= (this.XPosition + this.HalfWidth))) == true)) 
                            == true)) 
                        == true);
            return result;
        }

        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual void MoveCursor(int x, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.UpdatePosition(x, GlobalContext);
        }
    }
    
    public class LineStyles
    {
        public const System.Int16 Solid = 0;

        public const System.Int16 Dotted = 1;

        public const System.Int16 Dashed = 2;

        public const System.Int16 DashDot = 3;

        public const System.Int16 DashDotDot = 4;
    }
    
    public class Plot : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot4, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot3, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot
    {
        public PlotConfig Config;

        public IPlotDrawable Painter;

        public IPlotSeries ActiveRenderer;

        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver Display;

        public bool Visible;

        public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis YAxis;

        public Plot(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Config = new PlotConfig(GlobalContext);
            this.Painter = null;
            this.ActiveRenderer = null;
            this.Display = null;
            this.Visible = true;
            this.YAxis = null;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            Plot __deepcopyobject = new Plot(GlobalContext);
            __deepcopyobject.__MOVE(this, GlobalContext);
            return __deepcopyobject;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Plot __src = ((Plot)(obj));
            // Config is deep copied. Painter, renderer, display and Y axis remain shared
            // references, so two copied plots draw through the same painter and renderer objects.
            this.Config = ((PlotConfig)(__src.Config.__getDeepCopy(GlobalContext)));
            this.Painter = __src.Painter;
            this.ActiveRenderer = __src.ActiveRenderer;
            this.Display = __src.Display;
            this.Visible = __src.Visible;
            this.YAxis = __src.YAxis;
        }

        /// <summary>
        /// Reset always returns false. It replaces Config with a fresh default and clears painter,
        /// renderer, display and Y axis, while leaving the plot visible.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void ApplyConfig(PlotConfig config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver driver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            config = ((PlotConfig)(config.__getDeepCopy(GlobalContext)));
            // Mode 0 with renderer index 0 selects only the label painter. ActiveRenderer is left
            // as it was, so it stays null on a freshly reset plot.
            if (((0 == config.Mode) 
                        & (0 == config.RendererIndex)))
            {
                this.Painter = __globalcontext.Visufplot.Rjc.PainterLabel;
            } else
            {
                // The renderer index maps as 0 none, 1 line, 2 point, 3 step, 4 bar. Any other
                // index leaves ActiveRenderer unchanged.
                if ((config.RendererIndex == 0))
                {
                    this.ActiveRenderer = __globalcontext.Visufplot.Rjc.RendererNone;
                } else
                {
                    if ((config.RendererIndex == 1))
                    {
                        this.ActiveRenderer = __globalcontext.Visufplot.Rjc.RendererLine;
                    } else
                    {
                        if ((config.RendererIndex == 2))
                        {
                            this.ActiveRenderer = __globalcontext.Visufplot.Rjc.RendererPoint;
                        } else
                        {
                            if ((config.RendererIndex == 3))
                            {
                                this.ActiveRenderer = __globalcontext.Visufplot.Rjc.RendererStep;
                            } else
                            {
                                if ((config.RendererIndex == 4))
                                {
                                    this.ActiveRenderer = __globalcontext.Visufplot.Rjc.RendererBar;
                                } else
                                {
                                }
                            }
                        }
                    }
                }
                // The renderer is initialized with the config copy and the driver before the
                // painter is chosen. The painter receives this renderer later, in Draw2.
                this.ActiveRenderer.Initialize(config, driver, GlobalContext);
                if ((config.Mode == 0))
                {
                    this.Painter = __globalcontext.Visufplot.Rjc.PainterCurve;
                } else
                {
                    if ((config.Mode == 1))
                    {
                        // For modes 1 and 2 the painter depends on the bounds check. Mode 1 picks
                        // fill or grid, and mode 2 picks marker or cursor. Modes above 2 leave
                        // Painter unchanged.
                        if (this.CompareBounds(config, GlobalContext))
                        {
                            this.Painter = __globalcontext.Visufplot.Rjc.PainterFill;
                        } else
                        {
                            this.Painter = __globalcontext.Visufplot.Rjc.PainterGrid;
                        }
                    } else
                    {
                        if ((config.Mode == 2))
                        {
                            if (this.CompareBounds(config, GlobalContext))
                            {
                                this.Painter = __globalcontext.Visufplot.Rjc.PainterMarker;
                            } else
                            {
                                this.Painter = __globalcontext.Visufplot.Rjc.PainterCursor;
                            }
                        } else
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When both bounds are valid, this returns true when the upper bound is at or below the
        /// lower one. Upper 5 with lower 10 gives true, and upper 10 with lower 5 gives false. When
        /// only one bound is valid it returns true, and when neither is valid it returns false.
        /// </summary>
        public virtual bool CompareBounds(PlotConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The config is copied, so the check never alters the caller's object.
            config = ((PlotConfig)(config.__getDeepCopy(GlobalContext)));
            bool result = false;
            if ((config.UpperBound.Valid & config.LowerBound.Valid))
            {
                result = (config.UpperBound.Value <= config.LowerBound.Value);
            } else
            {
                result = (config.UpperBound.Valid | config.LowerBound.Valid);
            }
            return result;
        }

        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // Drawing without an axis argument passes null as the axis to the painter.
            this.Draw2(drawContext, transform, null, GlobalContext);
        }

        public virtual void SetYAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis yAxis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.YAxis = yAxis;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig GetConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig result = new PlotConfig(GlobalContext);
            // A copy is returned so callers cannot change the stored configuration through it.
            result = ((PlotConfig)(this.Config.__getDeepCopy(GlobalContext)));
            return result;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval ComputeMinMaxY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval result = new PlotInterval(GlobalContext);
            result = ((PlotInterval)(this.Config.Data.ComputeMinMaxY(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            return result;
        }

        public virtual void Draw2(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            if ((this.Painter != __globalcontext.Visuelembase.Constants2.NullObject))
            {
                // The painter is re-bound to the current renderer and display on every draw, so a
                // renderer change made by ApplyConfig takes effect at the next draw.
                this.Painter.Initialize(this.ActiveRenderer, this.Display, GlobalContext);
            }
            // A hidden plot still re-binds its painter and skips only the actual drawing.
            if ((this.Visible == true))
            {
                this.Painter.Draw(drawContext, transform, this.Config, axis, GlobalContext);
            }
        }

        public virtual string GetErrorText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            string result = "";
            result = ((string)(this.Config.Data.GetErrorText(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            return result;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis GetYAxis(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis result = null;
            result = this.YAxis;
            return result;
        }

        public virtual void SetVisible(bool visible, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.Visible = visible;
        }

        public virtual bool IsVisible(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            result = this.Visible;
            return result;
        }

        public virtual void Initialize(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver driver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The stored Config is a separate copy of the argument, and later edits by the caller
            // do not reach the plot.
            config = ((PlotConfig)(((PlotConfig)(config)).__getDeepCopy(GlobalContext)));
            this.Config = ((PlotConfig)(((PlotConfig)(config)).__getDeepCopy(GlobalContext)));
            this.ApplyConfig(this.Config, driver, GlobalContext);
            // Display is set after ApplyConfig. The renderer receives the driver as a parameter,
            // and the painter picks up Display only in Draw2.
            this.Display = driver;
        }

        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual void SetXRange(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The range is copied before being passed on, and the data object only ever sees a
            // private copy.
            range = ((PlotInterval)(((PlotInterval)(range)).__getDeepCopy(GlobalContext)));
            this.Config.Data.SetXRange(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)(((PlotInterval)(range)))), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }
    }
    
    public class ValueKind
    {
        public const System.Int16 None = 0;

        public const System.Int16 Lines = 1;

        public const System.Int16 Points = 2;
    }
    
    public class LineKind
    {
        public const System.Int16 None = 0;

        public const System.Int16 Solid = 1;

        public const System.Int16 Dotted = 2;

        public const System.Int16 Dashed = 3;

        public const System.Int16 DashDot = 4;
    }
    
    /// <summary>
    /// Holds one shared instance of each renderer and painter. Every plot that selects the same
    /// index or mode uses the same object. The constructor leaves every field null, so __Init must
    /// run before any ApplyConfig reads from here.
    /// </summary>
    public class PlotElements
    {
        public BlankRenderer DefaultRenderer;

        public FillQuadPlot LineRendererInstance;

        public LinePair PointRendererInstance;

        public CircleMarkerLarge StepRendererInstance;

        public CircleMarkerSmall BarRendererInstance;

        public IPlotSeries RendererNone;

        public IPlotSeries RendererLine;

        public IPlotSeries RendererPoint;

        public IPlotSeries RendererStep;

        public IPlotSeries RendererBar;

        public EmptyPlot LabelPainterInstance;

        public DataPlotSeries CurvePainterInstance;

        public PlotLineSeries FillPainterInstance;

        public PlotDecimatedSeries GridPainterInstance;

        public LinePlotRenderer MarkerPainterInstance;

        public AreaPlotRenderer CursorPainterInstance;

        public IPlotDrawable PainterLabel;

        public IPlotDrawable PainterCurve;

        public IPlotDrawable PainterFill;

        public IPlotDrawable PainterGrid;

        public IPlotDrawable PainterMarker;

        public IPlotDrawable PainterCursor;

        public NullValueHandler Legend;

        public PlotElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.DefaultRenderer = new BlankRenderer(GlobalContext);
            this.LineRendererInstance = new FillQuadPlot(GlobalContext);
            this.PointRendererInstance = new LinePair(GlobalContext);
            this.StepRendererInstance = new CircleMarkerLarge(GlobalContext);
            this.BarRendererInstance = new CircleMarkerSmall(GlobalContext);
            // Each Renderer and Painter field points to the instance created just above it, so
            // replacing an instance also requires updating the matching field.
            this.RendererNone = this.DefaultRenderer;
            this.RendererLine = this.LineRendererInstance;
            this.RendererPoint = this.PointRendererInstance;
            this.RendererStep = this.StepRendererInstance;
            this.RendererBar = this.BarRendererInstance;
            this.LabelPainterInstance = new EmptyPlot(GlobalContext);
            this.CurvePainterInstance = new DataPlotSeries(GlobalContext);
            this.FillPainterInstance = new PlotLineSeries(GlobalContext);
            this.GridPainterInstance = new PlotDecimatedSeries(GlobalContext);
            this.MarkerPainterInstance = new LinePlotRenderer(GlobalContext);
            this.CursorPainterInstance = new AreaPlotRenderer(GlobalContext);
            this.PainterLabel = this.LabelPainterInstance;
            this.PainterCurve = this.CurvePainterInstance;
            this.PainterFill = this.FillPainterInstance;
            this.PainterGrid = this.GridPainterInstance;
            this.PainterMarker = this.MarkerPainterInstance;
            this.PainterCursor = this.CursorPainterInstance;
            this.Legend = new NullValueHandler(GlobalContext);
        }
    }
    
    /// <summary>
    /// Renderer that draws nothing and keeps no state. Its Initialize, Release and DrawSeries have
    /// no effect.
    /// </summary>
    public class BlankRenderer : IPlotSeries
    {
        public BlankRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            BlankRenderer __deepcopyobject = new BlankRenderer(GlobalContext);
            __deepcopyobject.__MOVE(this, GlobalContext);
            return __deepcopyobject;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            BlankRenderer __src = ((BlankRenderer)(obj));
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void Initialize(PlotConfig config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver driver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The config is copied and then discarded, so the caller's object is never changed.
            config = ((PlotConfig)(config.__getDeepCopy(GlobalContext)));
        }

        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual void DrawSeries(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PlotVector origin, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
