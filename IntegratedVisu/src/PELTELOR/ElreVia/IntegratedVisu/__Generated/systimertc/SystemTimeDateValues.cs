/*
 * Holds a calendar date and time of day as nine plain int fields, read and written through the
 * ISysTimeDate interface accessors or directly. Both constructors leave every field at zero. The
 * context constructor does it through Activate and __init, and the parameterless one through C#'s
 * default field values. __getDeepCopy builds an empty instance with the parameterless constructor
 * and then copies all nine fields with __MOVE. No accessor checks ranges, so whatever a caller
 * passes is stored unchanged.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class SystemTimeDateValues : PELTELOR.ElreVia.VisuGenerated.ISysTimeDate3, PELTELOR.ElreVia.VisuGenerated.ISysTimeDate2, PELTELOR.ElreVia.VisuGenerated.ISysTimeDate
  {
    #region Local variables
    public int Year;
    public int Month;
    public int Day;
    public int Hour;
    public int Minute;
    public int Second;
    public int Milliseconds;
    public int DayOfWeek;
    public int DayOfYear;
    #endregion
    
    #region General
    /// <summary>
    /// Resets all nine fields to zero; Activate calls it, so activating an instance again wipes any
    /// stored date and time.
    /// </summary>
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      
      #pragma warning disable 219
      this.Year = (int)0;
      this.Month = (int)0;
      this.Day = (int)0;
      this.Hour = (int)0;
      this.Minute = (int)0;
      this.Second = (int)0;
      this.Milliseconds = (int)0;
      this.DayOfWeek = (int)0;
      this.DayOfYear = (int)0;
      #pragma warning restore 219
      
    }
    
    public SystemTimeDateValues(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      this.Activate(false, false, GlobalContext);
    }
    
    /// <summary>
    /// Leaves the fields at their C# default of zero without calling Activate; __getDeepCopy relies
    /// on this to create the target before __MOVE fills it.
    /// </summary>
    public SystemTimeDateValues()
    {
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    { // Type-safe version
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      SystemTimeDateValues __deepCopy = new SystemTimeDateValues();
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }

    
    /// <summary>
    /// Copies the nine fields one by one from obj, which must be a SystemTimeDateValues; any other
    /// type makes the cast throw InvalidCastException.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
    { // Type-safe version
      SystemTimeDateValues __item=(SystemTimeDateValues)obj;
      this.Year = __item.Year;
      this.Month = __item.Month;
      this.Day = __item.Day;
      this.Hour = __item.Hour;
      this.Minute = __item.Minute;
      this.Second = __item.Second;
      this.Milliseconds = __item.Milliseconds;
      this.DayOfWeek = __item.DayOfWeek;
      this.DayOfYear = __item.DayOfYear;
    }

    #pragma warning restore 219
    #endregion
    
    #region Function block body
    /// <summary>
    /// Runs __init and returns false, the default value of __superOperatorResult.
    /// </summary>
    public virtual bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      __init(GlobalContext);
      bool __superOperatorResult = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __superOperatorResult;
      #endregion
    }
    #endregion
    
    #region Methods and Properties
    /// <summary>
    /// Stores wyear in Year with no check; for example, Set_wyear(-5) leaves Year at -5 and
    /// Get_wyear then returns -5.
    /// </summary>
    public void Set_wyear(int wyear)
    {
      #region Implementation
      this.Year = wyear;
      #endregion
    }
    
    public int Get_wyear()
    {
      #region Implementation
      return this.Year;
      #endregion
    }
    
    /// <summary>
    /// Month takes any int; Set_wmonth(13) stores 13, and nothing wraps it into the next year.
    /// </summary>
    public void Set_wmonth(int wmonth)
    {
      #region Implementation
      this.Month = wmonth;
      #endregion
    }
    
    public int Get_wmonth()
    {
      #region Implementation
      return this.Month;
      #endregion
    }
    
    public void Set_wday(int wday)
    {
      #region Implementation
      this.Day = wday;
      #endregion
    }
    
    public int Get_wday()
    {
      #region Implementation
      return this.Day;
      #endregion
    }
    
    public void Set_whour(int whour)
    {
      #region Implementation
      this.Hour = whour;
      #endregion
    }
    
    public int Get_whour()
    {
      #region Implementation
      return this.Hour;
      #endregion
    }
    
    public void Set_wminute(int wminute)
    {
      #region Implementation
      this.Minute = wminute;
      #endregion
    }
    
    public int Get_wminute()
    {
      #region Implementation
      return this.Minute;
      #endregion
    }
    
    public void Set_wsecond(int wsecond)
    {
      #region Implementation
      this.Second = wsecond;
      #endregion
    }
    
    public int Get_wsecond()
    {
      #region Implementation
      return this.Second;
      #endregion
    }
    
    public void Set_wmilliseconds(int wmilliseconds)
    {
      #region Implementation
      this.Milliseconds = wmilliseconds;
      #endregion
    }
    
    public int Get_wmilliseconds()
    {
      #region Implementation
      return this.Milliseconds;
      #endregion
    }
    
    /// <summary>
    /// DayOfWeek and DayOfYear are written by Set_wdayofweek and Set_wyday but have no Get_
    /// accessor here; read them through the public fields.
    /// </summary>
    public void Set_wdayofweek(int wdayofweek)
    {
      #region Implementation
      this.DayOfWeek = wdayofweek;
      #endregion
    }
    
    public void Set_wyday(int wyday)
    {
      #region Implementation
      this.DayOfYear = wyday;
      #endregion
    }
    #endregion
  }
}
