/*
 * Carries the details of a failed element call: a long error code, short method and action codes,
 * and an optional char array of extra text. The interface setters store each value as given.
 * __getDeepCopy builds a fresh instance through the context constructor before __MOVE copies the
 * four fields over.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class VisuElementCallError : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallError
  {
    #region Local variables
    /// Error code of the external error.
    public long ErrorCode;
    
    public short ErrorMethod;
    
    public short ErrorAction;
    
    public char[] AdditionalErrorInfo;
    #endregion
    
    #region General
    /// <summary>
    /// Zeroes only the three numeric fields; AdditionalErrorInfo is not assigned here, so a new
    /// instance has it as null and Activate leaves an existing array in place.
    /// </summary>
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      
      #pragma warning disable 219
      this.ErrorCode = (long)0;
      this.ErrorMethod = (short)0;
      this.ErrorAction = (short)0;
      #pragma warning restore 219
      
    }
    
    public VisuElementCallError(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      this.Activate(false, false, GlobalContext);
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    { // Type-safe version
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      VisuElementCallError __deepCopy = new VisuElementCallError(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }

    
    /// <summary>
    /// AdditionalErrorInfo is copied as an array reference, so after a deep copy both instances
    /// share one char array and a change to its elements shows in both.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
    { // Type-safe version
      VisuElementCallError __item=(VisuElementCallError)obj;
      this.ErrorCode = __item.ErrorCode;
      this.ErrorMethod = __item.ErrorMethod;
      this.ErrorAction = __item.ErrorAction;
      this.AdditionalErrorInfo = __item.AdditionalErrorInfo;
    }

    #pragma warning restore 219
    #endregion
    
    #region Function block body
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
    /// Stores the code unchanged; any long, including negative values, is accepted.
    /// </summary>
    public void Set_udierrcode(long udierrcode)
    {
      #region Implementation
      this.ErrorCode = udierrcode;
      #endregion
    }
    
    public void Set_ierrormethod(short ierrormethod)
    {
      #region Implementation
      this.ErrorMethod = ierrormethod;
      #endregion
    }
    
    public void Set_ierroraction(short ierroraction)
    {
      #region Implementation
      this.ErrorAction = ierroraction;
      #endregion
    }
    
    /// <summary>
    /// Keeps the caller's array reference rather than its characters; null is accepted and stored.
    /// </summary>
    public void Set_sadditionalerrorinfo(char[] sadditionalerrorinfo)
    {
      #region Implementation
      this.AdditionalErrorInfo = sadditionalerrorinfo;
      #endregion
    }
    #endregion
  }
}
