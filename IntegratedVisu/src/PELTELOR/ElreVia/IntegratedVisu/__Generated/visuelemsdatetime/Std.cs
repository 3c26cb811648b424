using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
/// <summary>
/// Week entry state; vi is the first day of the week, and sth is the date-list mode, starting at 1.
/// </summary>
public class Std //weekitem
  {
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg; //  VAR recentInfoStruct: visuelembase.FontSettings;  END_VAR 
  public bool ssi; //  VAR dir: BOOL;  END_VAR 
  public short ssj; //  VAR id: INT;  END_VAR 
  public long low; //  VAR tree: ULINT := 0;  END_VAR VAR_OUTPUT value: UINT; END_VAR 
  public bool ssq; //  VAR pendingleap: BOOL;  END_VAR 
  public short ssr; //  VAR pendingyear: INT;  END_VAR 
  /// <summary>
  /// month is carried in a 64-bit long, although it is declared as 16-bit unsigned.
  /// </summary>
  public long qv; //  VAR_OUTPUT month: UINT; END_VAR VAR day: UINT;  END_VAR 
  public short sss; //  VAR year: INT;  END_VAR 
  public short sst; //  VAR weekday: SINT;  END_VAR 
  public short vi; //  VAR firstday: USINT := 1;  END_VAR 
  public bool ste; //  VAR selected: BOOL;  END_VAR 
  public short stf; //  VAR selectedindex: INT;  END_VAR 
  public long stg; //  VAR_OUTPUT dayofweek: UINT; END_VAR VAR firstdayofweek: USINT := 1;  END_VAR 
  /// <summary>
  /// Starts at 1, which matches Ssu.qk rather than Ssu.Sam.
  /// </summary>
  public short sth; //  VAR datelist: INT := 1;  END_VAR 
  public Std(IGlobalContext GlobalContext)
  { __GlobalContext f = (__GlobalContext) GlobalContext; arm(false, false, GlobalContext); }
  /// <summary>
  /// Sets first day and date-list mode to 1; everything else becomes zero or false.
  /// </summary>
  public virtual void __init(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    rg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
    ssi = false;
    ssj = 0;
    low = 0;
    ssq = false;
    ssr = 0;
    qv = 0;
    sss = 0;
    sst = 0;
    vi = 1;
    ste = false;
    stf = 0;
    stg = 0;
    sth = 1;
    }
  public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    Std newInstance = new Std(GlobalContext);newInstance.__MOVE(this,GlobalContext);return newInstance;
    }
  /// <summary>
  /// Clones rg and copies every other field, so the copy carries the selection index and the mode.
  /// </summary>
  public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
    {
    Std source = (Std) obj;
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
    ste = source.ste;
    stf = source.stf;
    stg = source.stg;
    sth = source.sth;
    }
  /// <summary>
  /// Resets every field through __init and returns false; the flags are ignored.
  /// </summary>
  public virtual bool arm(bool crs,bool baj, IGlobalContext GlobalContext)
    {
    this.__init (GlobalContext);
      bool RETVAL = default(bool);

      return RETVAL;
    }
  }
}
