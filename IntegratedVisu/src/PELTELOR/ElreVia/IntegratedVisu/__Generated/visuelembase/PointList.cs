/*
 * Holds an array of VisuPoint references together with a short Count. A new instance has Points
 * null and Count 0, because the constructor runs ResetState and then __init. Nothing here keeps
 * Count in step with the array length, so code that reads Points has to check both.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class PointList
  {
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] Points;
    public short Count;
    public PointList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      ResetState(false, false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      // Points starts as null, not as an empty array, so indexing a fresh list throws
      // NullReferenceException until a caller assigns an array.
      Points = null;
      Count = (short)0;
    }
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __Local = (__GlobalContext)(object)GlobalContext;
      PointList __deepCopy = new PointList(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PointList __typeInstance = (PointList)obj;
      // Only the array reference is copied. A deep copy of a PointList therefore shares its array
      // and VisuPoint objects with the original.
      Points = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[])(__typeInstance.Points);
      Count = (short)(__typeInstance.Count);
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
