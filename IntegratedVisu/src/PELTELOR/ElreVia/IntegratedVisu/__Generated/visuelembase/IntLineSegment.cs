/*
 * Holds a segment as two IntPoint objects, which __init builds when the context constructor calls
 * Setup. __getDeepCopy constructs a segment with fresh zeroed points, and __MOVE then replaces
 * each endpoint with a deep copy of the source's. A copy and its source therefore never share an
 * IntPoint, and changing one segment's endpoint leaves the other segment untouched.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class IntLineSegment
  {
    public IntPoint Start;
    
    public IntPoint End;
    
    public IntLineSegment(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Setup(false, false, GlobalContext);
    }
    
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Start = new IntPoint(GlobalContext);
      this.End = new IntPoint(GlobalContext);
    }
    
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      IntLineSegment __deepcopy_value = new IntLineSegment(GlobalContext);
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      IntLineSegment __obj = (IntLineSegment)obj;
      // Both endpoints must be non-null on the source, since each is copied through its own
      // __getDeepCopy.
      this.Start = ((IntPoint)(__obj.Start.__getDeepCopy(GlobalContext)));
      this.End = ((IntPoint)(__obj.End.__getDeepCopy(GlobalContext)));
    }
    
    public virtual bool Setup(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool Setup = false;
      return Setup;
    }
  }
}
