/*
 * Holds exactly four Point2D corners in an array that __init allocates and fills. A deep copy
 * builds a fresh quad with four new points, and __ArrayCopy.__MOVE then receives the source array
 * first and this quad's array second. The checksum folds the four point checksums in index order.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class PointQuad
  {
    public Point2D[] points;
    
    public PointQuad(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      this.Setup(false, false, GlobalContext);
    }
    
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      // Each of the four slots gets its own new Point2D below. __checksum relies on this, since it
      // reads points[0] to points[3] directly.
      this.points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_2(new[] {4}, GlobalContext);
      this.points[0] = new Point2D(GlobalContext);
      this.points[1] = new Point2D(GlobalContext);
      this.points[2] = new Point2D(GlobalContext);
      this.points[3] = new Point2D(GlobalContext);
    }
    
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
      PointQuad __deepcopy_value = new PointQuad(GlobalContext);
      __deepcopy_value.__MOVE(this, GlobalContext);
      return __deepcopy_value;
    }
    
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      PointQuad __obj = (PointQuad)obj;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__obj.points, this.points, GlobalContext);
    }
    
    public virtual long __checksum()
    {
      long crc = 0;
      // Uses the same step per point that Point2D uses per coordinate. The point's checksum goes
      // through ror with 2 and 32 and is added, then the running total goes through ror with 3 and
      // 32; the points are folded in order from 0 to 3.
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.points[0].__checksum(), 2, 32);
      crc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(crc, 3, 32);
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.points[1].__checksum(), 2, 32);
      crc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(crc, 3, 32);
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.points[2].__checksum(), 2, 32);
      crc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(crc, 3, 32);
      crc += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.ror(this.points[3].__checksum(), 2, 32);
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
