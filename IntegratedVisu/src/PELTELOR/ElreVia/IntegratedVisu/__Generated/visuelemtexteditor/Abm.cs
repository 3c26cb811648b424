/*
 * Keeps a small edit state, ggz, and a flag, gha, and answers questions about them. The
 * constructor runs arm, which clears both fields through __init and then reads gha once from the
 * base context. gho writes the state, gfs and __init put it back to 0, ghz returns it unchanged,
 * and ghi and ghk turn it into a result, with ghk also weighing gha. The check methods ghj, ghs
 * and gif all forward to ghm.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  /// <summary>
  /// Tracks the edit state in ggz and a flag gha that is taken from the base context when the
  /// object is set up.
  /// </summary>
  public class Abm
  {
    /// <summary>
    /// Running arm here means a new instance already holds the context's current gha value before
    /// any other call.
    /// </summary>
    public Abm(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      this.arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      this.ggz = (short) 0;
      this.gha = (bool) false;
    }

    public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      // The constructor reads gha from the context, and __MOVE then overwrites it with the
      // source's value. The copy therefore keeps the source's flag even if the context would now
      // report something else.
      Abm temp = new Abm(GlobalContext);
      temp.__MOVE(this, GlobalContext);
      return temp;
    }

    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
      // A source that is not an Abm makes this cast throw, and no field is changed.
      Abm source = (Abm) obj;
      this.ggz = source.ggz;
      this.gha = source.gha;
    }

    /// <summary>
    /// This arm returns nothing, while arm in Abi, Abk and Abl returns false.
    /// </summary>
    public virtual void arm(bool bgo, bool baj, IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      // __init has to run before the flag is read, because __init sets gha to false; in the other
      // order, every call would leave gha false.
      __init(GlobalContext);
      // Read only when the object is set up or reinitialised, so it keeps that value until arm
      // runs again.
      this.gha = (bool) __UseContext.Visuelembase.IsHostLowByteFirst(GlobalContext);
    }

    public virtual void ghg(char[] gii, long gce, IGlobalContext GlobalContext)
    {
      long temp_retUpdateD_1 = (long) 0;
      short tempxINT = (short) 0;
    }

    public virtual long ghh(Abj gij, IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      return returnValue;
    }

    /// <summary>
    /// Maps the state to a result: state 1 gives 1, states 2 and 3 give 2, and anything else,
    /// including 0, gives -1.
    /// </summary>
    public virtual short ghi(IGlobalContext GlobalContext)
    {
      short returnValue = (short) 0;
      short temp___line_6__ = (short) 0;
      // For example, ggz 3 fails this test and matches the next one, so the result is 2; ggz 4
      // matches neither and gives -1.
      if ((int) this.ggz == (int) 1)
      {
        temp___line_6__ = (short) 1;
      }
      else if ((int) this.ggz == (int) 3 || (int) this.ggz == (int) 2)
      {
        temp___line_6__ = (short) 2;
      }
      else
      {
        temp___line_6__ = (short) -1;
      }

      returnValue = (short) temp___line_6__;
      return returnValue;
    }

    public virtual bool ghj(char[] gii, IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      bool returnValue = (bool) false;
      // ghj, ghs and gif differ only in the second argument they pass to ghm.
      returnValue = (bool) this.ghm(gii, (short) __UseContext.Visuelemtexteditor.Yn.gil, GlobalContext);
      return returnValue;
    }

    /// <summary>
    /// For example, ggz 2 with gha false gives true, while ggz 2 with gha true gives false; ggz 1
    /// always gives false.
    /// </summary>
    public virtual bool ghk(IGlobalContext GlobalContext)
    {
      bool returnValue = (bool) false;
      bool temp___line_6__ = (bool) false;
      // True for state 3 when gha is set, or for state 2 when it is clear; every other combination
      // gives false.
      temp___line_6__ = (bool) ((int) 3 == (int) this.ggz && (bool) this.gha || 2 == (int) this.ggz &&
                                (bool) (!this.gha));
      returnValue = temp___line_6__;
      return returnValue;
    }

    public virtual bool ghm(char[] gii, short gik, IGlobalContext GlobalContext)
    {
      bool returnValue = (bool) false;
      return returnValue;
    }

    public virtual void ghn(char[] gii, short gik, long gce, IGlobalContext GlobalContext)
    {
      long temp_retUpdateD_1 = (long) 0;
    }

    /// <summary>
    /// Stores any value without checking it and always returns false.
    /// </summary>
    public virtual bool gho(short ghc, IGlobalContext GlobalContext)
    {
      bool returnValue = (bool) false;
      // There is no range check, so a value such as 7 is kept, and ghi then maps it to -1 and ghk
      // returns false.
      this.ggz = (short) ghc;
      return returnValue;
    }

    public virtual short ghp(char[] gii, short gio, IGlobalContext GlobalContext)
    {
      short returnValue = (short) 0;
      short entempCompareStrings0x1 = (short) 0;
      return returnValue;
    }

    public virtual char[] ghq(char[] gii, short gip, IGlobalContext GlobalContext)
    {
      char[] returnValue = null;
      short entempCompareStrings0x1 = (short) 0;
      return returnValue;
    }

    public virtual long ghr(ShortWrapper giq, Abj gij, ShortWrapper gir,
        IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      long tempxLONG = (long) 0;
      short tempxINT = (short) 0;
      return returnValue;
    }

    public virtual bool ghs(char[] gii, IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      bool returnValue = (bool) false;
      returnValue = (bool) this.ghm(gii, (short) __UseContext.Visuelemtexteditor.Yn.gim, GlobalContext);
      return returnValue;
    }

    public virtual short ght(char[] ew, long gis, short ghc, IGlobalContext GlobalContext)
    {
      short returnValue = (short) 0;
      return returnValue;
    }

    public virtual long ghw(IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      short[] tempxARRAY__OF__INT;
      short tempxINT;
      int[] temp = new int[1];
      temp[0] = (int) 2;
      tempxARRAY__OF__INT = __ArrayCopy.__CREATE_3(temp, GlobalContext);
      tempxINT = (short) 0;
      return returnValue;
    }

    public virtual void ghx(char[] gii, short gik, IGlobalContext GlobalContext)
    {
    }

    public virtual void dfb(__IecString git, __IecString giu, IGlobalContext GlobalContext)
    {
      // The strings are deep-copied first, so nothing done inside this method reaches the caller's
      // objects.
      git = git.__getDeepCopy();
      giu = giu.__getDeepCopy();
      __IecString fentempFILL0x = new __IecString(255);
    }

    public virtual short ghz(IGlobalContext GlobalContext)
    {
      short returnValue = (short) 0;
      short temp_FUNC___RET_VAL__ = (short) 0;
      // This returns the raw state, unlike ghi, which maps it into 1, 2 or -1.
      temp_FUNC___RET_VAL__ = (short) this.ggz;
      returnValue = temp_FUNC___RET_VAL__;
      return returnValue;
    }

    public virtual bool gia(char[] gii, short gio, IGlobalContext GlobalContext)
    {
      bool returnValue = (bool) false;
      short entempCompareStrings0x1 = (short) 0;
      return returnValue;
    }

    public virtual int gic(char[] gii, short gio, IGlobalContext GlobalContext)
    {
      int returnValue = (int) 0;
      short entempCompareStrings0x1 = (short) 0;
      return returnValue;
    }

    /// <summary>
    /// Puts the state back to 0, the same value __init gives it.
    /// </summary>
    public virtual void gfs(IGlobalContext GlobalContext)
    {
      this.ggz = (short) 0;
    }

    public virtual void gid(char[] gii, int giv, long gce, IGlobalContext GlobalContext)
    {
      long temp_retUpdateD_1 = (long) 0;
    }

    public virtual short gie(char[] gii, IGlobalContext GlobalContext)
    {
      short returnValue = (short) 0;
      return returnValue;
    }

    public virtual bool gif(char[] gii, IGlobalContext GlobalContext)
    {
      bool returnValue = (bool) false;
      returnValue = (bool) this.ghm(gii, (short) 0, GlobalContext);
      return returnValue;
    }

    public virtual void alb(IGlobalContext GlobalContext)
    {
    }

    public virtual long gig(long gce, IGlobalContext GlobalContext)
    {
      long returnValue = (long) 0;
      return returnValue;
    }

    public virtual bool gih(char[] gii, short gio, IGlobalContext GlobalContext)
    {
      bool returnValue = (bool) false;
      short entempDoesStringContain0x1 = (short) 0;
      return returnValue;
    }

    /// <summary>
    /// The edit state. Only the values 1, 2 and 3 are read as meaningful by ghi and ghk. Only gho,
    /// gfs, __init and __MOVE change it.
    /// </summary>
    public short ggz;
    /// <summary>
    /// Holds whatever IsHostLowByteFirst returned during the last arm. ghk uses it to decide
    /// whether state 3 or state 2 counts as true.
    /// </summary>
    public bool gha;
  }
}
