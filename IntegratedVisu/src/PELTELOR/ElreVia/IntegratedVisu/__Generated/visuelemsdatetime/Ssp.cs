using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
/// <summary>
/// Date state for one list entry; the day defaults to 1 and every other scalar defaults to zero or
/// false.
/// </summary>
public class Ssp 
  {
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg; //  VAR recentInfoStruct: visuelembase.FontSettings;  END_VAR 
  public bool ssi; //  VAR dir: BOOL;  END_VAR 
  public short ssj; //  VAR id: INT;  END_VAR 
  /// <summary>
  /// Declared as unsigned 64-bit but kept in a signed long, so values above long.MaxValue cannot be
  /// held.
  /// </summary>
  public long low; //  VAR tree: ULINT := 0;  END_VAR VAR_OUTPUT value: UINT; END_VAR 
  public bool ssq; //  VAR pendingleap: BOOL;  END_VAR 
  public short ssr; //  VAR pendingyear: INT;  END_VAR 
  public long qv; //  VAR month: UINT;  END_VAR 
  public short sss; //  VAR year: INT;  END_VAR 
  public short sst; //  VAR weekday: SINT;  END_VAR 
  public short vi; //  VAR day: USINT := 1;  END_VAR 
  public Ssp(IGlobalContext GlobalContext)
  { __GlobalContext f = (__GlobalContext) GlobalContext; arm(false, false, GlobalContext); }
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
    // Day starts at 1, not 0, so a new record never holds a day that cannot exist.
    vi = 1;
    }
  public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    Ssp newInstance = new Ssp(GlobalContext);newInstance.__MOVE(this,GlobalContext);return newInstance;
    }
  /// <summary>
  /// Copies the scalars by value and clones rg, so the copy and the source never share an rg.
  /// </summary>
  public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
    {
    Ssp source = (Ssp) obj;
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
  /// Rebuilds every field through __init and returns false; the flags have no effect.
  /// </summary>
  public virtual bool arm(bool crs,bool baj, IGlobalContext GlobalContext)
    {
    this.__init (GlobalContext);
      bool RETVAL = default(bool);

      return RETVAL;
    }
  }
}
