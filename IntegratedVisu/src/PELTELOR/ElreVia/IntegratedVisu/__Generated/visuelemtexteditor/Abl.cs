/*
 * Tracks a char array reference, an entry count ggl and a last-used index ggm, with gfp starting
 * at 4. SetLastUsedIndex clamps a requested index against ggl, and ggq reads the result back. ggr
 * walks entries from a start index, reads each through ggp, shifts it by a signed amount with
 * 32-bit wraparound and writes it back through ggo. Construction runs arm and __init, and copies
 * come from a fresh instance filled by __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  public class Abl
  {
    public Abl(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      this.arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      this.ggl = (short) 0;
      this.ggm = (short) 0;
      this.gfp = (short) 4;
    }

    public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      Abl temp = new Abl(GlobalContext);
      temp.__MOVE(this, GlobalContext);
      return temp;
    }

    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
      Abl source = (Abl) obj;
      // gfg is copied by reference, so both instances share one array.
      this.gfg = source.gfg;
      this.ggl = source.ggl;
      this.ggm = source.ggm;
      this.gfp = source.gfp;
    }

    public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool returnValue = (bool) false;
      return returnValue;
    }

    public virtual void ggn(char[] ggt, IGlobalContext GlobalContext)
    {
      // Stores the caller's array itself, not a copy, so later changes the caller makes to it show
      // here too.
      this.gfg = ggt;
    }

    public virtual void ggo(short ggu, long azi, IGlobalContext GlobalContext)
    {
    }

    public virtual long ggp(short ggu, IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      return returnValue;
    }

    /// <summary>
    /// Clamps the result into -1 to ggl-1: with ggl 5, ggv 3 gives 3, ggv -2 gives -1 and ggv 9
    /// gives 4. With ggl 0, every ggv gives -1, whether it is zero, positive or negative.
    /// </summary>
    public virtual void SetLastUsedIndex(short ggv, IGlobalContext GlobalContext)
    {
      if ((int) ggv < (int) this.ggl)
      {
        if ((int) 0 <= (int) ggv)
        {
          this.ggm = (short) ggv;
        }
        else
        {
          this.ggm = (short) -1;
        }
      }
      else
      {
        this.ggm = (short) ((int) this.ggl - (int) 1);
      }
    }

    public virtual short ggq(IGlobalContext GlobalContext)
    {
      short returnValue = (short) 0;
      returnValue = (short) this.ggm;
      return returnValue;
    }

    public virtual void alb(IGlobalContext GlobalContext)
    {
    }

    public virtual void ggr(short ggw, int ggx, IGlobalContext GlobalContext)
    {
      short temp_for_counter_1 = (short) 0;
      long tempxLONG = (long) 0;
      long tempxLONG1 = (long) 0;
      // tempxLONG1 holds the magnitude of ggx; a ggx of zero takes the else branch and gives a
      // shift of 0.
      if ((int) 0 < (int) ggx)
      {
        tempxLONG1 = __ConversionFunctions.DINT_TO_UDINT((int) ggx) & (long) 4294967295L;
      }
      else
      {
        tempxLONG1 = __ConversionFunctions.DINT_TO_UDINT(-(int) ggx) & (long) 4294967295L;
      }

      temp_for_counter_1 = (short) ggw;
      // Each entry from ggw onward, while the counter is not above ggl, is read through ggp,
      // shifted, masked to 32 bits and passed to ggo. With ggx -3, an entry of 10 becomes 7, and
      // an entry of 1 wraps to 4294967294.
      for (; (int) temp_for_counter_1 <= (int) this.ggl; temp_for_counter_1 = (short) ((int) temp_for_counter_1 + 1))
      {
        tempxLONG = this.ggp((short) temp_for_counter_1, GlobalContext) & (long) 4294967295L;
        if ((int) 0 < (int) ggx)
        {
          tempxLONG = tempxLONG + tempxLONG1 & (long) 4294967295L;
        }
        else
        {
          tempxLONG = tempxLONG - tempxLONG1 & (long) 4294967295L;
        }

        this.ggo((short) temp_for_counter_1, tempxLONG, GlobalContext);
      }
    }

    public virtual char[] ggs(IVisualElementIEC avy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo,
        short ffd, IGlobalContext GlobalContext)
    {
      char[] returnValue = null;
      long fentempCompareStrings0x = (long) 0;
      return returnValue;
    }

    public char[] gfg;
    public short ggl;
    public short ggm;
    public short gfp;
  }
}
