/*
 * Holds seven integer fields. The context constructor resets them through arm and __init, and
 * __getDeepCopy builds a bare instance that __MOVE then fills from the source.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
public class Suc //yearandmonth
  {
  public int orp; //  VAR month: INT := 1;  END_VAR 
  public int orq; //  VAR year: INT := 2015;  END_VAR 
  public short awj; //  VAR yearwidth: INT;  END_VAR 
  public short MonthHeight; //  VAR monthheight: INT := 28;  END_VAR 
  public short sud; //  VAR _month: INT;  END_VAR 
  public short sue; //  VAR _year: INT;  END_VAR 
  /// <summary>
  /// suf is the only field that starts negative.
  /// </summary>
  public short suf; //  VAR _yearwidth: INT := -1;  END_VAR 
  public Suc (IGlobalContext GlobalContext)
  { __GlobalContext f = (__GlobalContext) GlobalContext; arm(false, false, GlobalContext); }
  /// <summary>
  /// Leaves every field at 0, so orp, orq, MonthHeight and suf differ from their __init values of
  /// 1, 2015, 28 and -1. An instance built this way matches a reset one only after __MOVE
  /// overwrites all seven fields.
  /// </summary>
  public Suc () {  }
  public virtual void __init(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    orp = 1;
    orq = 2015;
    awj = 0;
    MonthHeight = 28;
    sud = 0;
    sue = 0;
    suf = -1;
    }
  public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    Suc newInstance = new Suc();newInstance.__MOVE(this,GlobalContext);return newInstance;
    }
  public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
    {
    Suc source = (Suc) obj;
    orp = source.orp;
    orq = source.orq;
    awj = source.awj;
    MonthHeight = source.MonthHeight;
    sud = source.sud;
    sue = source.sue;
    suf = source.suf;
    }
  public virtual bool arm(bool crs,bool baj, IGlobalContext GlobalContext)
    {
    this.__init (GlobalContext);
      bool RETVAL = default(bool);

      return RETVAL;
    }
  }
}
