/*
 * Computes, records and draws a numeric scale for a plot along the edges of two rectangles, ydx
 * (outer) and ydy (inner). xxy stores a value range and passes it to yfn, together with a pixel
 * count taken from ydy; yfn derives a value-per-pixel factor, major and minor step sizes and a
 * label multiplier. xya, juy and GetValue then use that state to convert between values and
 * pixels. yfa walks the tick values either rightwards from ydy's left edge (FlagBit0) or upwards
 * from its bottom edge (FlagBit13) and records tick pixels in two 200-slot lists that xyb reads
 * back; unless it runs as a layout-only pass through xyl, it also draws the edge line, ticks,
 * labels, title and connector line. Most choices are gated by bits in ydz: xyg only adds bits, and
 * Initialize resets them all to zero, so Initialize (or alb) must run before xyg, and ydy and the
 * flags must be set before xxy for the scale to match them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
  using System;
  using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
  using PELTELOR.ElreVia.VisuGenerated;
  using PELTELOR.ElreVia.ConvertedIECCode;
  
  /// <summary>
  /// Every field declared here is public, and after __init each Pwv/IPen pair and the Yck/Ycl pair
  /// hold the same object, so a call through either name acts on the same instance.
  /// </summary>
  public class Ycb : Xxk {
    
    public Pwv ycd;
    /// <summary>
    /// yce colours the connector line (xvh, yfa) and, when label backgrounds are on, the label
    /// text; Initialize sets it to ColorWhite.
    /// </summary>
    public IPen yce;
    public Pwv ycf;
    /// <summary>
    /// ycg is the pen for the edge line and every tick mark drawn through pnr; SetColor with bid 0
    /// changes it and Initialize sets it to ColorArgbRed.
    /// </summary>
    public IPen ycg;
    public Pwv ych;
    /// <summary>
    /// yci colours label text, or the label background when ydv is true; SetColor with bid 1
    /// changes it.
    /// </summary>
    public IPen yci;
    public Yck ycj;
    /// <summary>
    /// ycy produces the label string for each value through ycm.
    /// </summary>
    public Ycl ycy;
    /// <summary>
    /// Passed as the cbt argument of DrawConnectorLine in yei; xvh sets it and __init starts it at
    /// 1.
    /// </summary>
    public short qje;
    public long kfk;
    public Pvc pvb;
    /// <summary>
    /// Tick length in pixels for the start tick and the major ticks when FlagBit2 is set;
    /// Initialize sets 8.
    /// </summary>
    public short ycz;
    /// <summary>
    /// Length for every minor tick, and for the major ticks when FlagBit2 is clear; Initialize sets
    /// 4.
    /// </summary>
    public short yda;
    /// <summary>
    /// ydb and ydc hold the range last given to xxy, so that xxx can recompute the scale after ydy,
    /// ydo or the flags change.
    /// </summary>
    public double ydb;
    public double ydc;
    /// <summary>
    /// Range start as stored by yfn after clamping; it maps to a pixel offset of ydn.
    /// </summary>
    public double ydd;
    /// <summary>
    /// Range end; yfn forces it to ydd+1 when both ends are equal.
    /// </summary>
    public double yde;
    /// <summary>
    /// Value per pixel, (yde-ydd)/(pixels-1). It is negative for a range given high to low, and xyj
    /// replaces a restored 0 with 1 because xya and yfa divide by it.
    /// </summary>
    public double ydf;
    /// <summary>
    /// First major value, i.e. the first multiple of ydh not before ydd; ydh next to it is the
    /// signed major step.
    /// </summary>
    public double ydg;
    public double ydh;
    /// <summary>
    /// First minor value and, in ydj, the signed minor step, placed the same way as ydg and ydh.
    /// </summary>
    public double ydi;
    public double ydj;
    /// <summary>
    /// Factor applied to values before they are labelled: 10^-unitExponent, e.g. 0.001 for a range
    /// reaching 5000.
    /// </summary>
    public double ydk;
    /// <summary>
    /// ydl and ydm hold the scaled first and last major values that the latest yfa pass accepted.
    /// </summary>
    public double ydl;
    public double ydm;
    /// <summary>
    /// Pixel offset added after every value-to-pixel conversion and subtracted again in GetValue;
    /// set by xxl.
    /// </summary>
    public double ydn;
    /// <summary>
    /// Target tick spacing in pixels that yfn uses to choose the steps; xyn keeps it at 2 or more,
    /// and Initialize sets 20.
    /// </summary>
    public double ydo;
    /// <summary>
    /// Width of the widest label measured in the latest yfa pass when FlagBit3 is set, plus padding
    /// for vertical scales; xyi exports it rounded.
    /// </summary>
    public float ydp;
    /// <summary>
    /// Pixel positions of major ticks in the order yfa records them; ydr counts the used slots.
    /// </summary>
    public float[] ydq;
    public short ydr;
    /// <summary>
    /// Pixel positions of minor ticks; ydt counts them.
    /// </summary>
    public float[] yds;
    public short ydt;
    /// <summary>
    /// Read cursor for xyb, shared by both lists.
    /// </summary>
    public short ydu;
    /// <summary>
    /// Title text that yfa draws in ydx when it is not empty; lnh selects extra text flags and xvo
    /// a colour, with -1 meaning none.
    /// </summary>
    public __IecString xvn;
    public short lnh;
    public int xvo;
    /// <summary>
    /// When true, jyo fills a background behind each label.
    /// </summary>
    public bool ydv;
    /// <summary>
    /// Paint draws only while this is true; Initialize sets it.
    /// </summary>
    public bool pvs;
    /// <summary>
    /// Capacity checked by yed before every write; it must not exceed the 200-element arrays that
    /// yed indexes.
    /// </summary>
    public short ydw;
    /// <summary>
    /// Outer rectangle (bid 0): it holds the title and the connector line, bounds label shifting,
    /// and tick positions are still recorded up to its edge.
    /// </summary>
    public VisuRectangle ydx;
    /// <summary>
    /// Inner rectangle (bid 1): the scale runs along its edges, and value-to-pixel conversion
    /// starts from it.
    /// </summary>
    public VisuRectangle ydy;
    public long ydz;
    /// <summary>
    /// Label font; its Height also sets label box heights through xym.
    /// </summary>
    public visuelembase.FontSettings pbj;
    
    /// <summary>
    /// Construction runs __init through arm, which gives fresh pens, empty tick lists and a zeroed
    /// scale; pen colours, tick lengths, spacing and visibility get their working values only from
    /// Initialize.
    /// </summary>
    public Ycb(IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      this.arm(false, false, GlobalContext);
    }
    
    // Default init of local variables AND parameters
    public virtual void __init(IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      // Each Pwv is stored twice, once under its own type and once in the IPen field beside it, so
      // colour and config calls through yce, ycg and yci change ycd, ycf and ych.
      this.ycd = new Pwv(GlobalContext);
      this.yce = this.ycd;
      this.ycf = new Pwv(GlobalContext);
      this.ycg = this.ycf;
      this.ych = new Pwv(GlobalContext);
      this.yci = this.ych;
      this.ycj = new Yck(GlobalContext);
      this.ycy = this.ycj;
      this.qje = ((short)(1));
      this.kfk = ((long)(0));
      this.pvb = new Pvc(GlobalContext);
      this.ycz = ((short)(0));
      this.yda = ((short)(0));
      this.ydb = ((double)(0));
      this.ydc = ((double)(0));
      this.ydd = ((double)(0));
      this.yde = ((double)(0));
      this.ydf = ((double)(0));
      this.ydg = ((double)(0));
      this.ydh = ((double)(0));
      this.ydi = ((double)(0));
      this.ydj = ((double)(0));
      this.ydk = ((double)(0));
      this.ydl = ((double)(0));
      this.ydm = ((double)(0));
      this.ydn = ((double)(0));
      this.ydo = ((double)(0));
      this.ydp = ((float)(0));
      Ycb instance = this;
      // Both tick lists get 200 slots, matching the capacity 200 that ydw holds for yed.
      int[] bounds = new int[] {
          200};
      instance.ydq = __ArrayCopy.__CREATE_10(bounds, GlobalContext);
      this.ydr = ((short)(0));
      Ycb instance2 = this;
      bounds = new int[] {
          200};
      instance2.yds = __ArrayCopy.__CREATE_10(bounds, GlobalContext);
      this.ydt = ((short)(0));
      this.ydu = ((short)(0));
      this.xvn = new __IecString();
      this.lnh = ((short)(0));
      this.xvo = ((int)(0));
      this.ydv = false;
      this.pvs = false;
      this.ydw = ((short)(200));
      this.ydx = new VisuRectangle(GlobalContext);
      this.ydy = new VisuRectangle(GlobalContext);
      this.ydz = ((long)(0));
      this.pbj = new visuelembase.FontSettings(GlobalContext);
    }
    
    /// <summary>
    /// The new instance first runs __init through the constructor, and __MOVE then overwrites it
    /// field by field.
    /// </summary>
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      Ycb copy = new Ycb(GlobalContext);
      copy.__MOVE(this, GlobalContext);
      return copy;
    }
    
    /// <summary>
    /// obj must be a Ycb, or the cast throws InvalidCastException. The Pwv, Yck, Pvc, rectangle and
    /// font fields are replaced by their __getDeepCopy results, and the tick lists are moved into
    /// this instance's existing arrays with __ArrayCopy.__MOVE.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)  {
      Ycb source = ((Ycb)(obj));
      this.ycd = ((Pwv)(source.ycd.__getDeepCopy(GlobalContext)));
      this.yce = source.yce;
      this.ycf = ((Pwv)(source.ycf.__getDeepCopy(GlobalContext)));
      this.ycg = source.ycg;
      this.ych = ((Pwv)(source.ych.__getDeepCopy(GlobalContext)));
      this.yci = source.yci;
      this.ycj = ((Yck)(source.ycj.__getDeepCopy(GlobalContext)));
      this.ycy = source.ycy;
      this.qje = source.qje;
      this.kfk = source.kfk;
      this.pvb = ((Pvc)(source.pvb.__getDeepCopy(GlobalContext)));
      this.ycz = source.ycz;
      this.yda = source.yda;
      this.ydb = source.ydb;
      this.ydc = source.ydc;
      this.ydd = source.ydd;
      this.yde = source.yde;
      this.ydf = source.ydf;
      this.ydg = source.ydg;
      this.ydh = source.ydh;
      this.ydi = source.ydi;
      this.ydj = source.ydj;
      this.ydk = source.ydk;
      this.ydl = source.ydl;
      this.ydm = source.ydm;
      this.ydn = source.ydn;
      this.ydo = source.ydo;
      this.ydp = ((float)(source.ydp));
      __ArrayCopy.__MOVE(source.ydq, this.ydq, GlobalContext);
      this.ydr = source.ydr;
      __ArrayCopy.__MOVE(source.yds, this.yds, GlobalContext);
      this.ydt = source.ydt;
      this.ydu = source.ydu;
      this.xvn.__MOVE(source.xvn);
      this.lnh = source.lnh;
      this.xvo = source.xvo;
      this.ydv = source.ydv;
      this.pvs = source.pvs;
      this.ydw = source.ydw;
      this.ydx = ((VisuRectangle)(source.ydx.__getDeepCopy(GlobalContext)));
      this.ydy = ((VisuRectangle)(source.ydy.__getDeepCopy(GlobalContext)));
      this.ydz = source.ydz;
      this.pbj = ((visuelembase.FontSettings)(source.pbj.__getDeepCopy(GlobalContext)));
    }
    
    /// <summary>
    /// Ignores both flags and always returns false; its only effect is re-running __init, which
    /// resets every field.
    /// </summary>
    public virtual bool arm(bool dkb, bool baj, IGlobalContext GlobalContext)  {
      this.__init(GlobalContext);
      bool result = false;
      return result;
    }
    
    /// <summary>
    /// bid 0 replaces the outer rectangle ydx, bid 1 replaces the inner ydy, and any other value
    /// changes nothing. The scale is not recomputed here; because yfn's pixel count comes from ydy,
    /// call xxx afterwards when ydy changes.
    /// </summary>
    public virtual void xxp(short bid, VisuRectangle rd, IGlobalContext GlobalContext) {
      rd = ((VisuRectangle)(rd.__getDeepCopy(GlobalContext)));
      if ((bid == 0)) {
        this.ydx = ((VisuRectangle)(rd.__getDeepCopy(GlobalContext)));
      }
      else if ((bid == 1)) {
        this.ydy = ((VisuRectangle)(rd.__getDeepCopy(GlobalContext)));
      }
      else {
      }
    }
    
    /// <summary>
    /// Returns a __getDeepCopy of ydx for bid 0 or of ydy for bid 1; for any other bid it returns
    /// the freshly constructed rectangle.
    /// </summary>
    public virtual VisuRectangle xyo(short bid, IGlobalContext GlobalContext) {
      VisuRectangle result = new VisuRectangle(GlobalContext);
      if ((bid == 0)) {
        result = ((VisuRectangle)(this.ydx.__getDeepCopy(GlobalContext)));
      }
      else if ((bid == 1)) {
        result = ((VisuRectangle)(this.ydy.__getDeepCopy(GlobalContext)));
      }
      else {
      }
      return result;
    }
    
    /// <summary>
    /// Restores, field for field, the scale state that xyi exports, so an xyi/xyj round trip
    /// carries a computed scale to another instance without calling yfn.
    /// </summary>
    public virtual void xyj(Xhp xyk, IGlobalContext GlobalContext) {
      xyk = ((Xhp)(xyk.__getDeepCopy(GlobalContext)));
      this.ydd = xyk.xhq;
      this.yde = xyk.xhr;
      this.ydf = xyk.xhs;
      this.ydg = xyk.xht;
      this.ydh = xyk.xhu;
      this.ydi = xyk.xhv;
      this.ydj = xyk.xhw;
      this.ydk = xyk.fja;
      this.ydl = xyk.xhx;
      this.ydm = xyk.xhy;
      this.ydp = ((float)(xyk.xhz));
      // xya and every tick loop in yfa divide by ydf, so a zero restored from xyk is replaced by 1
      // value per pixel.
      if ((this.ydf == ((double)(0)))) {
        this.ydf = ((double)(1));
      }
    }
    
    /// <summary>
    /// Draws one label as a text box whose top-left corner is yfo and whose width is qlk, with an
    /// optional filled background.
    /// </summary>
    public virtual void jyo(IVisuPaintContext xvc, __IecString ow, Psj yfo, short qlk, IPen yfp, IPen yfq, bool xyf, bool xvd, IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      yfo = ((Psj)(yfo.__getDeepCopy(GlobalContext)));
      ChildSlots textRect = new ChildSlots(GlobalContext);
      Qis backgroundRect = new Qis(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      visuelembase.FontSettings font = new visuelembase.FontSettings(GlobalContext);
      visuelembase.VisualElement renderer = null;
      IDrawContext drawContext = null;
      PlotBrush brush = new PlotBrush(GlobalContext);
      short textHeight = ((short)(0));
      // Nothing is drawn when ow is the null object. Otherwise the text box is qlk pixels wide and
      // xym(pbj.Height)+1 pixels tall, e.g. font height 12 gives 15 plus 1 = 16 pixels.
      if ((((object)(ow)) != globals.Visuelembase.Constants2.NullObject)) {
        textHeight = this.xym(this.pbj.Height, GlobalContext);
        topLeft.X = __ConversionFunctions.REAL_TO_INT(((float)(yfo.psk)));
        topLeft.Y = __ConversionFunctions.REAL_TO_INT(((float)(yfo.psl)));
        bottomRight.X = ((short)((topLeft.X + qlk)));
        bottomRight.Y = ((short)(((topLeft.Y + textHeight) 
                        + 1)));
        globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, textRect, GlobalContext);
        font = ((visuelembase.FontSettings)(this.pbj.__getDeepCopy(GlobalContext)));
        // With xyf set, a qlk-by-textHeight rectangle is filled in yfp's colour and the text uses
        // yfq's colour; without it, the text uses yfp's colour. yfa passes yci as yfp and yce as
        // yfq, so ydv switches labels between yci-coloured text and yce text on a yci fill.
        if (xyf) {
          brush.SetColor(yfp.GetColor(GlobalContext), GlobalContext);
          backgroundRect.qit.psk = ((float)(yfo.psk));
          backgroundRect.qit.psl = ((float)(yfo.psl));
          backgroundRect.qiu.psk = ((float)(qlk));
          backgroundRect.qiu.psl = ((float)(textHeight));
          drawContext = xvc.GetDrawContext(GlobalContext);
          drawContext.FillRect(((IBrush)(brush)), ((IVisuStructRect)(backgroundRect)), GlobalContext);
          // The & with 4294967295 keeps only the low 32 bits of the colour value in the long.
          font.Color = ((long)((yfq.GetColor(GlobalContext) & 4294967295)));
        }
        else {
          font.Color = ((long)((yfp.GetColor(GlobalContext) & 4294967295)));
        }
        // The text is drawn only when the context returns a renderer; the background fill above
        // does not depend on it.
        renderer = xvc.GetPen(GlobalContext);
        if ((((object)(renderer)) != globals.Visuelembase.Constants2.NullObject)) {
          renderer.DrawCharText(textRect, font, ow.value, false, (__ConversionFunctions.INT_TO_DWORD(0) | __ConversionFunctions.INT_TO_DWORD(0)), 
              xvd, xvc.GetSurface(GlobalContext), xvc.GetBrush(GlobalContext), GlobalContext);
        }
      }
    }
    
    /// <summary>
    /// ydn shifts every value-to-pixel result and is subtracted back in GetValue; it takes effect
    /// on the next conversion or yfa pass.
    /// </summary>
    public virtual void xxl(double value, IGlobalContext GlobalContext) {
      this.ydn = value;
    }
    
    /// <summary>
    /// Only yfn reads ydo, so a new spacing appears after the next xxy or xxx; values below 2, e.g.
    /// 1 or -5, are raised to 2.
    /// </summary>
    public virtual void xyn(short value, IGlobalContext GlobalContext) {
      this.ydo = value;
      if ((this.ydo < 2)) {
        this.ydo = 2;
      }
    }
    
    /// <summary>
    /// Runs a full yfa pass, which also refreshes the tick lists, ydl, ydm and ydp; nothing happens
    /// while pvs is false.
    /// </summary>
    public virtual void Paint(IVisuPaintContext xvc, bool xvd, IGlobalContext GlobalContext) {
      if (this.pvs) {
        this.yfa(xvc, false, xvd, GlobalContext);
      }
    }
    
    /// <summary>
    /// Returns the approximate pixel width of nmg in the pbj font, or 0 when the context offers no
    /// text measurer; yfa then treats the label as zero-width.
    /// </summary>
    public virtual short yec(IVisuPaintContext xvc, __IecString nmg, IGlobalContext GlobalContext) {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      short result = ((short)(0));
      short width = ((short)(0));
      IStringApproxMeasurer2 measurer = null;
      short[] fontData = null;
      bool measure = false;
      measurer = xvc.GetTextMeasurer(GlobalContext);
      if ((((object)(measurer)) != globals.Visuelembase.Constants2.NullObject)) {
        fontData = xvc.GetIndexes(GlobalContext);
        measure = true;
        if (measure) {
          ShortWrapper widthOut = new ShortWrapper(((short)(0)));
          ShortWrapper heightOut = new ShortWrapper(((short)(0)));
          measurer.MeasureStringApproximately2(fontData, nmg.value, false, ((short)(0)), this.pbj.FaceName.GetString(), this.pbj.Height, 
            this.pbj.Style, ((short)(0)), widthOut, heightOut, GlobalContext);
          width = widthOut.value;
        }
      }
      result = width;
      return result;
    }
    
    /// <summary>
    /// Stores the title text, the selector lnh (yfa adds extra flags for 0, 1 or 2) and xvo, where
    /// -1 means no colour is passed.
    /// </summary>
    public virtual void coz(__IecString tlx, short xve, int xvg, IGlobalContext GlobalContext) {
      tlx = ((__IecString)(tlx.__getDeepCopy()));
      this.xvn.__MOVE(tlx);
      this.lnh = xve;
      this.xvo = xvg;
    }
    
    /// <summary>
    /// Runs yfa with yfr true: tick positions, ydl, ydm and ydp are recomputed and labels are
    /// measured, but no line, tick, label or title is drawn.
    /// </summary>
    public virtual void xyl(IVisuPaintContext xvc, IGlobalContext GlobalContext) {
      this.yfa(xvc, true, false, GlobalContext);
    }
    
    /// <summary>
    /// yfs false appends dx to the major list ydq and true appends it to the minor list yds; once a
    /// list holds ydw (200) entries, further positions are dropped without notice.
    /// </summary>
    public virtual void yed(float dx, bool yfs, IGlobalContext GlobalContext)  {
      if ((yfs == false)) {
        if ((this.ydr < this.ydw)) {
          this.ydq[((int)(this.ydr))] = ((float)(dx));
          this.ydr = ((short)((this.ydr + 1)));
        }
      }
      else {
        if ((this.ydt < this.ydw)) {
          this.yds[((int)(this.ydt))] = ((float)(dx));
          this.ydt = ((short)((this.ydt + 1)));
        }
      }
    }
    
    /// <summary>
    /// Same as Initialize, including clearing the ydz flags.
    /// </summary>
    public virtual void alb(IGlobalContext GlobalContext)  {
      this.Initialize(GlobalContext);
    }
    
    /// <summary>
    /// Reads recorded tick positions back one at a time: xyc true restarts at index 0, xyd picks
    /// the major list (true) or the minor list (false), and -1 means the list is exhausted.
    /// </summary>
    public virtual float xyb(bool xyc, bool xyd, IGlobalContext GlobalContext) {
      float result = ((float)(0));
      float value = -1;
      if ((xyc == true)) {
        this.ydu = ((short)(0));
      }
      if ((xyd == true)) {
        if ((this.ydu < this.ydr)) {
          value = ((float)(this.ydq[((int)(this.ydu))]));
        }
      }
      else {
        if ((this.ydu < this.ydt)) {
          value = ((float)(this.yds[((int)(this.ydu))]));
        }
      }
      // The cursor moves on even past the end and is shared by both lists; e.g. with 3 major
      // positions, calls (true,true), (false,true), (false,true), (false,true) return p0, p1, p2
      // and then -1.
      this.ydu = ((short)((this.ydu + 1)));
      result = ((float)(value));
      return result;
    }
    
    // Corresponding screen coordinate (pixel)
    public virtual short juy(float dx, IGlobalContext GlobalContext)  {
      short result = ((short)(0));
      result = __ConversionFunctions.REAL_TO_INT(((float)(this.xya(((float)(dx)), GlobalContext))));
      return result;
    }
    
    /// <summary>
    /// Maps a value to a pixel: offset = (dx - ydd) / ydf + ydn, measured right from ydy's left
    /// edge with FlagBit0 or up from its bottom edge with FlagBit13. E.g. ydd 0, ydf 0.5, ydn 0 and
    /// left edge 50 turn dx 10 into offset 20 and pixel 70.
    /// </summary>
    public virtual float xya(float dx, IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      float result = ((float)(0));
      double offset = ((double)(0));
      float pixel = ((float)(0));
      if ((this.ydz & globals.Visufplot.PlotConstants.FlagBit0) != 0) {
        offset = (((dx - this.ydd) 
              / this.ydf) + this.ydn);
        pixel = (this.ydy.TopLeft.X + ((float)(offset)));
      }
      // If both flags are set, the vertical result wins; with neither set, the result is 0.
      if ((this.ydz & globals.Visufplot.PlotConstants.FlagBit13) != 0) {
        offset = (((dx - this.ydd) 
              / this.ydf) + this.ydn);
        pixel = (this.ydy.BottomRight.Y - ((float)(offset)));
      }
      result = ((float)(pixel));
      return result;
    }
    
    /// <summary>
    /// Sets the connector line's cbt value, its colour through yce (which also colours label text
    /// when backgrounds are on), and the Pvc passed to DrawConnectorLine.
    /// </summary>
    public virtual void xvh(short cbt, long agp, Pvc ikz, IGlobalContext GlobalContext) {
      ikz = ((Pvc)(ikz.__getDeepCopy(GlobalContext)));
      this.qje = cbt;
      this.yce.SetColor(agp, GlobalContext);
      this.pvb = ((Pvc)(ikz.__getDeepCopy(GlobalContext)));
    }
    
    /// <summary>
    /// Draws one of three fixed 90-by-90 squares in ColorArgbRed with a per-case second colour,
    /// starting at (10,10), (20,20) or (30,30) for ygf 0, 1 or 2; it reads no field of this
    /// instance.
    /// </summary>
    public virtual void yef(IVisuPaintContext xvc, short ygf, IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      FilledColorScheme fill = new FilledColorScheme(GlobalContext);
      ElementLook line = new ElementLook(GlobalContext);
      ChildSlots polygon = new ChildSlots(GlobalContext);
      visuelembase.VisualElement renderer = null;
      line.ValueA = ((long)(0));
      line.ValueB = ((long)(0));
      line.Version = ((short)(1));
      fill.PrimaryColor = ((long)((globals.Visuelembase.Constants2.ColorArgbRed & 4294967295)));
      if ((ygf == 0)) {
        fill.SecondaryColor = ((long)(4290773184));
        polygon.Items[0].X = ((short)(10));
        polygon.Items[0].Y = ((short)(10));
        polygon.Items[1].X = ((short)(100));
        polygon.Items[1].Y = ((short)(10));
        polygon.Items[2].X = ((short)(100));
        polygon.Items[2].Y = ((short)(100));
        polygon.Items[3].X = ((short)(10));
        polygon.Items[3].Y = ((short)(100));
      }
      if ((ygf == 1)) {
        fill.SecondaryColor = ((long)(4290822144));
        polygon.Items[0].X = ((short)(20));
        polygon.Items[0].Y = ((short)(20));
        polygon.Items[1].X = ((short)(120));
        polygon.Items[1].Y = ((short)(20));
        polygon.Items[2].X = ((short)(120));
        polygon.Items[2].Y = ((short)(120));
        polygon.Items[3].X = ((short)(20));
        polygon.Items[3].Y = ((short)(120));
      }
      if ((ygf == 2)) {
        fill.SecondaryColor = ((long)(4290772992));
        polygon.Items[0].X = ((short)(30));
        polygon.Items[0].Y = ((short)(30));
        polygon.Items[1].X = ((short)(130));
        polygon.Items[1].Y = ((short)(30));
        polygon.Items[2].X = ((short)(130));
        polygon.Items[2].Y = ((short)(130));
        polygon.Items[3].X = ((short)(30));
        polygon.Items[3].Y = ((short)(130));
      }
      renderer = xvc.GetPen(GlobalContext);
      renderer.DrawRegionEdges(polygon, 0, line, fill, true, xvc.GetSurface(GlobalContext), xvc.GetBrush(GlobalContext), GlobalContext);
    }
    
    /// <summary>
    /// Sets ydv, which yfa forwards to jyo to switch the filled label background on or off.
    /// </summary>
    public virtual void xye(bool xyf, IGlobalContext GlobalContext) {
      this.ydv = xyf;
    }
    
    /// <summary>
    /// Multiplies ud by 1.33333 and truncates toward zero through the int cast; e.g. 12 gives
    /// 15.99996 and so 15, 9 gives 11, and 0 gives 0.
    /// </summary>
    public virtual short xym(short ud, IGlobalContext GlobalContext) {
      short result = ((short)(0));
      float scaled = ((float)(0));
      scaled = ((float)((ud * 1.33333f)));
      result = __ConversionFunctions.DINT_TO_INT(((int)(scaled)));
      return result;
    }
    
    // Backward conversion
    public virtual float GetValue(short awm, IGlobalContext GlobalContext) {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      float result = ((float)(0));
      short pixelOffset = ((short)(0));
      double steps = ((double)(0));
      // Inverts xya: take the pixel offset right from ydy's left edge (FlagBit0) or up from its
      // bottom edge (FlagBit13), subtract ydn, multiply by ydf and add ydd. With the xya example
      // (left edge 50, ydf 0.5), awm 70 gives offset 20 and value 10.
      if ((this.ydz & globals.Visufplot.PlotConstants.FlagBit0) != 0) {
        // pixelOffset is a short, so the difference is a whole pixel count; with neither flag set
        // it stays 0 and the result is ydd - ydf*ydn.
        pixelOffset = ((short)((awm - this.ydy.TopLeft.X)));
      }
      if ((this.ydz & globals.Visufplot.PlotConstants.FlagBit13) != 0) {
        pixelOffset = ((short)((this.ydy.BottomRight.Y - awm)));
      }
      steps = (pixelOffset - this.ydn);
      result = ((float)((this.ydd + (this.ydf * steps))));
      return result;
    }
    
    /// <summary>
    /// Draws the connector line over a copy of the outer rectangle ydx, passing ane as both colour
    /// arguments.
    /// </summary>
    public virtual void yei(IVisuPaintContext xvc, short cbt, long ane, Pvc qlo, bool xvd, IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      VisuRectangle rect = new VisuRectangle(GlobalContext);
      PlotBrush brush = new PlotBrush(GlobalContext);
      rect = ((VisuRectangle)(this.ydx.__getDeepCopy(GlobalContext)));
      globals.Visufplot.DrawConnectorLine(xvc, rect, cbt, ane, ane, qlo, xvd, GlobalContext);
    }
    
    /// <summary>
    /// Sets the default pens (yce ColorWhite, ycg and yci ColorArgbRed, each with puf 0), tick
    /// lengths 8 and 4, spacing 20 and visibility. It also zeroes ydz, so flags set earlier with
    /// xyg are lost and must be set again afterwards.
    /// </summary>
    public virtual void Initialize(IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      Pud penConfig = new Pud(GlobalContext);
      penConfig.puf = ((short)(0));
      penConfig.pue = ((long)((globals.Visuelembase.Constants2.ColorWhite & 4294967295)));
      // One Pud serves all three pens; only pue changes between the calls, so ycg and yci get the
      // same red config.
      this.yce.ApplyConfig(((IVisuStructPenConfig)(penConfig)), GlobalContext);
      penConfig.pue = ((long)((globals.Visuelembase.Constants2.ColorArgbRed & 4294967295)));
      this.ycg.ApplyConfig(((IVisuStructPenConfig)(penConfig)), GlobalContext);
      this.yci.ApplyConfig(((IVisuStructPenConfig)(penConfig)), GlobalContext);
      this.ydz = ((long)(0));
      this.ycz = ((short)(8));
      this.yda = ((short)(4));
      // Only yfn reads ydo, so this default shapes the scale from the next xxy or xxx on.
      this.ydo = ((double)(20));
      this.pvs = true;
    }
    
    /// <summary>
    /// Walks the scale once. With yfr true it is a layout-only pass that still measures labels and
    /// fills the tick lists; xvd is passed through to every drawing call.
    /// </summary>
    public virtual void yfa(IVisuPaintContext xvc, bool yfr, bool xvd, IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint axisStart = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint axisEnd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      Psj labelPos = new Psj(GlobalContext);
      float posX = ((float)(0));
      float tickEnd = ((float)(0));
      float majorTickEnd = ((float)(0));
      float posY = ((float)(0));
      float tickEndY = ((float)(0));
      float majorTickEndY = ((float)(0));
      float labelOffset = ((float)(0));
      float lastLabelEnd = ((float)(0));
      float firstLabelEnd = ((float)(0));
      float labelLimit = ((float)(0));
      double value = ((double)(0));
      double work = ((double)(0));
      double limit = ((double)(0));
      double lastMinorValue = ((double)(0));
      bool show = false;
      float labelWidth = ((float)(0));
      float halfHeight = ((float)(0));
      float padding = ((float)(0));
      __IecString sample = new __IecString();
      __IecString label = null;
      short measured = ((short)(0));
      VisuRectangle titleRect = new VisuRectangle(GlobalContext);
      long titleFlags = ((long)(0));
      long titleColor = ((long)(0));
      double epsilon = ((double)(1.0E-06));
      // ydl, ydm and ydp are outputs of this pass and restart from 0 each time.
      this.ydl = ((double)(0));
      this.ydm = ((double)(0));
      this.ydp = ((float)(0));
      // limit is yde, pushed out to ydg+ydh when that lies further in the range direction, so the
      // major loop can reach at least the second major value. E.g. range 0..30 with ydg 0 and ydh
      // 100 gives limit 100, and the pixel bound then decides where the loop stops.
      limit = this.yde;
      if ((this.ydd < this.yde)) {
        if (((this.ydg + this.ydh) > limit)) {
          limit = (this.ydg + this.ydh);
        }
      }
      else {
        if (((this.ydg + this.ydh) < limit)) {
          limit = (this.ydg + this.ydh);
        }
      }
      // padding is a quarter of a fixed sample's measured width, at least 3, or 0 when nothing
      // could be measured; e.g. width 20 gives 5 and width 8 gives 3. It widens label boxes and
      // tightens the overlap limits.
      sample.__MOVE(__GlobalContext.__lit133);
      measured = this.yec(xvc, sample, GlobalContext);
      padding = ((float)(0));
      if ((measured > 0)) {
        padding = ((float)(measured));
        padding = ((float)((padding / ((float)(4)))));
        if ((padding < ((float)(3)))) {
          padding = ((float)(3));
        }
      }
      // Only a full pass draws the connector line, the title and the edge line.
      if ((yfr == false)) {
        this.yei(xvc, this.qje, this.yce.GetColor(GlobalContext), this.pvb, xvd, GlobalContext);
        // Title flags start from btf: lnh 0 adds Mask8192, 1 adds Mask4096, 2 adds four further
        // constants, and any other value adds nothing.
        if ((this.xvn.Equals(((object)(""))) == false)) {
          titleFlags = ((long)((globals.Visuelembase.Constants2.btf & 4294967295)));
          if ((this.lnh == 0)) {
            titleFlags = ((long)(((titleFlags | globals.Visuelembase.Constants2.Mask8192) & 4294967295)));
          }
          else if ((this.lnh == 1)) {
            titleFlags = ((long)(((titleFlags | globals.Visuelembase.Constants2.Mask4096) & 4294967295)));
          }
          else if ((this.lnh == 2)) {
            titleFlags = ((long)((((((titleFlags | globals.Visuelembase.Constants2.NoneLong) | globals.Visuelembase.Constants2.TwoLong) 
                          | globals.Visuelembase.Constants2.baz) | globals.Visuelembase.Constants2.bbc) & 4294967295)));
          }
          else {
          }
          // With xvo -1, colour 0 is sent without FourLong; any other xvo is sent as a 32-bit
          // value with FourLong set.
          if ((this.xvo != -1)) {
            titleColor = ((long)((__ConversionFunctions.DINT_TO_DWORD(this.xvo) & 4294967295)));
            titleFlags = ((long)(((titleFlags | globals.Visuelembase.Constants2.FourLong) & 4294967295)));
          }
          // The title box is a copy of ydx grown by one pixel to the right and down.
          titleRect = ((VisuRectangle)(this.ydx.__getDeepCopy(GlobalContext)));
          titleRect.BottomRight.X = ((short)((titleRect.BottomRight.X + 1)));
          titleRect.BottomRight.Y = ((short)((titleRect.BottomRight.Y + 1)));
          globals.Visufplot.DrawTextInSegment(xvc, this.xvn, titleRect, titleFlags, titleColor, 
            xvd, GlobalContext);
        }
        // FlagBit0 selects ydy's top edge; otherwise FlagBit16 selects its left edge, and with
        // neither flag the right edge. The chosen edge is drawn only with FlagBit12, using the ycg
        // pen.
        if ((this.ydz & globals.Visufplot.PlotConstants.FlagBit0) != 0) {
          axisStart = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.ydy.TopLeft.__getDeepCopy(GlobalContext)));
          axisEnd.X = this.ydy.BottomRight.X;
          axisEnd.Y = this.ydy.TopLeft.Y;
        }
        else {
          if ((this.ydz & globals.Visufplot.PlotConstants.FlagBit16) != 0) {
            axisStart = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.ydy.TopLeft.__getDeepCopy(GlobalContext)));
            axisEnd.X = this.ydy.TopLeft.X;
            axisEnd.Y = this.ydy.BottomRight.Y;
          }
          else {
            axisStart.X = this.ydy.BottomRight.X;
            axisStart.Y = this.ydy.TopLeft.Y;
            axisEnd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.ydy.BottomRight.__getDeepCopy(GlobalContext)));
          }
        }
        if ((this.ydz & globals.Visufplot.PlotConstants.FlagBit12) != 0) {
          this.pnr(xvc, ((float)(axisStart.X)), ((float)(axisStart.Y)), ((float)(axisEnd.X)), ((float)(axisEnd.Y)), this.ycg, xvd, GlobalContext);
        }
      }
      // Length of the start tick and the major ticks: ycz with FlagBit2, otherwise yda.
      if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit2)) != 0)) {
        tickEnd = ((float)(this.ycz));
      }
      else {
        tickEnd = ((float)(this.yda));
      }
      tickEndY = ((float)(tickEnd));
      // Horizontal layout: ticks hang down from ydy's top edge, and labels sit 2 pixels below the
      // tick ends.
      if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit0)) != 0)) {
        lastLabelEnd = ((float)(0));
        // Both tick lists restart empty in every pass.
        this.ydr = ((short)(0));
        this.ydt = ((short)(0));
        // labelLimit is the x that a new label's left edge must pass; it begins at ydy's left edge
        // and, with FlagBit4, moves to each drawn label's right edge minus padding.
        labelLimit = ((float)(this.ydy.TopLeft.X));
        firstLabelEnd = ((float)(this.ydy.TopLeft.X));
        posY = ((float)(this.ydy.TopLeft.Y));
        tickEndY = ((float)((posY + tickEndY)));
        majorTickEndY = ((float)(tickEndY));
        work = this.ydd;
        // Values within 1e-6 of zero are labelled as exactly 0, so a start of 1e-9 reads 0.
        if ((Math.Abs(work) < epsilon)) {
          work = ((double)(0));
        }
        label = this.ycy.ycm(work, 8, true, GlobalContext);
        measured = this.yec(xvc, label, GlobalContext);
        labelWidth = ((float)(0));
        if ((measured > 0)) {
          labelWidth = ((float)(measured));
        }
        // With FlagBit3, ydp collects the widest measured label.
        if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit3)) != 0)) {
          if ((labelWidth > this.ydp)) {
            this.ydp = ((float)(labelWidth));
          }
        }
        // The start value sits ydn pixels right of ydy's left edge and is always the first major
        // entry.
        posX = ((float)((this.ydy.TopLeft.X + ((float)(this.ydn)))));
        this.yed(((float)(posX)), false, GlobalContext);
        if ((yfr == false)) {
          if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit2)) != 0)) {
            if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit12)) != 0)) {
              this.pnr(xvc, ((float)(posX)), ((float)(posY)), ((float)(posX)), ((float)(tickEndY)), this.ycg, xvd, GlobalContext);
            }
          }
          labelPos.psk = ((float)((posX - (labelWidth / ((float)(2))))));
          labelPos.psl = ((float)((tickEndY + ((float)(2)))));
          // The start label appears only when FlagBit6 and FlagBit3 are both set; it is centred
          // under its tick and moved right if it would start left of ydx.
          if (!(((this.ydz & globals.Visufplot.PlotConstants.FlagBit6) == 0))&!(((this.ydz & globals.Visufplot.PlotConstants.FlagBit3) == 0))) {
            if ((__ConversionFunctions.REAL_TO_INT(((float)(labelPos.psk))) < this.ydx.TopLeft.X)) {
              labelPos.psk = ((float)(this.ydx.TopLeft.X));
            }
            this.jyo(xvc, label, labelPos, __ConversionFunctions.REAL_TO_INT(((float)((labelWidth + padding)))), this.yci, this.yce, this.ydv, xvd, GlobalContext);
            firstLabelEnd = ((float)((labelPos.psk + labelWidth)));
          }
          // With FlagBit4, the next label must start right of this label's right edge minus
          // padding; e.g. left 40, width 30 and padding 3 give a limit of 67.
          if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit4)) != 0)) {
            labelLimit = ((float)(((labelPos.psk + labelWidth) 
                           - padding)));
          }
        }
        value = this.ydg;
        // Loops while value has not passed limit by more than 1e-6 in the direction of ydh; with
        // ydh zero both halves are false, so no major value is processed.
        while ((((((value - limit) < epsilon) & (this.ydh > ((double)(0))))) 
                    | ((((limit - value) < epsilon) & (this.ydh < ((double)(0))))))) {
          work = (((value - this.ydd) 
                / this.ydf) + this.ydn);
          posX = ((float)((this.ydy.TopLeft.X + ((float)(work)))));
          // Stops at the first position whose rounded x lies right of ydy; value is left
          // unchanged, so the extension loop below starts from that same position.
          if ((__ConversionFunctions.REAL_TO_INT(((float)(posX))) > this.ydy.BottomRight.X)) {
            break;
          }
          this.yed(((float)(posX)), false, GlobalContext);
          // Major ticks are drawn with either FlagBit2 or FlagBit1, but their length is ycz only
          // with FlagBit2.
          if (((((this.ydz & globals.Visufplot.PlotConstants.FlagBit2)) != 0) | ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit1)) != 0)))) {
            if ((yfr == false)) {
              if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit12)) != 0)) {
                this.pnr(xvc, ((float)(posX)), ((float)(posY)), ((float)(posX)), ((float)(tickEndY)), this.ycg, xvd, GlobalContext);
              }
            }
          }
          // When ydf is positive, values closer to zero than one pixel's worth become exactly 0,
          // so the label reads 0; with a negative ydf the test never holds.
          if (((value < this.ydf) & (value > (((double)(0)) - this.ydf)))) {
            value = ((double)(0));
          }
          // Labels show the value times ydk, e.g. 5000 with ydk 0.001 is formatted from 5.
          work = (value * this.ydk);
          if ((Math.Abs(work) < epsilon)) {
            work = ((double)(0));
          }
          label = this.ycy.ycm(work, 8, true, GlobalContext);
          measured = this.yec(xvc, label, GlobalContext);
          labelWidth = ((float)(0));
          if ((measured > 0)) {
            labelWidth = ((float)(measured));
          }
          // A label is considered only if its left edge passes labelLimit; otherwise it is skipped
          // entirely, along with the ydp, ydl and ydm updates.
          if ((posX - (labelWidth / ((double)(2)))) > labelLimit) {
            if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit3)) != 0)) {
              if ((labelWidth > this.ydp)) {
                this.ydp = ((float)(labelWidth));
              }
            }
            if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit4)) != 0)) {
              labelLimit = ((float)(((posX + (labelWidth / ((float)(2)))) 
                             - padding)));
            }
            show = false;
            // Without FlagBit5, the label must lie inside ydy horizontally, with its left edge
            // strictly right of ydy's left side and its right edge at most at ydy's right side;
            // with FlagBit5 it is always accepted.
            if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit5)) == 0)) {
              if ((((__ConversionFunctions.REAL_TO_INT(((float)((posX - (labelWidth / ((float)(2))))))) > this.ydy.TopLeft.X) 
                              & (__ConversionFunctions.REAL_TO_INT(((float)((posX + (labelWidth / ((float)(2))))))) <= this.ydy.BottomRight.X)))) {
                show = true;
              }
            }
            else {
              show = true;
            }
            if (show) {
              labelPos.psk = ((float)((posX - (labelWidth / ((float)(2))))));
              labelPos.psl = ((float)((tickEndY + ((float)(2)))));
              if ((yfr == false)) {
                // If the next major value would still be in range, the label is shown only with
                // FlagBit8; otherwise this is the last major value and FlagBit7 decides.
                work = (value + this.ydh);
                show = false;
                if ((((((work - limit) < epsilon) & (this.ydh > ((double)(0))))) 
                            | ((((limit - work) < epsilon) & (this.ydh < ((double)(0))))))) {
                  if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit8)) != 0)) {
                    show = true;
                  }
                }
                else {
                  if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit7)) != 0)) {
                    show = true;
                    // The last label is pushed left so it ends at ydx's right edge, e.g. left 180,
                    // width 40 and edge 200 move it to 160; if that brings it left of the previous
                    // label's end and FlagBit4 is set, it is hidden.
                    if ((__ConversionFunctions.REAL_TO_INT(((float)((labelPos.psk + labelWidth)))) > this.ydx.BottomRight.X)) {
                      labelPos.psk = ((float)((labelPos.psk 
                                - ((labelPos.psk + labelWidth) 
                                - this.ydx.BottomRight.X))));
                      if ((labelPos.psk < lastLabelEnd)) {
                        if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit4)) != 0)) {
                          show = false;
                        }
                      }
                    }
                  }
                }
                if (show) {
                  if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit3)) != 0)) {
                    // Labels are drawn only with FlagBit3, and a label whose scaled value equals
                    // ydd is skipped.
                    if (!(((value * this.ydk) == this.ydd))) {
                      // A label starting at or before the end of the start label is drawn only
                      // when FlagBit4 is clear.
                      if ((labelPos.psk <= firstLabelEnd)) {
                        if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit4)) == 0)) {
                          this.jyo(xvc, label, labelPos, __ConversionFunctions.REAL_TO_INT(((float)((labelWidth + padding)))), this.yci, this.yce, this.ydv, xvd, GlobalContext);
                        }
                      }
                      else {
                        this.jyo(xvc, label, labelPos, __ConversionFunctions.REAL_TO_INT(((float)((labelWidth + padding)))), this.yci, this.yce, this.ydv, xvd, GlobalContext);
                      }
                      // lastLabelEnd records this label's right edge so that the final labels can
                      // be checked against it.
                      lastLabelEnd = ((float)((labelPos.psk + labelWidth)));
                    }
                  }
                }
              }
              // ydl keeps the scaled first major value and ydm the scaled last accepted one; both
              // are written even in a layout pass.
              if ((value == this.ydg)) {
                this.ydl = ((double)((value * this.ydk)));
              }
              this.ydm = ((double)((value * this.ydk)));
            }
          }
          value = (value + this.ydh);
        }
        // Keeps recording major positions past ydy up to ydx's right edge, without ticks or
        // labels, so xyb can also return positions in the margin.
        for (  ; true;  ) {
          work = (((value - this.ydd) 
                / this.ydf) + this.ydn);
          posX = ((float)((this.ydy.TopLeft.X + ((float)(work)))));
          if ((__ConversionFunctions.REAL_TO_INT(((float)(posX))) > this.ydx.BottomRight.X)) {
            break;
          }
          this.yed(((float)(posX)), false, GlobalContext);
          value = (value + this.ydh);
        }
        // Minor ticks always use length yda.
        tickEndY = ((float)((posY + this.yda)));
        value = this.ydi;
        lastMinorValue = (value * this.ydk);
        // labelPos.psk tracks the last minor position for the closing label below.
        labelPos.psk = ((float)(this.ydy.TopLeft.X));
        // Uses the same range test as the major loop, but with ydi and ydj; lastMinorValue ends as
        // the scaled value of the last minor tick inside ydy.
        for (  ; (((((value - limit) < epsilon) & (this.ydj > ((double)(0))))) 
                    | ((((limit - value) < epsilon) & (this.ydj < ((double)(0)))))); value = (value + this.ydj)) {
          work = (((value - this.ydd) 
                / this.ydf) + this.ydn);
          posX = ((float)((this.ydy.TopLeft.X + ((float)(work)))));
          if ((__ConversionFunctions.REAL_TO_INT(((float)(posX))) > this.ydy.BottomRight.X)) {
            break;
          }
          lastMinorValue = (value * this.ydk);
          labelPos.psk = ((float)(posX));
          this.yed(((float)(posX)), true, GlobalContext);
          // Minor ticks are drawn only with FlagBit1 and FlagBit12.
          if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit1)) != 0)) {
            if ((yfr == false)) {
              if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit12)) != 0)) {
                this.pnr(xvc, ((float)(posX)), ((float)(posY)), ((float)(posX)), ((float)(tickEndY)), this.ycg, xvd, GlobalContext);
              }
            }
          }
        }
        for (  ; true;  ) {
          work = (((value - this.ydd) 
                / this.ydf) + this.ydn);
          posX = ((float)((this.ydy.TopLeft.X + ((float)(work)))));
          if ((__ConversionFunctions.REAL_TO_INT(((float)(posX))) > this.ydx.BottomRight.X)) {
            break;
          }
          this.yed(((float)(posX)), true, GlobalContext);
          value = (value + this.ydj);
        }
        if ((yfr == false)) {
          // If the last minor value differs from the last accepted major value by more than 1e-6,
          // and FlagBit3 and FlagBit7 are set, it gets a closing label at the major label height;
          // e.g. range 0..90 with majors every 100 and minors every 20 labels 80 here.
          if ((Math.Abs((this.ydm - lastMinorValue)) > epsilon)) {
            if (((((this.ydz & globals.Visufplot.PlotConstants.FlagBit3)) != 0)&((((this.ydz & globals.Visufplot.PlotConstants.FlagBit7)) != 0)))) {
              label = this.ycy.ycm(lastMinorValue, 8, true, GlobalContext);
              measured = this.yec(xvc, label, GlobalContext);
              labelWidth = ((float)(0));
              if ((measured > 0)) {
                labelWidth = ((float)(measured));
              }
              // The closing label is centred on the last minor position, pushed left to fit inside
              // ydx, and drawn over an earlier label only when FlagBit4 is clear.
              labelPos.psk = ((float)((labelPos.psk - (labelWidth / ((float)(2))))));
              labelPos.psl = ((float)((majorTickEndY + ((float)(2)))));
              if ((__ConversionFunctions.REAL_TO_INT(((float)((labelPos.psk + labelWidth)))) > this.ydx.BottomRight.X)) {
                labelPos.psk = ((float)((labelPos.psk 
                          - ((labelPos.psk + labelWidth) 
                          - this.ydx.BottomRight.X))));
              }
              if ((labelPos.psk < lastLabelEnd)) {
                if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit4)) == 0)) {
                  this.jyo(xvc, label, labelPos, __ConversionFunctions.REAL_TO_INT(((float)((labelWidth + padding)))), this.yci, this.yce, this.ydv, xvd, GlobalContext);
                }
              }
              else {
                this.jyo(xvc, label, labelPos, __ConversionFunctions.REAL_TO_INT(((float)((labelWidth + padding)))), this.yci, this.yce, this.ydv, xvd, GlobalContext);
              }
            }
          }
        }
      }
      // Vertical layout: values increase upwards from ydy's bottom edge. Ticks start one pixel
      // inside ydy's right edge and point left, or with FlagBit16 start inside the left edge and
      // point right.
      if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit13)) != 0)) {
        this.ydr = ((short)(0));
        this.ydt = ((short)(0));
        // labelLimit starts 200 pixels below ydy, so the first major label normally passes the
        // overlap test; with FlagBit4 it then moves to each accepted label's top.
        labelLimit = ((float)((this.ydy.BottomRight.Y + 200)));
        if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit16)) == 0)) {
          posX = ((float)((this.ydy.BottomRight.X - 1)));
          tickEnd = ((float)((posX - tickEnd)));
        }
        else {
          posX = ((float)((this.ydy.TopLeft.X + 1)));
          tickEnd = ((float)((posX + tickEnd)));
        }
        majorTickEnd = ((float)(tickEnd));
        // halfHeight is xym of half the font height, e.g. height 12 gives xym(6) = 7; it centres
        // labels vertically on their ticks.
        halfHeight = this.xym(((short)((this.pbj.Height / 2))), GlobalContext);
        work = this.ydd;
        if ((Math.Abs(work) < epsilon)) {
          work = ((double)(0));
        }
        label = this.ycy.ycm(work, 8, true, GlobalContext);
        measured = this.yec(xvc, label, GlobalContext);
        labelWidth = ((float)(0));
        if ((measured > 0)) {
          labelWidth = ((float)(measured));
        }
        if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit3)) != 0)) {
          if ((labelWidth > this.ydp)) {
            this.ydp = ((float)(labelWidth));
          }
        }
        // The start value sits ydn pixels above ydy's bottom edge.
        posY = ((float)((this.ydy.BottomRight.Y - ((float)(this.ydn)))));
        this.yed(((float)(posY)), false, GlobalContext);
        if ((yfr == false)) {
          if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit2)) != 0)) {
            if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit12)) != 0)) {
              this.pnr(xvc, ((float)(posX)), ((float)(posY)), ((float)(tickEnd)), ((float)(posY)), this.ycg, xvd, GlobalContext);
            }
          }
          // If the space below ydy inside ydx is less than halfHeight, the start label is lifted
          // by a full label height so it does not hang below; otherwise it is centred on its tick.
          if (((this.ydx.BottomRight.Y - this.ydy.BottomRight.Y) 
                < __ConversionFunctions.REAL_TO_INT(((float)(halfHeight))))) {
            labelOffset = ((float)((halfHeight * ((float)(2)))));
          }
          else {
            labelOffset = ((float)(halfHeight));
          }
          // Labels go left of the tick end, with padding as the gap, or with FlagBit16 two pixels
          // right of it.
          if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit16)) == 0)) {
            labelPos.psk = ((float)(((tickEnd - labelWidth) - padding))) ;
          }
          else {
            labelPos.psk = ((float)((tickEnd + ((float)(2))))) ;
          }
          labelPos.psl = ((float)((posY - labelOffset)));
          // As in the horizontal layout, the start label needs both FlagBit6 and FlagBit3.
          if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit6)) != 0)) {
            if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit3)) != 0)) {
              this.jyo(xvc, label, labelPos, __ConversionFunctions.REAL_TO_INT(((float)((labelWidth + padding)))), this.yci, this.yce, this.ydv, xvd, GlobalContext);
            }
          }
          if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit4)) != 0)) {
            labelLimit = ((float)((posY - halfHeight)));
          }
        }
        value = this.ydg;
        while ((((((value - limit) < epsilon) & (this.ydh > ((double)(0))))) 
                    | ((((limit - value) < epsilon) & (this.ydh < ((double)(0))))))) {
          work = (((value - this.ydd) 
                / this.ydf) + this.ydn);
          posY = ((float)((this.ydy.BottomRight.Y - ((float)(work)))));
          // Stops at the first position above ydy's top edge.
          if ((__ConversionFunctions.REAL_TO_INT(((float)(posY))) < this.ydy.TopLeft.Y)) {
            break;
          }
          this.yed(((float)(posY)), false, GlobalContext);
          if (((((this.ydz & globals.Visufplot.PlotConstants.FlagBit2)) != 0) | ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit1)) != 0)))) {
            if ((yfr == false)) {
              if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit12)) != 0)) {
                this.pnr(xvc, ((float)(posX)), ((float)(posY)), ((float)(tickEnd)), ((float)(posY)), this.ycg, xvd, GlobalContext);
              }
            }
          }
          work = (value * this.ydk);
          if ((Math.Abs(work) < epsilon)) {
            work = ((double)(0));
          }
          label = this.ycy.ycm(work, 8, true, GlobalContext);
          measured = this.yec(xvc, label, GlobalContext);
          labelWidth = ((float)(0));
          if ((measured > 0)) {
            labelWidth = ((float)(measured));
          }
          // Here ydp takes the width of every measured major label, before the overlap test.
          if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit3)) != 0)) {
            if ((labelWidth > this.ydp)) {
              this.ydp = ((float)(labelWidth));
            }
          }
          // A label is considered only if its bottom lies above labelLimit, which with FlagBit4 is
          // the top of the previously accepted label.
          if (((posY + halfHeight) < labelLimit)) {
            if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit4)) != 0)) {
              labelLimit = ((float)((posY - halfHeight)));
            }
            show = false;
            // Without FlagBit5, the label's bottom must lie above ydy's bottom edge.
            if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit5)) == 0)) {
              if ((__ConversionFunctions.REAL_TO_INT(((float)((posY + halfHeight)))) < this.ydy.BottomRight.Y)) {
                show = true;
              }
            }
            else {
              show = true;
            }
            if (show) {
              if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit16)) == 0)) {
                labelPos.psk = ((float)(((tickEnd - labelWidth) - padding))) ;
              }
              else {
                labelPos.psk = ((float)((tickEnd + ((float)(2))))) ;
              }
              labelPos.psl = ((float)(((posY - halfHeight) - ((float)(1)))));
              if ((yfr == false)) {
                // The next-value test applies FlagBit8 to inner labels and FlagBit7 to the last
                // one, without the horizontal shift.
                work = (value + this.ydh);
                show = false;
                if ((((((work - limit) < epsilon) & (this.ydh > ((double)(0))))) 
                            | ((((limit - work) < epsilon) & (this.ydh < ((double)(0))))))) {
                  if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit8)) != 0)) {
                    show = true;
                  }
                }
                else {
                  if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit7)) != 0)) {
                    show = true;
                  }
                }
                if (show) {
                  if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit3)) != 0)) {
                    if (!(((value * this.ydk) == this.ydd))) {
                      this.jyo(xvc, label, labelPos, __ConversionFunctions.REAL_TO_INT(((float)((labelWidth + padding)))), this.yci, this.yce, this.ydv, xvd, GlobalContext);
                      // lastLabelEnd keeps the tick y of the last drawn major label, for the
                      // closing minor label.
                      lastLabelEnd = ((float)(posY));
                    }
                  }
                }
              }
            }
          }
          // Unlike the horizontal layout, ydl and ydm are updated for every major value in range,
          // whether or not its label was accepted.
          if ((value == this.ydg)) {
            this.ydl = ((double)((value * this.ydk)));
          }
          this.ydm = ((double)((value * this.ydk)));
          value = (value + this.ydh);
        }
        for (  ; true;  ) {
          work = (((value - this.ydd) 
                / this.ydf) + this.ydn);
          posY = ((float)((this.ydy.BottomRight.Y - ((float)(work)))));
          if ((__ConversionFunctions.REAL_TO_INT(((float)(posY))) < this.ydx.BottomRight.Y)) {
            break;
          }
          this.yed(((float)(posY)), false, GlobalContext);
          value = (value + this.ydh);
        }
        // Minor ticks use yda in the same direction as the major ticks.
        if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit16)) == 0)) {
          tickEnd = ((float)((posX - this.yda)));
        }
        else {
          tickEnd = ((float)((posX + this.yda)));
        }
        value = this.ydi;
        lastMinorValue = (value * this.ydk);
        // labelPos.psl tracks the last minor tick y for the closing label.
        labelPos.psl = ((float)(this.ydy.BottomRight.Y));
        for (  ; (((((value - limit) < epsilon) & (this.ydj > ((double)(0))))) 
                    | ((((limit - value) < epsilon) & (this.ydj < ((double)(0)))))); value = (value + this.ydj)) {
          work = (((value - this.ydd) 
                / this.ydf) + this.ydn);
          posY = ((float)((this.ydy.BottomRight.Y - ((float)(work)))));
          if ((__ConversionFunctions.REAL_TO_INT(((float)(posY))) < this.ydy.TopLeft.Y)) {
            break;
          }
          this.yed(((float)(posY)), true, GlobalContext);
          lastMinorValue = (value * this.ydk);
          labelPos.psl = ((float)(posY));
          if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit1)) != 0)) {
            if ((yfr == false)) {
              if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit12)) != 0)) {
                this.pnr(xvc, ((float)(posX)), ((float)(posY)), ((float)(tickEnd)), ((float)(posY)), this.ycg, xvd, GlobalContext);
              }
            }
          }
        }
        // Records further minor positions above ydy up to ydx's top edge, without drawing.
        for (  ; true;  ) {
          work = (((value - this.ydd) 
                / this.ydf) + this.ydn);
          posY = ((float)((this.ydy.BottomRight.Y - ((float)(work)))));
          if ((__ConversionFunctions.REAL_TO_INT(((float)(posY))) < this.ydx.TopLeft.Y)) {
            break;
          }
          this.yed(((float)(posY)), true, GlobalContext);
          value = (value + this.ydj);
        }
        if ((yfr == false)) {
          // The closing label for the last minor value follows the horizontal rules; it is also
          // hidden by the FlagBit5 bound, or with FlagBit4 when its bottom lies below
          // lastLabelEnd.
          if ((Math.Abs((this.ydm - lastMinorValue)) > epsilon)) {
            if (((((this.ydz & globals.Visufplot.PlotConstants.FlagBit3)) != 0)&((((this.ydz & globals.Visufplot.PlotConstants.FlagBit7)) != 0)))) {
              label = this.ycy.ycm(lastMinorValue, 8, true, GlobalContext);
              measured = this.yec(xvc, label, GlobalContext);
              labelWidth = ((float)(0));
              if ((measured > 0)) {
                labelWidth = ((float)(measured));
              }
              show = false;
              if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit5)) == 0)) {
                if ((__ConversionFunctions.REAL_TO_INT(((float)((labelPos.psl + halfHeight)))) < this.ydy.BottomRight.Y)) {
                  show = true;
                }
              }
              else {
                show = true;
              }
              if ((labelPos.psl + halfHeight) > lastLabelEnd) {
                if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit4)) != 0)) {
                  show = false;
                }
              }
              if (show) {
                // The left-side position uses the minor tick end, while the FlagBit16 position
                // uses the major tick end.
                if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit16)) == 0)) {
                  labelPos.psk = ((float)(((tickEnd - labelWidth) - padding))) ;
                }
                else {
                  labelPos.psk = ((float)((majorTickEnd + ((float)(2))))) ;
                }
                labelPos.psl = ((float)(((labelPos.psl - halfHeight) - ((float)(1)))));
                this.jyo(xvc, label, labelPos, __ConversionFunctions.REAL_TO_INT(((float)((labelWidth + padding)))), this.yci, this.yce, this.ydv, xvd, GlobalContext);
              }
            }
          }
        }
      }
      // For vertical scales, ydp is widened by padding, so xyi reports the label width plus its
      // gap.
      if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit13)) != 0)) {
        this.ydp = ((float)((this.ydp + padding)));
      }
    }
    
    /// <summary>
    /// bid 0 recolours ycg (edge line and ticks) and bid 1 recolours yci (label text or
    /// background); other values do nothing.
    /// </summary>
    public virtual void SetColor(short bid, long ahd, IGlobalContext GlobalContext)  {
      if ((bid == 0)) {
        this.ycg.SetColor(ahd, GlobalContext);
      }
      else if ((bid == 1)) {
        this.yci.SetColor(ahd, GlobalContext);
      }
      else {
      }
    }
    
    /// <summary>
    /// ORs bits into ydz and keeps the low 32, e.g. 1 then 4 gives 5; no method here clears single
    /// bits, while Initialize and __init reset all of them.
    /// </summary>
    public virtual void xyg(long xvy, IGlobalContext GlobalContext) {
      this.ydz = ((long)(((this.ydz | xvy) & 4294967295)));
    }
    
    /// <summary>
    /// Recomputes the scale from the range last given to xxy, e.g. after ydy, ydo or the flags
    /// changed.
    /// </summary>
    public virtual void xxx(IGlobalContext GlobalContext) {
      this.xxy(this.ydb, this.ydc, GlobalContext);
    }
    
    /// <summary>
    /// Moves the outer rectangle to xxt and shifts each edge of ydy by the same amount as the
    /// matching edge of ydx, keeping the margins between them; e.g. ydx left 10→20 moves ydy left
    /// 40→50. The scale is not recomputed; xxx does that.
    /// </summary>
    public virtual void cqw(VisuRectangle xxt, IGlobalContext GlobalContext)  {
      xxt = ((VisuRectangle)(xxt.__getDeepCopy(GlobalContext)));
      short deltaLeft = ((short)(0));
      short deltaRight = ((short)(0));
      short deltaTop = ((short)(0));
      short deltaBottom = ((short)(0));
      deltaLeft = ((short)((xxt.TopLeft.X - this.ydx.TopLeft.X)));
      deltaRight = ((short)((xxt.BottomRight.X - this.ydx.BottomRight.X)));
      deltaTop = ((short)((xxt.TopLeft.Y - this.ydx.TopLeft.Y)));
      deltaBottom = ((short)((xxt.BottomRight.Y - this.ydx.BottomRight.Y)));
      this.ydy.TopLeft.X = ((short)((this.ydy.TopLeft.X + deltaLeft)));
      this.ydy.BottomRight.X = ((short)((this.ydy.BottomRight.X + deltaRight)));
      this.ydy.TopLeft.Y = ((short)((this.ydy.TopLeft.Y + deltaTop)));
      this.ydy.BottomRight.Y = ((short)((this.ydy.BottomRight.Y + deltaBottom)));
      this.ydx = ((VisuRectangle)(xxt.__getDeepCopy(GlobalContext)));
    }
    
    /// <summary>
    /// xxv becomes the start and major tick length used with FlagBit2; xxw becomes the minor tick
    /// length, also used for major ticks without FlagBit2.
    /// </summary>
    public virtual void xxu(short xxv, short xxw, IGlobalContext GlobalContext) {
      this.ycz = xxv;
      this.yda = xxw;
    }
    
    /// <summary>
    /// Only Paint reads this; xyl and yfa draw regardless of it.
    /// </summary>
    public virtual void SetVisible(bool xyh, IGlobalContext GlobalContext) {
      this.pvs = xyh;
    }
    
    // Re-initialization of coordinate system
    public virtual void yfn(double bjp, double xxz, short ygq, IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      double mantissa = ((double)(0));
      double exponent = ((double)(0));
      double scale = ((double)(0));
      double step = ((double)(0));
      double absMin = ((double)(0));
      double magnitude = ((double)(0));
      short unitExponent = ((short)(0));
      short count = ((short)(0));
      // Clamps both range ends to ±1e300 and turns magnitudes below 1e-300 into 0.
      if ((bjp > ((double)(1.0E+300)))) {
        bjp = ((double)(1.0E+300));
      }
      if ((bjp < ((double)(-1.0E+300)))) {
        bjp = ((double)(-1.0E+300));
      }
      if (((bjp < ((double)(1.0E-300))) 
              & (bjp > ((double)(-1.0E-300))))) {
        bjp = ((double)(0));
      }
      if ((xxz > ((double)(1.0E+300)))) {
        xxz = ((double)(1.0E+300));
      }
      if ((xxz < ((double)(-1.0E+300)))) {
        xxz = ((double)(-1.0E+300));
      }
      if (((xxz < ((double)(1.0E-300))) 
              & (xxz > ((double)(-1.0E-300))))) {
        xxz = ((double)(0));
      }
      // At least 10 pixels are assumed, so the divisor ygq-1 is at least 9.
      if ((ygq < ((short)(10)))) {
        ygq = ((short)(10));
      }
      this.ydd = ((double)(bjp));
      this.yde = ((double)(xxz));
      // An empty range is widened to one unit, e.g. 5..5 becomes 5..6, so ydf never becomes 0.
      if ((this.ydd == this.yde)) {
        this.yde = ((double)((this.ydd + ((double)(1)))));
      }
      // ydf is the value per pixel, e.g. 0..100 over 101 pixels gives 1; a range given high to low
      // makes it negative.
      this.ydf = ((double)((((this.yde - this.ydd) / ((double)((ygq - 1)))))));
      // mantissa is the value spanned by ydo pixels, normalised into 1 ≤ |mantissa| < 10 while
      // exponent counts the shifts; e.g. 1*20 = 20 becomes 2 with exponent -1.
      mantissa = ((double)((this.ydf * this.ydo)));
      exponent = ((double)(0));
      for (  ; ((mantissa > ((double)(-1))) & (mantissa < ((double)(1)))); exponent = (exponent + ((double)(1)))) {
        mantissa = ((double)((mantissa * ((double)(10)))));
      }
      for (  ; ((mantissa <= ((double)(-10))) | (mantissa >= ((double)(10)))); exponent = (exponent - ((double)(1)))) {
        mantissa = ((double)((mantissa / ((double)(10)))));
      }
      // The minor step is 1, 2 or 5, signed like the mantissa: |mantissa| in [1,2) gives 1, [2,5)
      // gives 2 and [5,10) gives 5.
      step = ((double)(1));
      if ((mantissa < ((double)(1)))) {
        step = ((double)(-1));
      }
      if ((mantissa <= ((double)(-2)))) {
        step = ((double)(-2));
      }
      if ((mantissa >= ((double)(2)))) {
        step = ((double)(2));
      }
      if ((mantissa <= ((double)(-5)))) {
        step = ((double)(-5));
      }
      if ((mantissa >= ((double)(5)))) {
        step = ((double)(5));
      }
      // scale is 10^exponent, so a step in normalised units becomes step/scale in values, e.g.
      // 2/0.1 = 20.
      scale = ((double)((Math.Pow(((double)(10)), exponent))));
      // The first minor value is ydd*scale/step converted with LREAL_TO_INT and multiplied back,
      // then advanced by ydj until it is not before ydd; e.g. ydd 3, step 2 and scale 0.1 give
      // 0.15, count 0 and value 0, which the loop raises to 20.
      count = __ConversionFunctions.LREAL_TO_INT(((this.ydd * scale) 
                  / step));
      this.ydi = ((double)((((count / scale) * step))));
      this.ydj = ((double)((step / scale)));
      if ((this.ydj > ((double)(0)))) {
        for (  ; (this.ydi < this.ydd); this.ydi = ((double)((this.ydi + this.ydj)))) {
        }
      }
      else {
        for (  ; (this.ydi > this.ydd); this.ydi = ((double)((this.ydi + this.ydj)))) {
        }
      }
      // The major step is 5 for |mantissa| below 2 and 10 from 2 up, signed like the mantissa;
      // e.g. mantissa 2 gives 10, so ydh is 100.
      step = ((double)(5));
      if ((mantissa < ((double)(0)))) {
        step = ((double)(-5));
      }
      if ((mantissa <= ((double)(-2)))) {
        step = ((double)(-10));
      }
      if ((mantissa >= ((double)(2)))) {
        step = ((double)(10));
      }
      count = __ConversionFunctions.LREAL_TO_INT(((this.ydd * scale) 
                  / step));
      this.ydg = ((double)((((count / scale) * step))));
      this.ydh = ((double)((step / scale)));
      // ydg is placed like ydi: it ends as the first multiple of ydh not before ydd.
      if ((this.ydh > ((double)(0)))) {
        for (  ; (this.ydg < this.ydd); this.ydg = ((double)((this.ydg + this.ydh)))) {
        }
      }
      else {
        for (  ; (this.ydg > this.ydd); this.ydg = ((double)((this.ydg + this.ydh)))) {
        }
      }
      unitExponent = ((short)(0));
      // Unless FlagBit17 is set, the larger of |bjp| and |xxz| is divided or multiplied by 1000
      // until it lies in 1..1000, with the exponent counted in threes; zero leaves the exponent at
      // 0.
      if ((this.ydz & globals.Visufplot.PlotConstants.FlagBit17) == 0) {
        absMin = ((double)(bjp));
        if ((absMin < ((double)(0)))) {
          absMin = ((double)((((double)(0)) - absMin)));
        }
        magnitude = ((double)(xxz));
        if ((magnitude < ((double)(0)))) {
          magnitude = ((double)((((double)(0)) - magnitude)));
        }
        if ((absMin > magnitude)) {
          magnitude = ((double)(absMin));
        }
        for (  ; (magnitude > ((double)(1000))); unitExponent = ((short)((unitExponent + 3)))) {
          magnitude = ((double)((magnitude / ((double)(1000)))));
        }
        for (  ; ((magnitude < ((double)(1))) 
                        & (magnitude != ((double)(0)))); unitExponent = ((short)((unitExponent - 3)))) {
          magnitude = ((double)((magnitude * ((double)(1000)))));
        }
      }
      // Labels show value*ydk: 5000 gives unitExponent 3 and ydk 0.001, 0.002 gives -3 and ydk
      // 1000, and with FlagBit17 ydk stays 1.
      this.ydk = ((double)((Math.Pow(((double)(10)), ((double)((((double)(0)) - unitExponent)))))));
    }
    
    /// <summary>
    /// Exports the computed scale for xyj, with ydp rounded to an integer by REAL_TO_INT.
    /// </summary>
    public virtual Xhp xyi(IGlobalContext GlobalContext) {
      Xhp result = new Xhp(GlobalContext);
      result.xhq = ((double)(this.ydd));
      result.xhr = ((double)(this.yde));
      result.xhs = ((double)(this.ydf));
      result.xht = ((double)(this.ydg));
      result.xhu = ((double)(this.ydh));
      result.xhv = ((double)(this.ydi));
      result.xhw = ((double)(this.ydj));
      result.fja = ((double)(this.ydk));
      result.xhx = ((double)(this.ydl));
      result.xhy = ((double)(this.ydm));
      result.xhz = __ConversionFunctions.REAL_TO_INT(((float)(this.ydp)));
      return result;
    }
    
    /// <summary>
    /// Replaces the label font pbj with a copy of rg; from the next yfa on, it changes label
    /// heights, widths and padding.
    /// </summary>
    public virtual void sq(visuelembase.FontSettings rg, IGlobalContext GlobalContext) {
      rg = ((visuelembase.FontSettings)(rg.__getDeepCopy(GlobalContext)));
      this.pbj = ((visuelembase.FontSettings)(rg.__getDeepCopy(GlobalContext)));
    }
    
    /// <summary>
    /// Draws one 1-pixel line between the rounded points in ptb's colour; the pen's dashing is
    /// forwarded when it is 0, 1 or 2, and any other dashing is drawn as 0.
    /// </summary>
    public virtual void pnr(IVisuPaintContext xvc, float ygm, float ygn, float ygo, float ygp, IPen ptb, bool xvd, IGlobalContext GlobalContext)  {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      short dashing = ((short)(0));
      start.X = __ConversionFunctions.REAL_TO_INT(((float)(ygm)));
      start.Y = __ConversionFunctions.REAL_TO_INT(((float)(ygn)));
      end.X = __ConversionFunctions.REAL_TO_INT(((float)(ygo)));
      end.Y = __ConversionFunctions.REAL_TO_INT(((float)(ygp)));
      if ((ptb.GetDashing(GlobalContext) == 0)) {
        dashing = ((short)(0));
      }
      else if ((ptb.GetDashing(GlobalContext) == 1)) {
        dashing = ((short)(1));
      }
      else if ((ptb.GetDashing(GlobalContext) == 2)) {
        dashing = ((short)(2));
      }
      else {
      }
      globals.Visufplot.DrawLine(xvc, start, end, ptb.GetColor(GlobalContext), 1, dashing, xvd, GlobalContext);
    }
    
    /// <summary>
    /// Saves the range in ydb and ydc for xxx, then recomputes the scale with a pixel count that
    /// xto computes from ydy when all FlagBit0 bits are set, or xtp otherwise.
    /// </summary>
    public virtual void xxy(double bjp, double xxz, IGlobalContext GlobalContext) {
      __GlobalContext globals = ((__GlobalContext)(GlobalContext));
      this.ydb = ((double)(bjp));
      this.ydc = ((double)(xxz));
      if ((((this.ydz & globals.Visufplot.PlotConstants.FlagBit0) == globals.Visufplot.PlotConstants.FlagBit0))) {
        this.yfn(this.ydb, this.ydc, globals.Visufplot.xto(this.ydy, GlobalContext), GlobalContext);
      }
      else {
        this.yfn(this.ydb, this.ydc, globals.Visufplot.xtp(this.ydy, GlobalContext), GlobalContext);
      }
    }
  }
}
