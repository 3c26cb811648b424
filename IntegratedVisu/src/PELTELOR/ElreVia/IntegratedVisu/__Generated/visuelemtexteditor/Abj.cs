/*
 * Holds three char arrays and four long values. Construction runs arm, then __init, which zeroes
 * the longs but leaves the arrays null; copies go through a fresh instance filled by __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  public class Abj
  {
    public Abj(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      this.arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      // gfa, gfb and gfg are not touched here, so on a fresh instance they are null.
      this.gfc = (long) 0;
      this.gfd = (long) 0;
      this.gfe = (long) 0;
      this.gff = (long) 0;
    }

    public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      Abj temp = new Abj(GlobalContext);
      temp.__MOVE(this, GlobalContext);
      return temp;
    }

    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
      Abj source = (Abj) obj;
      // Arrays are copied by reference, so a deep copy shares gfa, gfb and gfg with its source,
      // and writes through either show in both.
      this.gfa = source.gfa;
      this.gfb = source.gfb;
      this.gfc = source.gfc;
      this.gfd = source.gfd;
      this.gfe = source.gfe;
      this.gff = source.gff;
      this.gfg = source.gfg;
    }

    public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool returnValue = (bool) false;
      return returnValue;
    }

    public char[] gfa;
    public char[] gfb;
    public long gfc;
    public long gfd;
    public long gfe;
    public long gff;
    public char[] gfg;
  }
}
