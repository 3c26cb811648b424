/*
 * Holds five shorts, X, Y and three extra values, and supports the copy protocol of this code:
 * __getDeepCopy creates an instance and __MOVE copies each field across. The constructor that
 * takes a context zeroes everything through ResetState and __init. The parameterless one relies on
 * C# default zero values, so both constructors start from the same state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class ShapePoint
  {
    public short X;
    public short Y;
    public short Extra1;
    public short Extra2;
    public short Extra3;
    public ShapePoint(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      ResetState(false, false, GlobalContext);
    }
    /// <summary>
    /// __getDeepCopy uses this constructor. The runtime already zeroes every short field, so
    /// skipping __init leaves the same values that __init would set.
    /// </summary>
    public ShapePoint()
    {
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      X = (short)0;
      Y = (short)0;
      Extra1 = (short)0;
      Extra2 = (short)0;
      Extra3 = (short)0;
    }
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      // The parameterless constructor skips __init. This is harmless because __MOVE then assigns
      // all five fields.
      ShapePoint __deepCopy = new ShapePoint();
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      ShapePoint __typeInstance = (ShapePoint)obj;
      X = (short)(__typeInstance.X);
      Y = (short)(__typeInstance.Y);
      Extra1 = (short)(__typeInstance.Extra1);
      Extra2 = (short)(__typeInstance.Extra2);
      Extra3 = (short)(__typeInstance.Extra3);
    }
    /// <summary>
    /// Both arguments are ignored and the result is always false.
    /// </summary>
    public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool __result = (bool)false;
      return __result;
    }
  }
}
