/*
 * Holds an int, two flags and an array of Vel behind IXYChartStructCurveClientSpecific. The array
 * starts out null and is never allocated by this class.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vef : IXYChartStructCurveClientSpecific
  {
    public int veg;
    public bool veh, vei;
    public Vel[] vej;

    public Vef(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      veg = 0;
      veh = false;
      vei = false;
      vej = null;
    }

    virtual public object __getDeepCopy(IGlobalContext GlobalContext)
    {
    __GlobalContext _glob = (__GlobalContext) GlobalContext;
    Vef rtValue = new Vef(_glob);

    rtValue.__MOVE(this, GlobalContext);
    return rtValue;
    }

    virtual public void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Vef _from = (Vef)obj;
      veg = _from.veg;
      veh = _from.veh;
      vei = _from.vei;
      // Only the reference is copied. After __MOVE or __getDeepCopy, both objects point at the
      // same Vel array, so a change to an element shows through either one.
      vej = _from.vej;
    }

    /// <summary>
    /// Ignores its flags, resets the fields through __init and always returns false.
    /// </summary>
    virtual public bool arm( bool doInit, bool multiinit, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool rtValue = false;
      return rtValue;
    }
  }

}
