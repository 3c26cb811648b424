/*
 * Plot implements the plot interfaces around a PlotConfig: Initialize stores a copy of the
 * configuration, ApplyConfig uses its RendererIndex and Mode codes to pick an ActiveRenderer and a
 * Painter from the global PlotElements, and the display driver is kept for drawing. Draw and Draw2
 * give the renderer and driver to the painter on each call and then, while Visible is true, let
 * the painter draw Config. Y range, error text and X range requests go to Config.Data. Painter,
 * renderer, driver and Y axis are held as references, while Config is replaced by copies on
 * Initialize and __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;

    
    public class Plot : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot4, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot3, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot
    {
        /// <summary>
        /// Read by Draw2, GetConfig and the Config.Data forwarders; Initialize and __MOVE replace
        /// it with a __getDeepCopy result.
        /// </summary>
        public PlotConfig Config;

        /// <summary>
        /// Set by ApplyConfig; null until then, and left as it was when neither the label case nor
        /// Mode 0, 1 or 2 applies.
        /// </summary>
        public IPlotDrawable Painter;

        /// <summary>
        /// Set by ApplyConfig from RendererIndex, except in the label case where Mode and
        /// RendererIndex are both 0.
        /// </summary>
        public IPlotSeries ActiveRenderer;

        /// <summary>
        /// Driver stored by Initialize after ApplyConfig has run and handed to the painter on every
        /// Draw2.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver Display;

        /// <summary>
        /// True after __init; controls only whether Draw2 calls Painter.Draw.
        /// </summary>
        public bool Visible;

        /// <summary>
        /// Held only for SetYAxis and GetYAxis.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis YAxis;

        /// <summary>
        /// Resets all fields through Reset; throws InvalidCastException if GlobalContext is not a
        /// __GlobalContext.
        /// </summary>
        public Plot(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        /// <summary>
        /// Defaults: a new PlotConfig, no painter, renderer, driver or axis, and Visible set to
        /// true.
        /// </summary>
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

        /// <summary>
        /// The new Plot is built with defaults by its constructor and then overwritten from this
        /// one by __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            Plot __deepcopyobject = new Plot(GlobalContext);
            __deepcopyobject.__MOVE(this, GlobalContext);
            return __deepcopyobject;
        }

        /// <summary>
        /// Only Config is copied through __getDeepCopy; Painter, ActiveRenderer, Display and YAxis
        /// are shared references, so both plots use the same painter and renderer objects. obj must
        /// be a Plot or the cast throws.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Plot __src = ((Plot)(obj));
            this.Config = ((PlotConfig)(__src.Config.__getDeepCopy(GlobalContext)));
            this.Painter = __src.Painter;
            this.ActiveRenderer = __src.ActiveRenderer;
            this.Display = __src.Display;
            this.Visible = __src.Visible;
            this.YAxis = __src.YAxis;
        }

        /// <summary>
        /// Calls __init and always returns false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Example: Mode 1 and RendererIndex 3 select RendererStep, initialize it with the copied
        /// config and driver, then pick PainterFill if CompareBounds is true and PainterGrid
        /// otherwise. Mode 0 with RendererIndex 0 is the label case: only Painter changes, to
        /// PainterLabel. Mode 0 with RendererIndex 2 initializes RendererPoint and then picks
        /// PainterCurve.
        /// </summary>
        public virtual void ApplyConfig(PlotConfig config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver driver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // The renderer is initialized with this local copy, not with the caller's object.
            config = ((PlotConfig)(config.__getDeepCopy(GlobalContext)));
            if (((0 == config.Mode) 
                        & (0 == config.RendererIndex)))
            {
                this.Painter = __globalcontext.Visufplot.PlotElements.PainterLabel;
            } else
            {
                // A RendererIndex outside 0 to 4 matches no branch and keeps the current
                // ActiveRenderer, which is still initialized below.
                if ((config.RendererIndex == 0))
                {
                    this.ActiveRenderer = __globalcontext.Visufplot.PlotElements.RendererNone;
                } else
                {
                    if ((config.RendererIndex == 1))
                    {
                        this.ActiveRenderer = __globalcontext.Visufplot.PlotElements.RendererLine;
                    } else
                    {
                        if ((config.RendererIndex == 2))
                        {
                            this.ActiveRenderer = __globalcontext.Visufplot.PlotElements.RendererPoint;
                        } else
                        {
                            if ((config.RendererIndex == 3))
                            {
                                this.ActiveRenderer = __globalcontext.Visufplot.PlotElements.RendererStep;
                            } else
                            {
                                if ((config.RendererIndex == 4))
                                {
                                    this.ActiveRenderer = __globalcontext.Visufplot.PlotElements.RendererBar;
                                } else
                                {
                                }
                            }
                        }
                    }
                }
                // Runs before the painter is chosen and uses the driver parameter, since Display
                // is only assigned by Initialize after this method returns.
                this.ActiveRenderer.Initialize(config, driver, GlobalContext);
                // Mode values other than 0, 1 and 2 leave Painter unchanged.
                if ((config.Mode == 0))
                {
                    this.Painter = __globalcontext.Visufplot.PlotElements.PainterCurve;
                } else
                {
                    if ((config.Mode == 1))
                    {
                        if (this.CompareBounds(config, GlobalContext))
                        {
                            this.Painter = __globalcontext.Visufplot.PlotElements.PainterFill;
                        } else
                        {
                            this.Painter = __globalcontext.Visufplot.PlotElements.PainterGrid;
                        }
                    } else
                    {
                        if ((config.Mode == 2))
                        {
                            if (this.CompareBounds(config, GlobalContext))
                            {
                                this.Painter = __globalcontext.Visufplot.PlotElements.PainterMarker;
                            } else
                            {
                                this.Painter = __globalcontext.Visufplot.PlotElements.PainterCursor;
                            }
                        } else
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a copy of config. With both bounds valid the result is UpperBound.Value &lt;=
        /// LowerBound.Value, so 10 and 2 give false and 2 and 2 give true; exactly one valid bound
        /// gives true and none gives false.
        /// </summary>
        public virtual bool CompareBounds(PlotConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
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

        /// <summary>
        /// Delegates to Draw2 with a null axis.
        /// </summary>
        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Draw2(drawContext, transform, null, GlobalContext);
        }

        public virtual void SetYAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis yAxis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.YAxis = yAxis;
        }

        /// <summary>
        /// Returns the object made by Config.__getDeepCopy rather than Config itself; the
        /// PlotConfig built first is discarded.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig GetConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig result = new PlotConfig(GlobalContext);
            result = ((PlotConfig)(this.Config.__getDeepCopy(GlobalContext)));
            return result;
        }

        /// <summary>
        /// Asks Config.Data for the Y range; a result that is not a PlotInterval makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval ComputeMinMaxY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval result = new PlotInterval(GlobalContext);
            result = ((PlotInterval)(this.Config.Data.ComputeMinMaxY(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))));
            return result;
        }

        /// <summary>
        /// Unless Painter equals Constants2.NullObject, each call passes the current ActiveRenderer
        /// and Display to it, so changes to them apply at the next draw; Config is then drawn with
        /// the given axis only while Visible is true.
        /// </summary>
        public virtual void Draw2(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D transform, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            if ((this.Painter != __globalcontext.Visuelembase.Constants2.NullObject))
            {
                this.Painter.Initialize(this.ActiveRenderer, this.Display, GlobalContext);
            }
            if ((this.Visible == true))
            {
                this.Painter.Draw(drawContext, transform, this.Config, axis, GlobalContext);
            }
        }

        /// <summary>
        /// Returns Config.Data's error text, replacing the empty initial value.
        /// </summary>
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

        /// <summary>
        /// Hidden plots still have their painter initialized in Draw2; only the Draw call is
        /// skipped.
        /// </summary>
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

        /// <summary>
        /// config must be a PlotConfig. It is copied twice, ApplyConfig then chooses renderer and
        /// painter from this.Config, and Display is assigned last, so it still holds the earlier
        /// driver while ApplyConfig runs.
        /// </summary>
        public virtual void Initialize(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver driver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            config = ((PlotConfig)(((PlotConfig)(config)).__getDeepCopy(GlobalContext)));
            this.Config = ((PlotConfig)(((PlotConfig)(config)).__getDeepCopy(GlobalContext)));
            this.ApplyConfig(this.Config, driver, GlobalContext);
            this.Display = driver;
        }

        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// range must be a PlotInterval; a copy of it, not the caller's object, is handed to
        /// Config.Data.SetXRange.
        /// </summary>
        public virtual void SetXRange(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            range = ((PlotInterval)(((PlotInterval)(range)).__getDeepCopy(GlobalContext)));
            this.Config.Data.SetXRange(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)(((PlotInterval)(range)))), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }
    }
}
