/*
 * Stores a pair of short indices whose reset value is -1 for both, so a range set up through the
 * context constructor reads Start = End = -1 rather than 0. The context constructor runs Setup,
 * which calls __init. The parameterless constructor skips that step and leaves both fields at the
 * C# default of 0.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class IndexRange
  {
    public short Start;
    
    public short End;
    
    public IndexRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Setup(false, false, GlobalContext);
    }
    
    public IndexRange()
    {
    }
    
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Start = ((short)-1);
      this.End = ((short)-1);
    }
    
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      // The parameterless constructor is enough here because __MOVE overwrites both fields right
      // after, so the -1 defaults never matter for a copy.
      IndexRange __deepcopy_value = new IndexRange();
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      IndexRange __obj = (IndexRange)obj;
      this.Start = ((short)__obj.Start);
      this.End = ((short)__obj.End);
    }
    
    public virtual bool Setup(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool Setup = false;
      return Setup;
    }
  }
}
