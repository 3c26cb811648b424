/*
 * Extends the offset-and-scale mapping of Dpa with a flag and three helper objects, and moves that
 * mapping into and out of a rectangle's frame. dry adds the rectangle's corner, times the current
 * scale, plus half the line width to the offset, then multiplies each scale by the rectangle's
 * inner span over a reference size. drv divides the scale back first and then subtracts the
 * offset, so with equal arguments it undoes dry. drz, drl, dsc and dse only fix the line-width
 * option for those two. dsd reads the current values and hands out a helper or the instance itself
 * as a Dpo.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using System;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

  public class Doz : Dpa
  {
    /// <summary>
    /// dqu, dqw and dre are created in __init, replaced by their own deep copies in __MOVE and
    /// handed out by dsd; dsd reloads dqw or dre before returning it, so a holder of either sees
    /// the values of the latest dsd call.
    /// </summary>
    public Dqv dqu;
    public Dqx dqw;
    public Drf dre;
    /// <summary>
    /// Chosen by dsd: when set, a scaled mapping is given out as dre, otherwise as this instance;
    /// Clear does not reset it.
    /// </summary>
    public bool drg; // = 0

    /// <summary>
    /// The base constructor already calls the virtual arm, which dispatches to this override, so
    /// __init runs twice and the helpers are created twice; only the second set is kept.
    /// </summary>
    public Doz(IGlobalContext GlobalContext)
      : base(GlobalContext)
    {
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      arm(false, false, GlobalContext);
    }

    /// <summary>
    /// Resets the inherited fields through base.__init, then gives each helper a new instance and
    /// clears drg.
    /// </summary>
    public override void __init(IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      this.dqu = new Dqv(GlobalContext);
      this.dqw = new Dqx(GlobalContext);
      this.dre = new Drf(GlobalContext);
      this.drg = false;
    }

    public override object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      // The constructor fully initialises the new instance before __MOVE overwrites its fields.
      Doz __copyvar = new Doz(GlobalContext);
      __copyvar.__MOVE(this, GlobalContext);
      return __copyvar;
    }

    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      // Copies the inherited fields one by one instead of calling base.__MOVE, so a field added to
      // Dpa has to be added here as well; the helpers are replaced by the results of their own
      // __getDeepCopy.
      Doz __source = (Doz)obj;
      this.dpb = (float)__source.dpb;
      this.dpc = (float)__source.dpc;
      this.dpd = (float)__source.dpd;
      this.dpe = (float)__source.dpe;
      this.dpf = (float)__source.dpf;
      this.dpg = (float)__source.dpg;
      this.dph = (float)__source.dph;
      this.dpi = (float)__source.dpi;
      this.dpj = __source.dpj;
      this.dpk = (float)__source.dpk;
      this.dpl = (float)__source.dpl;
      this.dqu = (Dqv)__source.dqu.__getDeepCopy(GlobalContext);
      this.dqw = (Dqx)__source.dqw.__getDeepCopy(GlobalContext);
      this.dre = (Drf)__source.dre.__getDeepCopy(GlobalContext);
      this.drg = __source.drg;
    }

    /// <summary>
    /// Both flags are ignored; the call only reinitialises and returns false.
    /// </summary>
    public override bool arm( bool dbh,  bool baj, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool __VGARFBGA_ROOT = false;
      return __VGARFBGA_ROOT;
    }

    public virtual bool drk(IGlobalContext GlobalContext)
    {
      bool __VGARFBGA_ROOT = false;
      bool result = false;
      result = this.drg;
      __VGARFBGA_ROOT = result;
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Runs drv with the plain line width (dsf false), the counterpart of dse.
    /// </summary>
    public virtual bool drl(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rl, VisuRectangle rm, bool rn, bool ro, short rq, IGlobalContext GlobalContext)
    {
      rl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)rl.__getDeepCopy(GlobalContext);
      rm = (VisuRectangle)rm.__getDeepCopy(GlobalContext);
      bool __VGARFBGA_ROOT = false;
      __VGARFBGA_ROOT = this.drv(rl, rm, rn, ro, rq, false, GlobalContext);
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Returns the X scale dpd.
    /// </summary>
    public virtual float drm(IGlobalContext GlobalContext)
    {
      float __VGARFBGA_ROOT = 0;
      float result = 0;
      result = (float)this.dpd;
      __VGARFBGA_ROOT = result;
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Undoes dry for the same arguments. The scale is restored first, then the corner times the
    /// restored scale plus half the line is subtracted from the offset; dry used the old scale for
    /// the offset, so this order is what makes the two cancel. Example from offset (10,20) and
    /// scale (0.5,0.5), rectangle (10,20)-(110,70), rl (200,100), rq 0, rn and ro false: dpd =
    /// 0.5/100*200 = 1, dpe = 0.5/50*100 = 1, dpb = 10-10*1 = 0, dpc = 20-20*1 = 0.
    /// </summary>
    public virtual bool drv(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rl, VisuRectangle rm, bool rn, bool ro, short rq, bool dsf, IGlobalContext GlobalContext)
    {
      rl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)rl.__getDeepCopy(GlobalContext);
      rm = (VisuRectangle)rm.__getDeepCopy(GlobalContext);
      bool __VGARFBGA_ROOT = false;
      short minX = 0;
      short maxX = 0;
      short minY = 0;
      short maxY = 0;
      short width = 0;
      short height = 0;
      short halfLine = 0;
      short lineWidth = 0;
      // The corners can come in either order; min and max normalise them.
      minX = Math.Min(rm.BottomRight.X, rm.TopLeft.X);
      maxX = Math.Max(rm.BottomRight.X, rm.TopLeft.X);
      minY = Math.Min(rm.BottomRight.Y, rm.TopLeft.Y);
      maxY = Math.Max(rm.BottomRight.Y, rm.TopLeft.Y);
      // Nothing changes when either reference size is zero, which also keeps the divisions by rl.X
      // and rl.Y from running on zero.
      if (rl.X != 0 & rl.Y != 0) {
        ShortWrapper halfLineWrapper = new ShortWrapper((short)0);
        ShortWrapper lineWidthWrapper = new ShortWrapper((short)0);
        this.drw(rq, dsf, halfLineWrapper, lineWidthWrapper, GlobalContext);
        halfLine = halfLineWrapper.value;
        lineWidth = lineWidthWrapper.value;
        // When a span equals the line width, both maxima grow by one so the matching span minus
        // the line width is not zero; the other axis is widened too.
        if (maxX - minX == lineWidth | maxY - minY == lineWidth) {
          maxX++;
          maxY++;
        }
        // With ro set the scale is kept and only the offset moves.
        if (!ro) {
          // rn keeps the aspect ratio: the axis with the smaller span-to-size ratio gives one
          // factor for both scales. For spans 100 by 50 and rl (200,200), 0.5 is not <= 0.25, so
          // both scales use the Y span.
          if (rn) {
            width = rl.X;
            height = rl.Y;
            if ((float)(maxX - minX) / (float)width <= (float)(maxY - minY) / (float)height) {
              this.dpd = (float)(this.dpd / (float)(maxX - minX - lineWidth) * (float)width);
              this.dpe = (float)(this.dpe / (float)(maxX - minX - lineWidth) * (float)width);
            }
            else {
              this.dpd = (float)(this.dpd / (float)(maxY - minY - lineWidth) * (float)height);
              this.dpe = (float)(this.dpe / (float)(maxY - minY - lineWidth) * (float)height);
            }
          }
          else {
            // Without rn each axis gets its own factor.
            this.dpd = (float)(this.dpd / (float)(maxX - minX - lineWidth) * (float)rl.X);
            this.dpe = (float)(this.dpe / (float)(maxY - minY - lineWidth) * (float)rl.Y);
          }
        }
        // Uses the scale just computed, which equals the one dry had before changing it.
        this.dpb = (float)(this.dpb - (float)minX * (float)this.dpd - (float)halfLine);
        this.dpc = (float)(this.dpc - (float)minY * (float)this.dpe - (float)halfLine);
      }
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Derives half the line width (drt) and the line width (dru) from rq and returns them through
    /// the wrappers. An rq below 1 gives 0 for both. Otherwise drt is (rq+1)/2 truncated, so rq 3
    /// and rq 4 both give 2, and dru is rq, or rq+1 when dsf is set (rq 3 then gives 4).
    /// </summary>
    public virtual void drw(short rq, bool dsf, ShortWrapper drt, ShortWrapper dru, IGlobalContext GlobalContext)
    {
      if (rq < 1) {
        drt.value = (short)0;
        dru.value = (short)0;
      }
      else {
        drt.value = (short)((float)(rq + 1) / (float)2);
        if (dsf) {
          dru.value = (short)(rq + 1);
        }
        else {
          dru.value = rq;
        }
      }
    }

    /// <summary>
    /// Sets drg for dsd and drk; returns false.
    /// </summary>
    public virtual bool drx(bool drh, IGlobalContext GlobalContext)
    {
      bool __VGARFBGA_ROOT = false;
      this.drg = drh;
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Moves the mapping into the rectangle's frame. The offset first gains the corner times the
    /// current scale plus half the line; then each scale is multiplied by the inner span (span
    /// minus line width) over the reference size. Example from offset 0 and scale 1, rectangle
    /// (10,20)-(110,70), rl (200,100), rq 0, rn and ro false: offset becomes (10,20) and scale
    /// (100/200, 50/100) = (0.5,0.5).
    /// </summary>
    public virtual bool dry(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rl, VisuRectangle rm, bool rn, bool ro, short rq, bool dsf, IGlobalContext GlobalContext)
    {
      rl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)rl.__getDeepCopy(GlobalContext);
      rm = (VisuRectangle)rm.__getDeepCopy(GlobalContext);
      bool __VGARFBGA_ROOT = false;
      short minX = 0;
      short maxX = 0;
      short minY = 0;
      short maxY = 0;
      short width = 0;
      short height = 0;
      short halfLine = 0;
      short lineWidth = 0;
      minX = Math.Min(rm.BottomRight.X, rm.TopLeft.X);
      maxX = Math.Max(rm.BottomRight.X, rm.TopLeft.X);
      minY = Math.Min(rm.BottomRight.Y, rm.TopLeft.Y);
      maxY = Math.Max(rm.BottomRight.Y, rm.TopLeft.Y);
      if (rl.X != 0 & rl.Y != 0) {
        ShortWrapper halfLineWrapper = new ShortWrapper((short)0);
        ShortWrapper lineWidthWrapper = new ShortWrapper((short)0);
        this.drw(rq, dsf, halfLineWrapper, lineWidthWrapper, GlobalContext);
        halfLine = halfLineWrapper.value;
        lineWidth = lineWidthWrapper.value;
        if (maxX - minX == lineWidth | maxY - minY == lineWidth) {
          maxX++;
          maxY++;
        }
        // Done before the scale changes so the corner is placed with the old scale; drv depends on
        // this order.
        this.dpb = (float)(this.dpb + (float)minX * (float)this.dpd + (float)halfLine);
        this.dpc = (float)(this.dpc + (float)minY * (float)this.dpe + (float)halfLine);
        if (!ro) {
          if (rn) {
            width = rl.X;
            height = rl.Y;
            // The comparison uses the full spans, while the factor applied subtracts the line
            // width.
            if ((float)(maxX - minX) / (float)width <= (float)(maxY - minY) / (float)height) {
              this.dpd = (float)((float)(maxX - minX - lineWidth) * (float)this.dpd / (float)width);
              this.dpe = (float)((float)(maxX - minX - lineWidth) * (float)this.dpe / (float)width);
            }
            else {
              this.dpd = (float)((float)(maxY - minY - lineWidth) * (float)this.dpd / (float)height);
              this.dpe = (float)((float)(maxY - minY - lineWidth) * (float)this.dpe / (float)height);
            }
          }
          else {
            this.dpd = (float)((float)(maxX - minX - lineWidth) * (float)this.dpd / (float)rl.X);
            this.dpe = (float)((float)(maxY - minY - lineWidth) * (float)this.dpe / (float)rl.Y);
          }
        }
      }
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Returns to identity: offsets and dpf to dpi become 0 and the scales 1. dpj, dpk, dpl and drg
    /// keep their values.
    /// </summary>
    public virtual bool Clear(IGlobalContext GlobalContext)
    {
      bool __VGARFBGA_ROOT = false;
      this.dpb = 0;
      this.dpc = 0;
      this.dpd = 1;
      this.dpe = 1;
      this.dpf = 0;
      this.dpg = 0;
      this.dph = 0;
      this.dpi = 0;
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Runs drv with the widened line (dsf true), the counterpart of dsc.
    /// </summary>
    public virtual bool drz(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rl, VisuRectangle rm, bool rn, bool ro, short rq, IGlobalContext GlobalContext)
    {
      rl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)rl.__getDeepCopy(GlobalContext);
      rm = (VisuRectangle)rm.__getDeepCopy(GlobalContext);
      bool __VGARFBGA_ROOT = false;
      __VGARFBGA_ROOT = this.drv(rl, rm, rn, ro, rq, true, GlobalContext);
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Returns the Y scale dpe.
    /// </summary>
    public virtual float dsa(IGlobalContext GlobalContext)
    {
      float __VGARFBGA_ROOT = 0;
      float result = 0;
      result = (float)this.dpe;
      __VGARFBGA_ROOT = result;
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// True when either offset is non-zero or either scale differs from 1, compared exactly; dpf to
    /// dpi are not looked at.
    /// </summary>
    public virtual bool dsb(IGlobalContext GlobalContext)
    {
      bool __VGARFBGA_ROOT = false;
      __VGARFBGA_ROOT = this.dpb != 0 | this.dpc != 0 | this.dpd != 1 | this.dpe != 1;
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Does nothing, like the base version.
    /// </summary>
    public override void alb(IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Runs dry with the widened line (dsf true).
    /// </summary>
    public virtual bool dsc(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rl, VisuRectangle rm, bool rn, bool ro, short rq, IGlobalContext GlobalContext)
    {
      rl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)rl.__getDeepCopy(GlobalContext);
      rm = (VisuRectangle)rm.__getDeepCopy(GlobalContext);
      bool __VGARFBGA_ROOT = false;
      __VGARFBGA_ROOT = this.dry(rl, rm, rn, ro, rq, true, GlobalContext);
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Picks the Dpo to use: dqu for identity, dqw loaded with the offsets when only the offset is
    /// set, and when a scale differs from 1, either dre loaded with offsets and scales (drg set) or
    /// this instance itself.
    /// </summary>
    public virtual Dpo dsd(IGlobalContext GlobalContext)
    {
      Dpo __VGARFBGA_ROOT = null;
      Dpo transform = null;
      if (this.dsb(GlobalContext)) {
        if (this.dpd != 1 | this.dpe != 1) {
          if (this.drg) {
            // Passes 1 as both trailing factors.
            this.dre.dqi((float)this.dpb, (float)this.dpc, (float)this.dpd, (float)this.dpe, 1, 1, GlobalContext);
            transform = this.dre;
          }
          else {
            transform = this;
          }
        }
        else {
          this.dqw.ss((float)this.dpb, (float)this.dpc, GlobalContext);
          transform = this.dqw;
        }
      }
      else {
        transform = this.dqu;
      }
      __VGARFBGA_ROOT = transform;
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Runs dry with the plain line width (dsf false).
    /// </summary>
    public virtual bool dse(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rl, VisuRectangle rm, bool rn, bool ro, short rq, IGlobalContext GlobalContext)
    {
      rl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)rl.__getDeepCopy(GlobalContext);
      rm = (VisuRectangle)rm.__getDeepCopy(GlobalContext);
      bool __VGARFBGA_ROOT = false;
      __VGARFBGA_ROOT = this.dry(rl, rm, rn, ro, rq, false, GlobalContext);
      return __VGARFBGA_ROOT;
    }

  }
}
