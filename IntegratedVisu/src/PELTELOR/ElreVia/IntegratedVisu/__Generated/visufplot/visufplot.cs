/*
 * Defines numbered style and kind constants for plot lines and values, and a plot series renderer
 * that keeps no state and draws nothing. Its constructor runs Reset, which runs the empty __init.
 * The copy path builds a fresh instance and then moves the source into it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    
    public class LineStyles
    {
        public const System.Int16 Solid = 0;

        public const System.Int16 Dotted = 1;

        public const System.Int16 Dashed = 2;

        public const System.Int16 DashDot = 3;

        public const System.Int16 DashDotDot = 4;
    }
    
    public class ValueKind
    {
        public const System.Int16 None = 0;

        public const System.Int16 Lines = 1;

        public const System.Int16 Points = 2;
    }
    
    /// <summary>
    /// Values here run one higher than the same names in LineStyles, because 0 is None. For
    /// example, Dashed is 3 here and 2 in LineStyles, so a value from one set must be translated
    /// before use as the other.
    /// </summary>
    public class LineKind
    {
        public const System.Int16 None = 0;

        public const System.Int16 Solid = 1;

        public const System.Int16 Dotted = 2;

        public const System.Int16 Dashed = 3;

        public const System.Int16 DashDot = 4;
    }
    
    /// <summary>
    /// Renderer that draws nothing and keeps no state. Its Initialize, Release and DrawSeries have
    /// no effect.
    /// </summary>
    public class BlankRenderer : IPlotSeries
    {
        public BlankRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // If the context is not a __GlobalContext, this cast throws InvalidCastException, so
            // construction fails.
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
            // This cast is the only work done, so a source of any other type throws
            // InvalidCastException.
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

        /// <summary>
        /// Every argument, color and origin included, is ignored, so nothing is added to the draw
        /// context.
        /// </summary>
        public virtual void DrawSeries(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PlotVector origin, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
