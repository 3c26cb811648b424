/*
 * Carries one call's parameters behind IXYChartStructElementCallParam and exposes each field
 * through a getter or setter named after an interface member. Numbers start at zero and interface
 * references start at null. __getDeepCopy builds a default instance and __MOVE copies every field
 * across.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Ven : IXYChartStructElementCallParam
  {
    public short kke, veo;
    public IXYChartDataProvider vep;
    public IXYChartStringApproxMeasure onc;
    public short veq;
    public int ver;
    public IXYChartGenericVariable ves, vet;
    
    public Ven(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      kke = 0;
      veo = 0;
      vep = null;
      onc = null;
      veq = 0;
      ver = 0;
      ves = null;
      vet = null;
    }

    virtual public object __getDeepCopy(IGlobalContext GlobalContext)
    {
    __GlobalContext _glob = (__GlobalContext) GlobalContext;
    Ven rtValue = new Ven(_glob);

    rtValue.__MOVE(this, GlobalContext);
    return rtValue;
    }

    virtual public void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Ven _from = (Ven)obj;
      kke = _from.kke;
      veo = _from.veo;
      // Interface fields are copied by reference, so a copy keeps using the same provider,
      // measurer and data variable objects as its source.
      vep = _from.vep;
      onc = _from.onc;
      veq = _from.veq;
      ver = _from.ver;
      ves = _from.ves;
      vet = _from.vet;
    }

    virtual public bool arm( bool doInit, bool multiinit, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool rtValue = false;
      return rtValue;
    }

    /// <summary>
    /// kke, veq and ver only have getters here, so from outside they change only through the public
    /// fields or __MOVE.
    /// </summary>
    public short Get_icalltype()
    {
      return kke;
    }

    /// <summary>
    /// Set_ierror and Get_ierror both act on veo, so an error code stored by one caller reads back
    /// unchanged through the other.
    /// </summary>
    public void Set_ierror(short ierror)
    {
      veo = ierror;
    }

    public short Get_ierror()
    {
      return veo;
    }

    /// <summary>
    /// Stores the provider by reference without a null check.
    /// </summary>
    public void Set_itfdataprovider(IXYChartDataProvider itfdataprovider)
    {
      vep = itfdataprovider;
    }

    public void Set_itfstringapproxmeasurer(IXYChartStringApproxMeasure itfstringapproxmeasurer)
    {
      onc = itfstringapproxmeasurer;
    }

    public short Get_icurve()
    {
      return veq;
    }

    public int Get_diarraypos()
    {
      return ver;
    }

    /// <summary>
    /// Set_itfxdata and Set_itfydata fill ves and vet. No getter exists here, so the values are
    /// read through the public fields.
    /// </summary>
    public void Set_itfxdata(IXYChartGenericVariable itfxdata)
    {
      ves = itfxdata;
    }

    public void Set_itfydata(IXYChartGenericVariable itfydata)
    {
      vet = itfydata;
    }
  }
}
