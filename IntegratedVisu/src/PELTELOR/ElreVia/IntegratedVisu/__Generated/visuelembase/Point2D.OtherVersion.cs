/*
 * Holds a float point with X and Y, which __init resets to 0.0 when the context constructor calls
 * Setup, and computes a checksum over its coordinates. The parameterless constructor serves
 * __getDeepCopy, where __MOVE sets both fields straight away. PointQuad and SizedElementState fold
 * this checksum into their own.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class Point2D
  {
    public float X;
    
    public float Y;
    
    public Point2D(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Setup(false, false, GlobalContext);
    }
    
    public Point2D()
    {
    }
    
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.X = ((float)0.0);
      this.Y = ((float)0.0);
    }
    
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      Point2D __deepcopy_value = new Point2D();
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Point2D __obj = (Point2D)obj;
      this.X = ((float)__obj.X);
      this.Y = ((float)__obj.Y);
    }
    
    public virtual long __checksum()
    {
      long crc = 0;
      // Each coordinate is truncated to long before folding, so 1.2 and 1.9 contribute the same. X
      // is folded first: it passes through ror with 2 and 32 and is added, then the running total
      // goes through ror with 3 and 32. Y repeats the same step.
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.X)), 2, 32);
      crc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(crc, 3, 32);
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.Y)), 2, 32);
      crc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(crc, 3, 32);
      return crc;
    }
    
    public virtual bool Setup(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool Setup = false;
      return Setup;
    }
  }
}
