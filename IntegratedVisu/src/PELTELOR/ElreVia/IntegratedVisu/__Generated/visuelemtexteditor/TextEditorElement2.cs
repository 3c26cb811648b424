/*
 * Holds a reference to an EditorState and a long stamp, using the same reset and copy protocol as
 * the other holders. The constructor goes through Reset to __init, which sets ElementRef to null
 * and Stamp to zero. SetElement is the only method here that changes state after construction.
 * __getDeepCopy produces a new instance whose ElementRef points at the same EditorState as the
 * source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  using System;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu;
  using System.Windows.Forms;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using visuelembase;
  
  public class TextEditorElement2 {
    public EditorState ElementRef;
    
    public long Stamp;
    
    public TextEditorElement2(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      ElementRef = null;
      Stamp = ((long)(0));
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __cp0 = ((__GlobalContext)(((object)(GlobalContext))));
      TextEditorElement2 __et0 = new TextEditorElement2(GlobalContext);
      __et0.__MOVE(this, GlobalContext);
      return __et0;
    }
    
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      TextEditorElement2 __cp0 = ((TextEditorElement2)(obj));
      // ElementRef is shared, not copied, so changes made through the copy's ElementRef are
      // visible through the source.
      ElementRef = __cp0.ElementRef;
      Stamp = __cp0.Stamp;
    }
    
    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool Result = false;
      return Result;
    }
    
    public virtual void Release(IGlobalContext GlobalContext) {
    }
    
    public virtual bool CheckInput(ITextEditorState editorState, IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
    
    /// <summary>
    /// Stores the reference as given, with no null check; passing null puts ElementRef back to its
    /// reset value.
    /// </summary>
    public virtual void SetElement(EditorState element, IGlobalContext GlobalContext) {
      this.ElementRef = element;
    }
    
    public virtual bool TryUpdate(bool force, IGlobalContext GlobalContext) {
      bool Result = false;
      return Result;
    }
  }
}
