/*
 * Holds one controller-value link and forwards an error code to it. The constructor runs Reset,
 * which calls __init to clear ValueRef, so a new instance starts unlinked until a caller assigns
 * ValueRef. SetValue then writes through that link only when it differs from the
 * Constants2.NullObject value. __getDeepCopy builds a fresh instance and lets __MOVE copy the
 * reference over, so the original and the copy write to the same link.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  using System;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using visuelembase;
  
  /// <summary>
  /// Writes the editor error code to a controller variable.
  /// </summary>
  public class ErrorBindings {
    /// <summary>
    /// Assigned from outside; __init, and so Reset, sets it back to null and discards any link a
    /// caller had set.
    /// </summary>
    public OnlineVariableValue ValueRef;
    
    public ErrorBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ValueRef = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ErrorBindings __et0 = new ErrorBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      // Throws InvalidCastException when obj is another type, and NullReferenceException when it
      // is null, because the cast result is dereferenced on the next line.
      ErrorBindings __cp0 = ((ErrorBindings)(obj));
      ValueRef = __cp0.ValueRef;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// Uses the clientData argument, not a stored field, and the constant 5. Nothing is written
    /// when ValueRef equals E.yd.
    /// </summary>
    public virtual void SetValue(short errorCode, ClientData2 clientData, IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      if ((this.ValueRef != __cp0.Visuelembase.Constants2.NullObject)) {
        ValueRef.WriteValue(errorCode, clientData, 5, GlobalContext);
      }
    }
  }
}
