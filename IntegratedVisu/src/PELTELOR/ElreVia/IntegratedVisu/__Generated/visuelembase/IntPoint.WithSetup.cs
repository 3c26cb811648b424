/*
 * Holds an integer point with X and Y, which __init resets to 0 when the context constructor calls
 * Setup. The parameterless constructor leaves the same values through C# defaults without calling
 * Setup. __getDeepCopy uses that constructor because __MOVE copies both coordinates straight away.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class IntPoint
  {
    public int X;
    
    public int Y;
    
    public IntPoint(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Setup(false, false, GlobalContext);
    }
    
    public IntPoint()
    {
    }
    
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.X = ((int)0);
      this.Y = ((int)0);
    }
    
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      IntPoint __deepcopy_value = new IntPoint();
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      IntPoint __obj = (IntPoint)obj;
      this.X = ((int)__obj.X);
      this.Y = ((int)__obj.Y);
    }
    
    /// <summary>
    /// Both flags are ignored and false is always returned; the only effect is resetting X and Y to
    /// 0 through __init.
    /// </summary>
    public virtual bool Setup(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool Setup = false;
      return Setup;
    }
  }
}
