/*
 * Marks missing plot samples with one float sentinel, positive infinity. GetNullValue hands it out
 * and IsNullValue recognizes exactly it, so a value from GetNullValue always tests as null. The
 * handler has no fields, so construction, Reset, deep copy, __MOVE and Release do nothing beyond
 * casts and creating a new instance.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
public class NullValueHandler
{
  public NullValueHandler(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    // The cast throws InvalidCastException if the context is any other IGlobalContext
    // implementation, so callers must pass a __GlobalContext.
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    Reset(false, false, GlobalContext);
  }
  public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
  }
  public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __3sct_GC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
    NullValueHandler @__3sctReturnVariable_0 = new NullValueHandler(GlobalContext);
    @__3sctReturnVariable_0.__MOVE(this, GlobalContext);
    return @__3sctReturnVariable_0;
  }
  public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    // Nothing is copied because there is no state, but the cast still throws for an object that is
    // not a NullValueHandler.
    NullValueHandler source = (NullValueHandler) obj;
  }
  public virtual bool Reset(bool initRetains, bool inCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    __init(GlobalContext);
    bool @__3sctReturnVariable_0 = false;
    return @__3sctReturnVariable_0;
  }
  public virtual bool IsNullValue(float value, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    bool @__3sctReturnVariable_0 = false;
    // Positive infinity is the only value treated as missing. NaN and negative infinity count as
    // data.
    @__3sctReturnVariable_0 = System.Single.IsPositiveInfinity(value);
    return @__3sctReturnVariable_0;
  }
  /// <summary>
  /// The zero start value is always replaced. For example IsNullValue(GetNullValue(ctx), ctx) is
  /// true, while IsNullValue(float.MaxValue, ctx) is false.
  /// </summary>
  public virtual float GetNullValue(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    float @__3sctReturnVariable_0 = ((float) 0);
    @__3sctReturnVariable_0 = System.Single.PositiveInfinity;
    return @__3sctReturnVariable_0;
  }
  public virtual void Release(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
  }
}
}
