/*
 * Keeps a one-shot initialization flag, a count, a float, a short marker and two char arrays.
 * Construction runs arm, which runs __init to set defaults, including 4 for gfp. Initialize can
 * then run its body only once, and gfs sets the marker gfo to -1. Copies come from a fresh
 * instance overwritten by __MOVE, which shares the arrays by reference.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  public class Abk
  {
    public Abk(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      this.arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      // gfj and gfk are not set here, so they stay null on a new instance; gfp starts at 4 rather
      // than zero.
      this.gfi = (bool) false;
      this.gfl = (int) 0;
      this.gfm = (long) 0;
      this.gfn = (float) 0.0f;
      this.gfo = (short) 0;
      this.gfp = (long) 4L;
    }

    public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      Abk temp = new Abk(GlobalContext);
      temp.__MOVE(this, GlobalContext);
      return temp;
    }

    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
      Abk source = (Abk) obj;
      this.gfi = source.gfi;
      // The char arrays are copied by reference, so the copy and its source share them.
      this.gfj = source.gfj;
      this.gfk = source.gfk;
      this.gfl = source.gfl;
      this.gfm = source.gfm;
      this.gfn = (float) source.gfn;
      this.gfo = source.gfo;
      this.gfp = source.gfp;
    }

    public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool returnValue = (bool) false;
      return returnValue;
    }

    public virtual void Initialize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase2 ggg, long ggh,
        IGlobalContext GlobalContext)
    {
      long temp_retInit_1 = (long) 0;
      // The body runs only while gfl is zero and gfi is false; setting gfi to true at the end
      // turns every later call into a no-op until __init clears the flag.
      if ((int) this.gfl == (int) 0 && (bool) (!this.gfi))
      {
        if ((int) 0 < (int) this.gfl)
        {
          this.gfn = (float) ((float) ggh / (float) this.gfl);
        }

        this.gfi = (bool) true;
      }
    }

    public virtual void gfs(IGlobalContext GlobalContext)
    {
      // After this, gfo stays -1 until __init or __MOVE replaces it.
      this.gfo = (short) -1;
    }

    public virtual void gft(IGlobalContext GlobalContext)
    {
    }

    public virtual long gge(long gbi, LongWrapper ggi, IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      int temp_for_counter_1 = (int) 0;
      int tempxDINT = (int) 0;
      int tempxDINT1 = (int) 0;
      int tempxDINT2 = (int) 0;
      int tempxDINT3 = (int) 0;
      long tempxLONG = (long) 0;
      long tempxLONG1 = (long) 0;
      short tempxINT = (short) -1;
      long tempxLONG2 = (long) 0;
      int tempxDINT4 = (int) 0;
      int tempxDINT5 = (int) 0;
      return returnValue;
    }

    /// <summary>
    /// Ignores baj and only forwards to gft.
    /// </summary>
    public virtual void arn(bool baj, IGlobalContext GlobalContext)
    {
      this.gft(GlobalContext);
    }

    public virtual void ggf(long ggj, long azi, IGlobalContext GlobalContext)
    {
      short tempxINT = (short) 0;
      short tempxINT1 = (short) 0;
    }

    public virtual void alb(IGlobalContext GlobalContext)
    {
    }

    public bool gfi;
    public char[] gfj;
    public char[] gfk;
    public int gfl;
    public long gfm;
    public float gfn;
    public short gfo;
    public long gfp;
  }
}
