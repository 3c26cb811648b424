/*
 * Holds a text-editor element's ClientData together with a text binding and four boolean flag
 * bindings for enabled, visible, active and locked. Each flag query reads its binding only when
 * the binding is not Constants2.NullObject and otherwise answers false, so an unbound flag reads
 * as off. Construction and Reset clear every binding through __init. __MOVE and __getDeepCopy copy
 * the references, so a copy reads and writes the same bound variables as its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  using System;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using visuelembase;
  
  public class EditFlagsBindings {
    public ClientData2 ClientData;
    
    public OnlineVariableBinding TextValue;
    
    public BoolVariable EnabledFlag;
    
    public BoolVariable VisibleFlag;
    
    public BoolVariable ActiveFlag;
    
    public BoolVariable LockedFlag;
    
    public EditFlagsBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ClientData = null;
      TextValue = null;
      EnabledFlag = null;
      VisibleFlag = null;
      ActiveFlag = null;
      LockedFlag = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      EditFlagsBindings __et0 = new EditFlagsBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      EditFlagsBindings __cp0 = ((EditFlagsBindings)(obj));
      ClientData = __cp0.ClientData;
      TextValue = __cp0.TextValue;
      EnabledFlag = __cp0.EnabledFlag;
      VisibleFlag = __cp0.VisibleFlag;
      ActiveFlag = __cp0.ActiveFlag;
      LockedFlag = __cp0.LockedFlag;
    }
    
    /// <summary>
    /// Ignores both flags and always returns false; the only work done is __init.
    /// </summary>
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    public virtual bool IsVisible(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.VisibleFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = VisibleFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    public virtual bool IsActive(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.ActiveFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = ActiveFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    public virtual bool IsLocked(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.LockedFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = LockedFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    public virtual bool IsEnabled(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.EnabledFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = EnabledFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    /// <summary>
    /// Stores the reference without checks and returns false. Activate passes this value on to
    /// ApplyValue.
    /// </summary>
    public virtual bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext) {
      bool Result = false;
      this.ClientData = clientData;
      return Result;
    }
    
    /// <summary>
    /// Writes false to the active flag through ApplyValue, passing the stored ClientData (null
    /// until SetClientData is called) and 8 as given. With no ActiveFlag bound nothing is written.
    /// The result is false in every case, so a caller cannot tell whether a write happened.
    /// </summary>
    public virtual bool Activate(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.ActiveFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        ActiveFlag.ApplyValue(false, this.ClientData, 8, GlobalContext);
      }
      return Result;
    }
    
    /// <summary>
    /// Each call builds a new __IecString(255) and copies the bound value into it with __MOVE when
    /// TextValue is bound. Callers therefore get a different string object on every call. With no
    /// binding, the freshly constructed string is returned unchanged.
    /// </summary>
    public virtual __IecString GetText(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      __IecString Result = new __IecString(255);
      if ((this.TextValue != __cp0.Visuelembase.Constants2.NullObject)) {
        Result.__MOVE(TextValue.GetValue(GlobalContext));
      }
      return Result;
    }
  }
}
