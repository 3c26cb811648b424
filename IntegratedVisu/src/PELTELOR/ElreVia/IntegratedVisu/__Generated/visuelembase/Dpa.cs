/*
 * Holds a 2D mapping without rotation: a point (x,y) goes to (x*dpd+dpb, y*dpe+dpc). The other
 * members apply it to single points, single coordinates, lengths, groups of four points and
 * counted lists. The forward methods multiply and add, while sy, cgf and bzj subtract and divide
 * to map back. Integer results pass through REAL_TO_INT into shorts, and dpt and the Point2D loops
 * stay in float. Setters replace the offset, the scale or the whole set, and __checksum folds
 * every field into one value that cs returns.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

  /// <summary>
  /// Implements Dpo, which is the type Doz.dsd hands out.
  /// </summary>
  public class Dpa : Dpm, Dpn, Dpo
  {
    /// <summary>
    /// X and Y offsets, added after scaling.
    /// </summary>
    public float dpb; // = 0
    public float dpc; // = 0
    /// <summary>
    /// X and Y scale factors; 1 means unscaled.
    /// </summary>
    public float dpd; // = 1
    public float dpe; // = 1
    /// <summary>
    /// An origin used only by mode 2 of ctd, where it is mapped along with the point and then
    /// subtracted.
    /// </summary>
    public float dpf; // = 0
    public float dpg; // = 0
    /// <summary>
    /// An extra X and Y offset that ctd adds for a non-zero mode and then removes; when both are 0,
    /// ctd does the plain mapping.
    /// </summary>
    public float dph; // = 0
    public float dpi; // = 0
    /// <summary>
    /// Set by dqb and carried by copies and the checksum; no other shown member reads it.
    /// </summary>
    public short dpj; // = 0
    /// <summary>
    /// Start at 1 and are only copied and checksummed here.
    /// </summary>
    public float dpk; // = 1
    public float dpl; // = 1

    /// <summary>
    /// Calls the virtual arm, so in a derived class the override and its __init run before the
    /// derived constructor body.
    /// </summary>
    public Dpa(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      this.dpb = 0;
      this.dpc = 0;
      this.dpd = 1;
      this.dpe = 1;
      this.dpf = 0;
      this.dpg = 0;
      this.dph = 0;
      this.dpi = 0;
      this.dpj = 0;
      this.dpk = 1;
      this.dpl = 1;
    }

    /// <summary>
    /// A derived class overrides this to build its own type; otherwise the copy would be a plain
    /// Dpa.
    /// </summary>
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      Dpa __copyvar = new Dpa(GlobalContext);
      __copyvar.__MOVE(this, GlobalContext);
      return __copyvar;
    }

    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Dpa __source = (Dpa)obj;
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
    }

    /// <summary>
    /// Each field is cast to long, which drops any fraction, so a scale of 1.5 counts like 1. The
    /// value goes through __Rotate.ror with 1 and 32 and is added, and the total goes through ror
    /// with 3 and 32 before the next field, so the field order changes the result.
    /// </summary>
    public virtual long __checksum()
    {
      long __result = 0;
      __result += __Rotate.ror((long)this.dpb, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dpc, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dpd, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dpe, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dpf, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dpg, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dph, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dpi, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dpj, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dpk, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      __result += __Rotate.ror((long)this.dpl, 1, 32);
      __result = __Rotate.ror(__result, 3, 32);
      return __result;
    }

    /// <summary>
    /// Flags are ignored; the call reinitialises and returns false.
    /// </summary>
    public virtual bool arm( bool dbh,  bool baj, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool __VGARFBGA_ROOT = false;
      return __VGARFBGA_ROOT;
    }

    /// <summary>
    /// Maps a float point without rounding: (10,20) with scale (2,3) and offset (5,1) gives
    /// (25,61).
    /// </summary>
    public virtual void dpt(Point2D sz, IGlobalContext GlobalContext)
    {
      sz.X = (float)(sz.X * this.dpd + this.dpb);
      sz.Y = (float)(sz.Y * this.dpe + this.dpc);
    }

    public virtual long cs(IGlobalContext GlobalContext)
    {
      return this.__checksum();
    }

    /// <summary>
    /// Works on a copy of dpq and returns that copy after azu has been applied to its items 0 to 3.
    /// </summary>
    public virtual ChildSlots dpp(ChildSlots dpq, IGlobalContext GlobalContext)
    {
      dpq = (ChildSlots)dpq.__getDeepCopy(GlobalContext);
      ChildSlots result = new ChildSlots(GlobalContext);
      short i = 0;
      result = (ChildSlots)dpq.__getDeepCopy(GlobalContext);
      i = 0;
      // Runs while i <= 3, so exactly four items.
      for (;!(i > 3);i++) {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = result.Items[i];
        this.azu(point, GlobalContext);
      }
      return result;
    }

    /// <summary>
    /// Passes elements 0 to 3 of rd.ahu to dpt; rd has to hold at least four.
    /// </summary>
    public virtual void dps(Cdi rd, IGlobalContext GlobalContext)
    {
      short i = 0;
      i = 0;
      for (;!(i > 3);i++) {
        Point2D point = rd.ahu[i];
        this.dpt(point, GlobalContext);
      }
    }

    /// <summary>
    /// Scales a Y length by dpe; the offset is not added.
    /// </summary>
    public virtual short auu(short ud, IGlobalContext GlobalContext)
    {
      short result = 0;
      result = __ConversionFunctions.REAL_TO_INT((float)(ud * this.dpe));
      return result;
    }

    /// <summary>
    /// Replaces every field except dpk and dpl.
    /// </summary>
    public virtual void dqb(float dqj, float dqk, float dql, float dqm, float dqn, float dqo, float dqp, float dqq, short dqr, IGlobalContext GlobalContext)
    {
      this.dpb = (float)dqj;
      this.dpc = (float)dqk;
      this.dpd = (float)dql;
      this.dpe = (float)dqm;
      this.dpf = (float)dqn;
      this.dpg = (float)dqo;
      this.dph = (float)dqp;
      this.dpi = (float)dqq;
      this.dpj = dqr;
    }

    /// <summary>
    /// Scales a Y length like auu, but above 1.01 the product is also multiplied by the global
    /// SmoothingFactor. A result of 0 becomes 1 whenever dpe is not exactly 1, so with any other
    /// scale the result is never 0, even for input 0 (0 * 0.5 gives 0, returned as 1).
    /// </summary>
    public virtual short auo(short aup, IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
      short result = 0;
      if (this.dpe > 1.01f) {
        result = __ConversionFunctions.REAL_TO_INT((float)(aup * this.dpe * __globalContext.Visuelembase.Commands.SmoothingFactor));
      }
      else {
        result = __ConversionFunctions.REAL_TO_INT((float)(aup * this.dpe));
      }
      if (result == 0 & this.dpe != 1) {
        result = 1;
      }
      return result;
    }

    /// <summary>
    /// Maps sz in place according to mode cte.
    /// </summary>
    public virtual void ctd(short cte, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext)
    {
      float offsetX = 0;
      float offsetY = 0;
      float originX = 0;
      float pointX = 0;
      float originY = 0;
      float pointY = 0;
      // & binds tighter than |, so this reads cte == 0 | (dph == 0 & dpi == 0).
      if (cte == 0 | this.dph == 0 & this.dpi == 0) {
        sz.X = __ConversionFunctions.REAL_TO_INT((float)(sz.X * this.dpd + this.dpb));
        sz.Y = __ConversionFunctions.REAL_TO_INT((float)(sz.Y * this.dpe + this.dpc));
      }
      else {
        offsetX = (float)(this.dpb + this.dph);
        offsetY = (float)(this.dpc + this.dpi);
        // Mode 2 returns the mapped distance from the mapped origin, so the offsets cancel.
        // Example: sz.X 10, dpf 4, dpd 2, dpb 0, dph 1 gives 29 - 9 = 20.
        if (cte == 2) {
          pointX = (float)(sz.X + this.dpf);
          pointY = (float)(sz.Y + this.dpg);
          originX = (float)(this.dpf * this.dpd + offsetX);
          pointX = (float)(pointX * this.dpd + offsetX);
          originY = (float)(this.dpg * this.dpe + offsetY);
          pointY = (float)(pointY * this.dpe + offsetY);
          sz.X = (short)(__ConversionFunctions.REAL_TO_INT((float)pointX) - __ConversionFunctions.REAL_TO_INT((float)originX));
          sz.Y = (short)(__ConversionFunctions.REAL_TO_INT((float)pointY) - __ConversionFunctions.REAL_TO_INT((float)originY));
        }
        else {
          // Any other mode maps with the extra offset and then removes it again, so sz.X 10, dpd
          // 2, dpb 5, dph 3 gives 28 - 3 = 25, as the plain mapping would.
          sz.X = __ConversionFunctions.REAL_TO_INT((float)(sz.X * this.dpd + offsetX));
          sz.Y = __ConversionFunctions.REAL_TO_INT((float)(sz.Y * this.dpe + offsetY));
          sz.X = (short)(sz.X - __ConversionFunctions.REAL_TO_INT((float)this.dph));
          sz.Y = (short)(sz.Y - __ConversionFunctions.REAL_TO_INT((float)this.dpi));
        }
      }
    }

    /// <summary>
    /// The plain forward mapping, written back into sz as shorts.
    /// </summary>
    public virtual void azu(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext)
    {
      sz.X = __ConversionFunctions.REAL_TO_INT((float)(sz.X * this.dpd + this.dpb));
      sz.Y = __ConversionFunctions.REAL_TO_INT((float)(sz.Y * this.dpe + this.dpc));
    }

    /// <summary>
    /// Passes the first fl points of a copy of qs to dpt; for fl of 0 or less the loop does not
    /// run.
    /// </summary>
    public virtual bool bzl(Cdm qs, IGlobalContext GlobalContext)
    {
      qs = (Cdm)qs.__getDeepCopy(GlobalContext);
      bool result = false;
      short i = 0;
      i = 0;
      for (;!(i > qs.fl - 1);i++) {
        Point2D point = qs.ahv[i];
        this.dpt(point, GlobalContext);
      }
      return result;
    }

    /// <summary>
    /// Same mapping as azu, written into a new point.
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cox(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext)
    {
      sz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sz.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      result.X = __ConversionFunctions.REAL_TO_INT((float)(sz.X * this.dpd + this.dpb));
      result.Y = __ConversionFunctions.REAL_TO_INT((float)(sz.Y * this.dpe + this.dpc));
      return result;
    }

    /// <summary>
    /// Divides by dpe, the inverse of auu.
    /// </summary>
    public virtual short cgf(short ud, IGlobalContext GlobalContext)
    {
      short result = 0;
      result = __ConversionFunctions.REAL_TO_INT((float)(ud / this.dpe));
      return result;
    }

    /// <summary>
    /// Applies azu to the first Index items of a copy of qs; for Index of 0 or less the loop does
    /// not run.
    /// </summary>
    public virtual bool su(ArrayElement qs, IGlobalContext GlobalContext)
    {
      qs = (ArrayElement)qs.__getDeepCopy(GlobalContext);
      bool result = false;
      short i = 0;
      i = 0;
      for (;!(i > qs.Index - 1);i++) {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = qs.Items[i];
        this.azu(point, GlobalContext);
      }
      return result;
    }

    /// <summary>
    /// Maps a single Y coordinate with scale and offset.
    /// </summary>
    public virtual short cgd(short cge, IGlobalContext GlobalContext)
    {
      short result = 0;
      result = __ConversionFunctions.REAL_TO_INT((float)(cge * this.dpe + this.dpc));
      return result;
    }

    /// <summary>
    /// Replaces only the scales.
    /// </summary>
    public virtual void dqg(float dql, float dqm, IGlobalContext GlobalContext)
    {
      this.dpd = (float)dql;
      this.dpe = (float)dqm;
    }

    /// <summary>
    /// The inverse of azu: (25,61) with scale (2,3) and offset (5,1) maps back to (10,20).
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sy(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext)
    {
      sz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sz.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      result.X = __ConversionFunctions.REAL_TO_INT((float)((sz.X - this.dpb) / this.dpd));
      result.Y = __ConversionFunctions.REAL_TO_INT((float)((sz.Y - this.dpc) / this.dpe));
      return result;
    }

    /// <summary>
    /// Replaces only the offsets.
    /// </summary>
    public virtual void dqh(float dqj, float dqk, IGlobalContext GlobalContext)
    {
      this.dpb = (float)dqj;
      this.dpc = (float)dqk;
    }

    /// <summary>
    /// Sets the offsets and divides each scale by its divisor unless that divisor is exactly 1: dql
    /// 4 with dqs 2 gives dpd 2.
    /// </summary>
    public virtual void dqi(float dqj, float dqk, float dql, float dqm, float dqs, float dqt, IGlobalContext GlobalContext)
    {
      this.dpb = (float)dqj;
      this.dpc = (float)dqk;
      if (dqs != 1) {
        this.dpd = (float)(dql / dqs);
      }
      else {
        this.dpd = (float)dql;
      }
      if (dqt != 1) {
        this.dpe = (float)(dqm / dqt);
      }
      else {
        this.dpe = (float)dqm;
      }
    }

    /// <summary>
    /// Applies azu to items 0 to 3 of rd itself, with no copy made.
    /// </summary>
    public virtual void dpr(ChildSlots rd, IGlobalContext GlobalContext)
    {
      short i = 0;
      i = 0;
      for (;!(i > 3);i++) {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = rd.Items[i];
        this.azu(point, GlobalContext);
      }
    }

    /// <summary>
    /// Scales an X length by dpd; the offset is not added.
    /// </summary>
    public virtual short auv(short uc, IGlobalContext GlobalContext)
    {
      short result = 0;
      result = __ConversionFunctions.REAL_TO_INT((float)(uc * this.dpd));
      return result;
    }

    /// <summary>
    /// Does nothing here; Doz overrides it with an empty body too.
    /// </summary>
    public virtual void alb(IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Divides by dpd, the inverse of auv.
    /// </summary>
    public virtual short bzj(short uc, IGlobalContext GlobalContext)
    {
      short result = 0;
      result = __ConversionFunctions.REAL_TO_INT((float)(uc / this.dpd));
      return result;
    }

  }
}
