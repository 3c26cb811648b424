/*
 * Holds a vertex array and a short kind, which __init resets to null and 0, so a fresh shape has
 * no vertices until a caller assigns them. A deep copy copies kind by value but takes the source's
 * vertices array by reference. Both shapes then share the same array and the same Point2D objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class PolygonShape
  {
    public Point2D[] vertices;
    
    public short kind;
    
    public PolygonShape(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Setup(false, false, GlobalContext);
    }
    
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.vertices = null;
      this.kind = ((short)0);
    }
    
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      PolygonShape __deepcopy_value = new PolygonShape(GlobalContext);
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PolygonShape __obj = (PolygonShape)obj;
      // The array reference is assigned, not cloned, so changing a vertex through either shape
      // changes it for both.
      this.vertices = __obj.vertices;
      this.kind = ((short)__obj.kind);
    }
    
    public virtual bool Setup(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool Setup = false;
      return Setup;
    }
  }
}
