/*
 * Holds a control's short value and its text style, and fills both with defaults taken from the
 * shared global context when the object is built. The constructor calls FbInit, which calls __init
 * to set Value to 0 and take the style from the context's Visuelembase.Commands.Texts. A deep copy
 * first builds a fresh default instance and then overwrites both fields from the source through
 * __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
  public class WinControlState {
    public short Value;
    public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle BaseElement;
    public WinControlState(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base() {
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __typedGlobalContext = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      FbInit(false, false, GlobalContext);
    }
    public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __typedGlobalContext = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      this.Value = 0;
      // GlobalContext must be a __GlobalContext, or the cast above throws InvalidCastException.
      this.BaseElement = __typedGlobalContext.Visuelembase.Commands.Texts;
    }
    public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __typedGlobalContext = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState __copyResult = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState(GlobalContext);
      // The new instance already holds defaults from its constructor, and __MOVE replaces them
      // with this object's values.
      __copyResult.__MOVE(this, GlobalContext);
      return __copyResult;
    }
    public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      // obj must be a WinControlState, or this cast throws; a null obj passes the cast but makes
      // the field reads below throw.
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState o = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlState)obj;
      this.Value = o.Value;
      this.BaseElement = o.BaseElement;
    }
    public virtual bool FbInit(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      this.__init(GlobalContext);
      // The result is always false, whatever the flags are.
      bool arm = default(bool);
      return arm;
    }
  }
}
