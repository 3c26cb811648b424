/*
 * Kvn builds index-style strings and lays out child slots of the host `hvc`. `bgi` forms a suffix
 * from an index plus `ldo` and passes it with a fixed prefix to `bge`. `lta` reads an origin and
 * extent, measures the offset between two rectangles, and fills up to four entries of `hvc.kzg`.
 * Slot 0 is always set, slots 1 and 2 depend on `liq` and `lkt`, and slot 3 needs both. `ltb`
 * returns false.
 */
#pragma warning disable 162, 219, 414
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
  using PELTELOR.ElreVia.VisuGenerated;
  using PELTELOR.ElreVia.ConvertedIECCode;
  public partial class Kvn : IVisualElementIEC3, IVisualElementIEC, IVisualElementIEC2, IElementLayoutHandler, Hl, Ie, IElementHost, Hqh, Cqb, IVariableOwner
  {
    /// <summary>
    /// Deep-copies `bgj` so `bge` works on a private string. The suffix is `lfm + ldo` as text
    /// followed by "]", so lfm 2 and ldo 3 give "5]".
    /// </summary>
    public virtual __IecString bgi(__IecString bgj, short lfm, IGlobalContext GlobalContext)
    {
      bgj = (__IecString) bgj.__getDeepCopy();
      __IecString result = new __IecString();
      __IecString prefix = new __IecString();
      __IecString suffix = new __IecString();
      prefix.__MOVE(__GlobalContext.__lit60);
      suffix.__MOVE(__IecString.__CONCAT(__ConversionFunctions.INT_TO_STRING((short)(lfm + this.ldo)), "]"));
      result.__MOVE(this.bge(bgj, prefix, suffix, GlobalContext));
      return result;
    }
    public virtual void lta(cmpvisuhandler.VisuPoint lqu, IGlobalContext GlobalContext)
    {
      // Copying the point keeps any later change inside this method from reaching the caller's
      // value.
      lqu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) lqu.__getDeepCopy(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint extent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      ChildSlots baseRect = new ChildSlots(GlobalContext);
      ChildSlots targetRect = new ChildSlots(GlobalContext);
      short offsetX = 0;
      short offsetY = 0;
      origin = this.lqc(true, GlobalContext);
      extent = this.lre(true, GlobalContext);
      baseRect = this.ami.GlobalData.ChartMath.re(this.hvc.kzf, GlobalContext);
      targetRect = this.ami.GlobalData.ChartMath.re(this.kwe, GlobalContext);
      // Both offsets compare only the first item of each rectangle, so a target X of 110 and a
      // base X of 100 give offsetX 10.
      offsetX  = (short) (targetRect.Items[(int) 0].X - baseRect.Items[(int) 0].X);
      offsetY  = (short) (targetRect.Items[(int) 0].Y - baseRect.Items[(int) 0].Y);
      // The +1 counts both ends, so a mapped X of 50 and an origin X of 10 give a width of 41.
      this.hvc.kzg[(int) 0].size.vf = (short) (this.ami.GlobalData.ChartMath.auv(lqu.X, GlobalContext) - origin.X + 1);
      this.hvc.kzg[(int) 0].size.vg = (short) (this.ami.GlobalData.ChartMath.auu(lqu.Y, GlobalContext) - origin.Y + 1);
      this.hvc.kzg[(int) 0].bjq.vf = offsetX;
      this.hvc.kzg[(int) 0].bjq.vg = offsetY;
      this.hvc.kzg[(int) 0].bym = false;
      this.hvc.kzg[(int) 0].byn = false;
      // Slot 1 keeps the point's width but spans the full extent height from vertical offset 0.
      if (this.liq(GlobalContext))
      {
        this.hvc.kzg[(int) 1].size.vf = (short) (this.ami.GlobalData.ChartMath.auv(lqu.X, GlobalContext) - origin.X + 1);
        this.hvc.kzg[(int) 1].size.vg = (short) (extent.Y - origin.Y + 1);
        this.hvc.kzg[(int) 1].bjq.vf = offsetX;
        this.hvc.kzg[(int) 1].bjq.vg = 0;
        this.hvc.kzg[(int) 1].bym = false;
        this.hvc.kzg[(int) 1].byn = true;
      }
      // Slot 2 mirrors slot 1, with the full extent width and the point's height.
      if (this.lkt(GlobalContext))
      {
        this.hvc.kzg[(int) 2].size.vf = (short) (extent.X - origin.X + 1);
        this.hvc.kzg[(int) 2].size.vg = (short) (this.ami.GlobalData.ChartMath.auu(lqu.Y, GlobalContext) - origin.Y + 1);
        this.hvc.kzg[(int) 2].bjq.vf = 0;
        this.hvc.kzg[(int) 2].bjq.vg = offsetY;
        this.hvc.kzg[(int) 2].bym = true;
        this.hvc.kzg[(int) 2].byn = false;
      }
      // `&` evaluates both `liq` and `lkt` even when the first is false.
      if (this.liq(GlobalContext) & this.lkt(GlobalContext))
      {
        this.hvc.kzg[(int) 3].size.vf = (short) (extent.X - origin.X + 1);
        this.hvc.kzg[(int) 3].size.vg = (short) (extent.Y - origin.Y + 1);
        this.hvc.kzg[(int) 3].bjq.vf = 0;
        this.hvc.kzg[(int) 3].bjq.vg = 0;
        this.hvc.kzg[(int) 3].bym = true;
        this.hvc.kzg[(int) 3].byn = true;
      }
    }
    /// <summary>
    /// Always returns false.
    /// </summary>
    public virtual bool ltb(IGlobalContext GlobalContext)
    {
      bool result = false;
      bool value = false;
      result = value;
      return result;
    }
  }
}
