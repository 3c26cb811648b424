/*
 * Pairs a short array, which starts null, with a single short, using the same init, copy and move
 * scheme as its siblings. Vef holds these in its vej array.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vel
  {
    public short[] azb;
    public short vem;
  
    public Vel(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      azb = null;
      vem = 0;
    }

    virtual public object __getDeepCopy(IGlobalContext GlobalContext)
    {
    __GlobalContext _glob = (__GlobalContext) GlobalContext;
    Vel rtValue = new Vel(_glob);

    rtValue.__MOVE(this, GlobalContext);
    return rtValue;
    }

    virtual public void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Vel _from = (Vel)obj;
      // The array reference is shared, not duplicated, so a copy made by __getDeepCopy and its
      // source read and write the same short elements.
      azb = _from.azb;
      vem = _from.vem;
    }

    virtual public bool arm( bool doInit, bool multiinit, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool rtValue = false;
      return rtValue;
    }
  }
}
