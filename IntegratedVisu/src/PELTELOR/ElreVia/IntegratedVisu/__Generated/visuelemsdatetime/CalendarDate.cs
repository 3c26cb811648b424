/*
 * Holds five numeric fields with the usual lifecycle: the context constructor runs arm, which
 * calls __init to zero every field and returns false. __getDeepCopy pairs a bare instance with
 * __MOVE, which copies all five values from another CalendarDate.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System_Drawing = global::System.Drawing;
using System_Windows_Forms = global::System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
public class CalendarDate //date
  {
  public long ofz; //  VAR day: UINT;  END_VAR 
  public int oro; //  VAR month: INT;  END_VAR 
  public int orp; //  VAR year: INT;  END_VAR 
  public int orq; //  VAR weekday: INT;  END_VAR 
  public long suk; //  VAR weekday_: ULINT;  END_VAR 
  public CalendarDate (IGlobalContext GlobalContext)
  { __GlobalContext f = (__GlobalContext) GlobalContext; arm(false, false, GlobalContext); }
  /// <summary>
  /// Skips __init, so every field keeps the C# default of 0, which here equals what __init would
  /// set; __getDeepCopy uses this constructor and then overwrites all five fields.
  /// </summary>
  public CalendarDate () {  }
  public virtual void __init(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    ofz = 0;
    oro = 0;
    orp = 0;
    orq = 0;
    suk = 0;
    }
  public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    CalendarDate newInstance = new CalendarDate();newInstance.__MOVE(this,GlobalContext);return newInstance;
    }
  public virtual void __MOVE(object obj,IGlobalContext GlobalContext)
    {
    // Throws InvalidCastException when obj is not a CalendarDate, before any field is changed.
    CalendarDate source = (CalendarDate) obj;
    ofz = source.ofz;
    oro = source.oro;
    orp = source.orp;
    orq = source.orq;
    suk = source.suk;
    }
  public virtual bool arm(bool crs,bool baj, IGlobalContext GlobalContext)
    {
    this.__init (GlobalContext);
      bool RETVAL = default(bool);

      return RETVAL;
    }
  }
}
