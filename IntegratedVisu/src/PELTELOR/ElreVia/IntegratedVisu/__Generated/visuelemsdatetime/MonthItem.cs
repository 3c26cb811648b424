using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
/// <summary>
/// Same date fields as Ssp, plus a selection flag and a selection index ahead of them.
/// </summary>
public class MonthItem //monthitem
  {
  public bool sta; //  VAR selected: BOOL;  END_VAR 
  public short stb; //  VAR selectedindex: INT;  END_VAR 
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg; //  VAR recentInfoStruct: visuelembase.FontSettings;  END_VAR 
  public bool ssi; //  VAR dir: BOOL;  END_VAR 
  public short ssj; //  VAR id: INT;  END_VAR 
  /// <summary>
  /// Unsigned 64-bit value kept in a signed long; values above long.MaxValue do not fit.
  /// </summary>
  public long low; //  VAR tree: ULINT := 0;  END_VAR VAR_OUTPUT value: UINT; END_VAR 
  public bool ssq; //  VAR pendingleap: BOOL;  END_VAR 
  public short ssr; //  VAR pendingyear: INT;  END_VAR 
  public long qv; //  VAR month: UINT;  END_VAR 
  public short sss; //  VAR year: INT;  END_VAR 
  public short sst; //  VAR weekday: SINT;  END_VAR 
  public short vi; //  VAR day: USINT := 1;  END_VAR 
  public MonthItem(IGlobalContext GlobalContext)
  { __GlobalContext f = (__GlobalContext) GlobalContext; arm(false, false, GlobalContext); }
  /// <summary>
  /// Selection starts cleared, with index 0, and the day starts at 1.
  /// </summary>
  public virtual void __init(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    sta = false;
    stb = 0;
    rg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
    ssi = false;
    ssj = 0;
    low = 0;
    ssq = false;
    ssr = 0;
    qv = 0;
    sss = 0;
    sst = 0;
    // Day starts at 1 so that a fresh item never shows day 0.
    vi = 1;
    }
  public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    MonthItem newInstance = new MonthItem(GlobalContext);newInstance.__MOVE(this,GlobalContext);return newInstance;
    }
  /// <summary>
  /// Clones rg and copies every scalar by value, including the selection state.
  /// </summary>
  public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
    {
    MonthItem source = (MonthItem) obj;
    sta = source.sta;
    stb = source.stb;
    rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.rg.__getDeepCopy(GlobalContext);
    ssi = source.ssi;
    ssj = source.ssj;
    low = source.low;
    ssq = source.ssq;
    ssr = source.ssr;
    qv = source.qv;
    sss = source.sss;
    sst = source.sst;
    vi = source.vi;
    }
  /// <summary>
  /// Resets through __init and returns false; crs and baj are ignored.
  /// </summary>
  public virtual bool arm(bool crs,bool baj, IGlobalContext GlobalContext)
    {
    this.__init (GlobalContext);
      bool RETVAL = default(bool);

      return RETVAL;
    }
  }
}
