/*
 * Holds an offset point and three float scale factors, which __init resets when the context
 * constructor calls Setup. scaleX and scaleZ start at 0.0, while scaleY starts from
 * VariableNames.LongFlagA in the global context, so its initial value depends on that context. A
 * deep copy gives the new state its own offset point and copies the scales by value. __checksum
 * folds all four members into one value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class SizedElementState
  {
    public Point2D offset;
    
    public float scaleX;
    
    public float scaleY;
    
    public float scaleZ;
    
    public SizedElementState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Setup(false, false, GlobalContext);
    }
    
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.offset = new Point2D(GlobalContext);
      this.scaleX = ((float)0.0);
      // Read from the passed context each time __init runs, so re-running Setup picks up the
      // current value.
      this.scaleY = ((float)__globalcontext.Visuelembase.VariableNames.LongFlagA);
      this.scaleZ = ((float)0.0);
    }
    
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      SizedElementState __deepcopy_value = new SizedElementState(GlobalContext);
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      SizedElementState __obj = (SizedElementState)obj;
      this.offset = ((Point2D)(__obj.offset.__getDeepCopy(GlobalContext)));
      this.scaleX = ((float)__obj.scaleX);
      this.scaleY = ((float)__obj.scaleY);
      this.scaleZ = ((float)__obj.scaleZ);
    }
    
    public virtual long __checksum()
    {
      long crc = 0;
      // Folds the offset's own checksum first, then scaleX, scaleY and scaleZ, each truncated to
      // long, so a scale of 0.5 adds the same as 0. Each step rotates the member's value with 2
      // and 32 and adds it, then rotates the total with 3 and 32.
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.offset.__checksum(), 2, 32);
      crc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(crc, 3, 32);
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.scaleX)), 2, 32);
      crc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(crc, 3, 32);
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.scaleY)), 2, 32);
      crc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(crc, 3, 32);
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(((long)(this.scaleZ)), 2, 32);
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
