/*
 * Stores the chart's visual settings behind IXYChartVisuStruct, with setters for most fields and
 * one getter for the gradient. __init gives every field a default, several taken from
 * Visufplot.ColorPalette, and creates the nested gradient Viv. __MOVE assigns scalar and string
 * fields and replaces the gradient with a deep copy, so a copied Vin has its own gradient object.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  /// <summary>
  /// Visual settings of the chart element. Several colour defaults come from Visufplot.ColorPalette, so they
  /// follow those values rather than fixed numbers.
  /// </summary>
  public class Vin : IXYChartVisuStruct
  {
    public short vio;
    public int vir;
    public short vis;
    public int vit;
    public Viv viu;
    public string vjd;
    public short vje;
    public int vjf;
    public short vjg, vjl, vjm;
    public int vjn;
    public short vjo, vjy;
    public int vjz;
    /// <summary>
    /// No setter exists here for vka, vkl, vkt, vkz, vlh, vll or vlm through vlv. They keep their
    /// __init defaults unless the public fields are written directly or __MOVE copies them.
    /// </summary>
    public bool vka;
    public short vkb, vkg, vkl, vko;
    public int vkp;
    public short vkq;
    public int vkr;
    public string vks;
    public short vkt, vkz, vlh, vll;
    public bool vlm;
    public short vln;
    public bool vlo;
    public long vlp;
    public short vlq;
    public bool vls, vlt;
    public short vlu, vlv;
  
    public Vin(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      arm(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext _glob = (__GlobalContext) GlobalContext;
      // vio, vje and vjm default to 1 and vka defaults to true. Every other plain number starts at
      // 0 and both strings start empty.
      vio = 1;
      // vir and vit both start from ColorPalette.prg, so the two background colours match until one of them
      // is set.
      vir = _glob.Visufplot.ColorPalette.prg;
      // vis takes ColorPalette.OpaqueAlpha, the same value Viv uses for vix and viz.
      vis = _glob.Visufplot.ColorPalette.OpaqueAlpha;
      vit = _glob.Visufplot.ColorPalette.prg;
      // Each Vin creates its own Viv here, so two new instances never start out sharing a
      // gradient.
      viu = new Viv(GlobalContext);
      vjd = "";
      vje = 1;
      // vjf, vjz, vkp and vkr all start from ColorPalette.NoColor.
      vjf = _glob.Visufplot.ColorPalette.NoColor;
      vjg = 0;
      vjl = 0;
      vjm = 1;
      vjn = 0;
      vjo = 0;
      vjy = 0;
      vjz = _glob.Visufplot.ColorPalette.NoColor;
      vka = true;
      vkb = 0;
      vkg = 0;
      vkl = 0;
      vko = 0;
      vkp = _glob.Visufplot.ColorPalette.NoColor;
      vkq = 0;
      vkr = _glob.Visufplot.ColorPalette.NoColor;
      vks = "";
      vkt = 0;
      vkz = 0;
      vlh = 0;
      vll = 0;
      vlm = false;
      vln = 0;
      vlo = false;
      vlp = 0;
      vlq = 0;
      vls = false;
      vlt = false;
      vlu = 0;
      vlv = 0;
    }

    virtual public object __getDeepCopy(IGlobalContext GlobalContext)
    {
    __GlobalContext _glob = (__GlobalContext) GlobalContext;
    Vin rtValue = new Vin(_glob);

    rtValue.__MOVE(this, GlobalContext);
    return rtValue;
    }

    virtual public void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Vin _from = (Vin)obj;
      vio = _from.vio;
      vir = _from.vir;
      vis = _from.vis;
      vit = _from.vit;
      // The gradient is the only nested object. It is deep-copied so that changing the copy's
      // gradient fields leaves the source's gradient as it was.
      viu = (Viv)_from.viu.__getDeepCopy(GlobalContext);
      // C# strings are immutable, so assigning vjd and vks shares the text without letting one
      // object alter the other's value.
      vjd = _from.vjd;
      vje = _from.vje;
      vjf = _from.vjf;
      vjg = _from.vjg;
      vjl = _from.vjl;
      vjm = _from.vjm;
      vjn = _from.vjn;
      vjo = _from.vjo;
      vjy = _from.vjy;
      vjz = _from.vjz;
      vka = _from.vka;
      vkb = _from.vkb;
      vkg = _from.vkg;
      vkl = _from.vkl;
      vko = _from.vko;
      vkp = _from.vkp;
      vkq = _from.vkq;
      vkr = _from.vkr;
      vks = _from.vks;
      vkt = _from.vkt;
      vkz = _from.vkz;
      vlh = _from.vlh;
      vll = _from.vll;
      vlm = _from.vlm;
      vln = _from.vln;
      vlo = _from.vlo;
      vlp = _from.vlp;
      vlq = _from.vlq;
      vls = _from.vls;
      vlt = _from.vlt;
      vlu = _from.vlu;
      vlv = _from.vlv;
    }

    /// <summary>
    /// Ignores its flags. Calling it again resets every setting, including a new gradient, and it
    /// always returns false.
    /// </summary>
    virtual public bool arm( bool doInit, bool multiinit, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool rtValue = false;
      return rtValue;
    }

    public void Set_ebackgroundtype(short ebackgroundtype)
    {
      vio = ebackgroundtype;
    }

    public void Set_dicolorbg(int dicolorbg)
    {
      vir = dicolorbg;
    }

    public void Set_btranspbg(short btranspbg)
    {
      vis = btranspbg;
    }

    public void Set_dicolorsecondbg(int dicolorsecondbg)
    {
      vit = dicolorsecondbg;
    }

    /// <summary>
    /// The argument is cast to Viv. Any other IXYChartVisuStructGradient implementation throws
    /// InvalidCastException, while null is stored as is. The object is kept by reference, not
    /// copied.
    /// </summary>
    public void Set_bggradient(IXYChartVisuStructGradient bggradient)
    {
      viu = (Viv)bggradient;
    }

    public IXYChartVisuStructGradient Get_bggradient()
    {
      // Returns the live Viv, so setters called on the result change this Vin's gradient directly.
      return viu;
    }

    public void Set_wsipimage(string wsipimage)
    {
      vjd = wsipimage;
    }

    public void Set_eimgstyle(short eimgstyle)
    {
      vje = eimgstyle;
    }

    public void Set_diimgtranspcolor(int diimgtranspcolor)
    {
      vjf = diimgtranspcolor;
    }

    public void Set_ezline(short ezline)
    {
      vjg = ezline;
    }

    public void Set_ezlinestyle(short ezlinestyle)
    {
      vjl = ezlinestyle;
    }

    public void Set_izlinewidth(short izlinewidth)
    {
      vjm = izlinewidth;
    }

    public void Set_dizlinecolor(int dizlinecolor)
    {
      vjn = dizlinecolor;
    }

    public void Set_egrid(short egrid)
    {
      vjo = egrid;
    }

    public void Set_eglinestyle(short eglinestyle)
    {
      vjy = eglinestyle;
    }

    public void Set_digcolor(int digcolor)
    {
      vjz = digcolor;
    }

    public void Set_ecursor(short ecursor)
    {
      vkb = ecursor;
    }

    public void Set_ecursortype(short ecursortype)
    {
      vkg = ecursortype;
    }

    public void Set_ecursorstylem(short ecursorstylem)
    {
      vko = ecursorstylem;
    }

    public void Set_dicursorcolorm(int dicursorcolorm)
    {
      vkp = dicursorcolorm;
    }

    public void Set_ecursorstyles(short ecursorstyles)
    {
      vkq = ecursorstyles;
    }

    public void Set_dicursorcolors(int dicursorcolors)
    {
      vkr = dicursorcolors;
    }

    public void Set_wsfocus(string wsfocus)
    {
      vks = wsfocus;
    }
  }
}
