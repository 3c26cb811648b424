/*
 * Groups a chart host object with small value sets used around it. ChartHost owns a FontSettings
 * in Canvas, rebuilt on every reset, and its __MOVE deep copies Canvas, so a copy never shares it
 * with its source. ChartVisibilityModes, the two alignment classes and ChartEmphasisModes use
 * const fields, which the compiler writes into each caller. ChartLifecyclePhases and
 * ChartRenderFlags use instance fields set in their constructors, so reading them needs an
 * instance, and the values can be changed at run time.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class ChartHost
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Canvas;
        public ChartHost(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }
        /// <summary>
        /// Runs during construction through ResetState. A later call replaces Canvas with a new
        /// FontSettings, so code still holding the old object no longer sees the host's settings.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            Canvas = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
            ChartHost __ChartHost = new ChartHost(GlobalContext);
            __ChartHost.__MOVE(this, GlobalContext);
            return __ChartHost;
        }
        /// <summary>
        /// Calls __getDeepCopy on the source's Canvas and casts the result, discarding the Canvas
        /// this host made when it was built. A null Canvas in the source throws
        /// NullReferenceException.
        /// </summary>
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ChartHost __obj__ = (ChartHost)obj;
            Canvas = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)__obj__.Canvas.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// Ignores both flags, rebuilds Canvas through __init and always returns false.
        /// </summary>
        public virtual bool ResetState(bool __execute, bool __useContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool arm__retValue__ = false;
            return arm__retValue__;
        }
    }

    public class ChartVisibilityModes
    {
        public const short Hidden = 0;
        public const short Visible = 1;
        public ChartVisibilityModes()
        {
        }
    }

    public class ChartHorizontalAlignments
    {
        public const short Left = 0;
        public const short Center = 1;
        public const short Right = 2;
        public ChartHorizontalAlignments()
        {
        }
    }

    public class ChartVerticalAlignments
    {
        public const short Top = 0;
        public const short Middle = 1;
        public const short Bottom = 2;
        public ChartVerticalAlignments()
        {
        }
    }

    /// <summary>
    /// Holds four sequential phase numbers from 0 to 3. They are ids, not bits, so they are
    /// compared for equality rather than combined.
    /// </summary>
    public class ChartLifecyclePhases
    {
        public short Initialize;
        public short Render;
        public short Layout;
        public short Update;
        public ChartLifecyclePhases(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Initialize = 0;
            Render = 1;
            Layout = 2;
            Update = 3;
        }
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
        }
    }

    /// <summary>
    /// Each value is a single distinct bit (bits 0 to 4, 8, 9 and 12), so flags combine with OR and
    /// are tested with AND. For example, Bordered | Enabled = 1 + 512 = 513, and 513 &amp; Filled =
    /// 0 shows that Filled is not set.
    /// </summary>
    public class ChartRenderFlags
    {
        public long Bordered;
        public long Filled;
        public long Shadowed;
        public long Dashed;
        public long Rounded;
        public long Highlighted;
        public long Enabled;
        public long Selected;
        public ChartRenderFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Bordered = 1L;
            Filled = 2L;
            Shadowed = 4L;
            Dashed = 8L;
            Rounded = 16L;
            Highlighted = 256L;
            Enabled = 512L;
            Selected = 4096L;
        }
        /// <summary>
        /// Only casts the context. All bit values come from the constructor.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext__ = (__GlobalContext)GlobalContext;
        }
    }

    public class ChartEmphasisModes
    {
        public const short Normal = 0;
        public const short Emphasized = 1;
        public ChartEmphasisModes()
        {
        }
    }
}
