/*
 * Holds a segment as two float Point2D endpoints, which __init creates when the context
 * constructor calls Setup. A deep copy first builds a segment with new points at (0, 0), then
 * __MOVE swaps in deep copies of the source's endpoints. The copy therefore owns separate Point2D
 * objects, and edits to one segment never reach the other.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class LineSegment
  {
    public Point2D Start;
    
    public Point2D End;
    
    public LineSegment(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Setup(false, false, GlobalContext);
    }
    
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Start = new Point2D(GlobalContext);
      this.End = new Point2D(GlobalContext);
    }
    
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      LineSegment __deepcopy_value = new LineSegment(GlobalContext);
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      LineSegment __obj = (LineSegment)obj;
      // Reads Start and End from the source during the copy, so both must be set. A source built
      // through the context constructor always has them.
      this.Start = ((Point2D)(__obj.Start.__getDeepCopy(GlobalContext)));
      this.End = ((Point2D)(__obj.End.__getDeepCopy(GlobalContext)));
    }
    
    public virtual bool Setup(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool Setup = false;
      return Setup;
    }
  }
}
