/*
 * Reads a text value and two flags from online links that are assigned after construction. The
 * constructor calls Reset, whose __init sets all three links to null. Each reader compares its
 * link with Constants2.NullObject before calling GetValue, and otherwise returns its default. Laf
 * has the same layout, with lag, lah and lai in these three positions. __getDeepCopy and __MOVE
 * give a new instance that shares the same link objects.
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
  /// A second text binding with ready and enabled flags. Unbound flags read as false.
  /// </summary>
  public class TextBindings {
    public OnlineVariableBinding TextValue;
    
    public BoolVariable ReadyFlag;
    
    public BoolVariable EnabledFlag;
    
    public TextBindings(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextValue = null;
      ReadyFlag = null;
      EnabledFlag = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextBindings __et0 = new TextBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      // Throws InvalidCastException for another type; a null obj fails on the first field read,
      // before any link changes.
      TextBindings __cp0 = ((TextBindings)(obj));
      TextValue = __cp0.TextValue;
      ReadyFlag = __cp0.ReadyFlag;
      EnabledFlag = __cp0.EnabledFlag;
    }
    
    /// <summary>
    /// Both parameters are ignored; it nulls all three links and always returns false.
    /// </summary>
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    /// <summary>
    /// Reads EnabledFlag, the third field, while IsReady below reads ReadyFlag. Each call goes to
    /// the link, with nothing cached.
    /// </summary>
    public virtual bool IsEnabled(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.EnabledFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = EnabledFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    public virtual bool IsReady(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      bool Result = false;
      if ((this.ReadyFlag != __cp0.Visuelembase.Constants2.NullObject)) {
        Result = ReadyFlag.GetValue(GlobalContext);
      }
      return Result;
    }
    
    /// <summary>
    /// Unlike EditFlagsBindings.GetText, this creates the string with the default __IecString
    /// constructor, so its capacity is whatever that default is.
    /// </summary>
    public virtual __IecString GetText(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      // A fresh string is made on every call, so callers never share the returned instance. When
      // TextValue is not bound, the string is returned as the constructor left it.
      __IecString Result = new __IecString();
      if ((this.TextValue != __cp0.Visuelembase.Constants2.NullObject)) {
        Result.__MOVE(TextValue.GetValue(GlobalContext));
      }
      return Result;
    }
  }
}
