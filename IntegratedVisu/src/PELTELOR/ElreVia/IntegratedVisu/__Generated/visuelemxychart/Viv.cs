/*
 * Holds the gradient parameters that Vin keeps in viu. Each setter assigns one field with no range
 * check. Every field is a value type, so field-by-field assignment in __MOVE yields an independent
 * copy. __getDeepCopy relies on this after building a default instance.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  /// <summary>
  /// Background gradient settings. The colour defaults come from Visufplot.ColorPalette.
  /// </summary>
  public class Viv : IXYChartVisuStructGradient
  {
    public int viw;
    public short vix;
    public int viy;
    public short viz, wr, dkp, dkq;
    public short oai;
    public bool vjb;
    public short asd;
    public long oaj;
    
    public Viv(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      // viw starts from ColorPalette.jgw and viy from ColorPalette.jgx. vix and viz both start from ColorPalette.OpaqueAlpha.
      viw = _glob.Visufplot.ColorPalette.jgw;
      vix = _glob.Visufplot.ColorPalette.OpaqueAlpha;
      viy = _glob.Visufplot.ColorPalette.jgx;
      viz = _glob.Visufplot.ColorPalette.OpaqueAlpha;
      wr = 0;
      dkp = 0;
      dkq = 0;
      // oai defaults to 1 and vjb to true, while wr, dkp, dkq, asd and oaj start at 0.
      oai = 1;
      vjb = true;
      asd = 0;
      oaj = 0;
    }

    virtual public object __getDeepCopy(IGlobalContext GlobalContext)
    {
    __GlobalContext _glob = (__GlobalContext) GlobalContext;
    Viv rtValue = new Viv(_glob);

    rtValue.__MOVE(this, GlobalContext);
    return rtValue;
    }

    virtual public void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Viv _from = (Viv)obj;
      viw = _from.viw;
      vix = _from.vix;
      viy = _from.viy;
      viz = _from.viz;
      wr = _from.wr;
      dkp = _from.dkp;
      dkq = _from.dkq;
      oai = _from.oai;
      vjb = _from.vjb;
      asd = _from.asd;
      oaj = _from.oaj;
    }

    /// <summary>
    /// Ignores its flags, restores the defaults above through __init and always returns false.
    /// </summary>
    virtual public bool arm( bool doInit, bool multiinit, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool rtValue = false;
      return rtValue;
    }

    /// <summary>
    /// Values are stored exactly as given, with no clamping, so any range rule must be kept by the
    /// caller or by the code that reads these fields.
    /// </summary>
    public void Set_dicolor1(int dicolor1)
    {
      viw = dicolor1;
    }

    public void Set_btranspcolor1(short btranspcolor1)
    {
      vix = btranspcolor1;
    }

    public void Set_dicolor2(int dicolor2)
    {
      viy = dicolor2;
    }

    public void Set_btranspcolor2(short btranspcolor2)
    {
      viz = btranspcolor2;
    }

    public void Set_iangle(short iangle)
    {
      wr = iangle;
    }

    public void Set_icenterx(short icenterx)
    {
      dkp = icenterx;
    }

    public void Set_icentery(short icentery)
    {
      dkq = icentery;
    }

    public void Set_egradienttype(short egradienttype)
    {
      oai = egradienttype;
    }

    public void Set_xusetwocolors(bool xusetwocolors)
    {
      vjb = xusetwocolors;
    }

    public void Set_ibrightness(short ibrightness)
    {
      asd = ibrightness;
    }

    /// <summary>
    /// oaj is a long, so the full dwcolorbrightness argument is stored without narrowing.
    /// </summary>
    public void Set_dwcolorbrightness(long dwcolorbrightness)
    {
      oaj = dwcolorbrightness;
    }
  }
}
