/*
 * Groups five binding holders (edit flags, text, numeric, event and error) with two BoolVariable
 * references, and supports reset and copying. Construction calls Reset, which calls __init, so
 * each new instance starts with newly built holders and both BoolVariable fields null.
 * __getDeepCopy builds such a fresh instance and then calls __MOVE to overwrite it from the
 * source. __MOVE replaces each holder with that holder's own deep copy, while the two flags stay
 * shared by reference.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  using System;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using visuelembase;
  
  public class TextEditorBindings {
    
    public EditFlagsBindings FlagBindings;
    
    public TextBindings TextBinding;
    
    public NumericBindings NumericBinding;
    
    public EventBindings EventBinding;
    
    public ErrorBindings ErrorHandling;
    
    public BoolVariable PrimaryFlag;
    
    public BoolVariable SecondaryFlag;
    
    public TextEditorBindings(IGlobalContext GlobalContext) {
      // The cast result is unused; it only makes construction throw InvalidCastException when the
      // context is not a __GlobalContext.
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      FlagBindings = new EditFlagsBindings(GlobalContext);
      TextBinding = new TextBindings(GlobalContext);
      NumericBinding = new NumericBindings(GlobalContext);
      EventBinding = new EventBindings(GlobalContext);
      ErrorHandling = new ErrorBindings(GlobalContext);
      PrimaryFlag = null;
      SecondaryFlag = null;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextEditorBindings __et0 = new TextEditorBindings(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      TextEditorBindings __cp0 = ((TextEditorBindings)(obj));
      // Each source holder is dereferenced for its own __getDeepCopy, so none of the five may be
      // null in obj; a freshly constructed source satisfies this.
      FlagBindings = ((EditFlagsBindings)(__cp0.FlagBindings.__getDeepCopy(GlobalContext)));
      TextBinding = ((TextBindings)(__cp0.TextBinding.__getDeepCopy(GlobalContext)));
      NumericBinding = ((NumericBindings)(__cp0.NumericBinding.__getDeepCopy(GlobalContext)));
      EventBinding = ((EventBindings)(__cp0.EventBinding.__getDeepCopy(GlobalContext)));
      ErrorHandling = ((ErrorBindings)(__cp0.ErrorHandling.__getDeepCopy(GlobalContext)));
      // The flags are copied as references, so the copy and the source read and write the same
      // BoolVariable objects.
      PrimaryFlag = __cp0.PrimaryFlag;
      SecondaryFlag = __cp0.SecondaryFlag;
    }
    
    /// <summary>
    /// Neither flag argument is read; the method rebuilds all fields through __init and reports
    /// false.
    /// </summary>
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
  }
}
