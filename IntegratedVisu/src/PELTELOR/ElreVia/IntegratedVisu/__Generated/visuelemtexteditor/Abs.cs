/*
 * Holds state made of many scalar fields and five nested objects (ChildSlots, Abj, Abt, Gl, Abu),
 * and exposes two of the scalars by name through IVariableOwner. Construction runs arm, which runs
 * __init to set defaults and create fresh nested objects. Deep copies construct a new instance and
 * let __MOVE overwrite it, deep-copying every nested object. Name lookups compare the exact
 * string, so only m_ifirstvisiblecolumn (exz) and m_difirstvisiblerow (gix) can be read or
 * written, and only as doubles.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  public class Abs : IVariableOwner
  {
    public Abs(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      this.arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      // giy and giz start at 1 and every other scalar at zero or false; each nested object is
      // replaced by a new one, so calling __init again drops any nested state.
      this.exz = (short) 0;
      this.gix = (int) 0;
      this.giy = (short) 1;
      this.giz = (short) 1;
      this.gja = (bool) false;
      this.gjb = (long) 0;
      this.gjc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      this.gfm = (long) 0;
      this.gjd = (long) 0;
      this.gje = (bool) false;
      this.gjf = (long) 0;
      this.gjg = (long) 0;
      this.gjh = (long) 0;
      this.gji = new Abj(GlobalContext);
      this.gjj = new Abt(GlobalContext);
      this.gjm = (long) 0;
      this.gjn = (bool) false;
      this.ety = (long) 0;
      this.gjo = (long) 0;
      this.gjp = (long) 0;
      this.gjq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl(GlobalContext);
      this.gjr = (short) 0;
      this.gjs = (float) 0.0f;
      this.gjt = (float) 0.0f;
      this.gju = (bool) false;
      this.gjv = (short) 0;
      this.gjw = (short) 0;
      this.gjx = new Abu(GlobalContext);
      this.gkc = (bool) false;
    }

    public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __UseContext = (__GlobalContext) GlobalContext;
      Abs temp = new Abs(GlobalContext);
      temp.__MOVE(this, GlobalContext);
      return temp;
    }

    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
      Abs source = (Abs) obj;
      this.exz = source.exz;
      this.gix = source.gix;
      this.giy = source.giy;
      this.giz = source.giz;
      this.gja = source.gja;
      this.gjb = source.gjb;
      // Each nested object is deep-copied, so the copy and its source never share their
      // ChildSlots, Abj, Abt, Gl or Abu instances; all other fields are plain values.
      this.gjc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.gjc.__getDeepCopy(
        GlobalContext);
      this.gfm = source.gfm;
      this.gjd = source.gjd;
      this.gje = source.gje;
      this.gjf = source.gjf;
      this.gjg = source.gjg;
      this.gjh = source.gjh;
      this.gji = (Abj) source.gji.__getDeepCopy(GlobalContext);
      this.gjj = (Abt) source.gjj.__getDeepCopy(GlobalContext);
      this.gjm = source.gjm;
      this.gjn = source.gjn;
      this.ety = source.ety;
      this.gjo = source.gjo;
      this.gjp = source.gjp;
      this.gjq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl) source.gjq.__getDeepCopy(
        GlobalContext);
      this.gjr = source.gjr;
      this.gjs = (float) source.gjs;
      this.gjt = (float) source.gjt;
      this.gju = source.gju;
      this.gjv = source.gjv;
      this.gjw = source.gjw;
      this.gjx = (Abu) source.gjx.__getDeepCopy(GlobalContext);
      this.gkc = source.gkc;
    }

    public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool returnValue = (bool) false;
      return returnValue;
    }

    /// <summary>
    /// Matching is exact and case-sensitive; any other name returns 0.0, and a null name throws on
    /// the Equals call.
    /// </summary>
    public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext)
    {
      double returnValue = 0.0d;
      if ((bool) stVariable.Equals("m_ifirstvisiblecolumn"))
      {
        returnValue = (double) this.exz;
      }
      else if ((bool) stVariable.Equals("m_difirstvisiblerow"))
      {
        returnValue = (double) this.gix;
      }

      return returnValue;
    }

    /// <summary>
    /// No boolean variables are exposed here, so every name yields false; GetValueAsString likewise
    /// yields null for every name.
    /// </summary>
    public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext)
    {
      bool returnValue = (bool) false;
      return returnValue;
    }

    public string GetValueAsString(string stVariable, IGlobalContext GlobalContext)
    {
      string returnValue = null;
      return returnValue;
    }

    /// <summary>
    /// Names other than the two recognized ones are ignored and leave every field as it was.
    /// </summary>
    public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext)
    {
      if ((bool) stVariable.Equals("m_ifirstvisiblecolumn"))
      {
        // The cast truncates toward zero, so 3.9 stores 3 and -2.7 stores -2; gix below is written
        // the same way.
        this.exz = (short) (double) value;
      }
      else if ((bool) stVariable.Equals("m_difirstvisiblerow"))
      {
        this.gix = (int) (double) value;
      }
    }

    /// <summary>
    /// Boolean and string writes change nothing for any name.
    /// </summary>
    public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext)
    {
    }

    public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// exz backs the name m_ifirstvisiblecolumn and gix backs m_difirstvisiblerow; renaming either
    /// string stops lookups by that name from reaching the field.
    /// </summary>
    public short exz;
    public int gix;
    public short giy;
    public short giz;
    public bool gja;
    public long gjb;

    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gjc;

    public long gfm;
    public long gjd;
    public bool gje;

    public long gjf;

    public long gjg;

    public long gjh;

    public Abj gji;

    public Abt gjj;

    public long gjm;
    public bool gjn;

    public long ety;

    public long gjo;

    public long gjp;

    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gl gjq;

    public short gjr;
    public float gjs;
    public float gjt;
    public bool gju;
    public short gjv;
    public short gjw;

    public Abu gjx;

    public bool gkc;
  }
}
