/*
 * Construction calls arm, which runs __init and returns false, so each new instance starts with
 * freshly built sub-records. __getDeepCopy constructs such an instance and then lets __MOVE
 * replace each sub-record with a deep copy of the source's. Number is copied directly, so the copy
 * shares no sub-record with its source.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
/// <summary>
/// Year-width element state: three sub-records built fresh by __init, and Number, which starts at 0.
/// </summary>
public class YearWidth //yearwidth
  {
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg; //  VAR recentInfoStruct: visuelembase.FontSettings;  END_VAR 
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook qm; //  VAR recentLocalStruct: ElementLook;  END_VAR 
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ahd; //  VAR cmpaabtn: FilledColorScheme;  END_VAR 
  public short Number; //  VAR number: INT := 0;  END_VAR 
  /// <summary>
  /// The cast throws InvalidCastException when the context is another IGlobalContext
  /// implementation; a null context passes the cast and goes on to arm.
  /// </summary>
  public YearWidth(IGlobalContext GlobalContext)
  { __GlobalContext f = (__GlobalContext) GlobalContext; arm(false, false, GlobalContext); }
  public virtual void __init(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    rg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
    qm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
    ahd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
    Number = 0;
    }
  public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    YearWidth newInstance = new YearWidth(GlobalContext);newInstance.__MOVE(this,GlobalContext);return newInstance;
    }
  public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
    {
    // Throws InvalidCastException if obj is not a YearWidth, and NullReferenceException at the
    // first deep copy if the source's rg is null.
    YearWidth source = (YearWidth) obj;
    rg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.rg.__getDeepCopy(GlobalContext);
    qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)source.qm.__getDeepCopy(GlobalContext);
    ahd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.ahd.__getDeepCopy(GlobalContext);
    Number = source.Number;
    }
  /// <summary>
  /// Every call resets all four fields to their __init state and returns false, so calling it on a
  /// live instance discards its sub-records and Number.
  /// </summary>
  public virtual bool arm(bool crs,bool baj, IGlobalContext GlobalContext)
    {
    this.__init (GlobalContext);
      bool RETVAL = default(bool);

      return RETVAL;
    }
  }
}
