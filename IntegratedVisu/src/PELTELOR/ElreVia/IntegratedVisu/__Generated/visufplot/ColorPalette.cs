/*
 * Gives named colour and alpha constants as packed integers, all set in the constructor.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  
  public class ColorPalette
  {
    
    /// <summary>
    /// NoColor is -1, the only negative colour value here.
    /// </summary>
    public int NoColor;

    public int Cyan;

    public int Black;

    public int Red;

    public int Brown;

    public int Aqua;

    public int DarkRed;

    public int DarkCyan;

    public int DarkGray;

    public int DarkGreen;

    public int DarkMagenta;

    public int NavyBlue;

    public int DimGray;

    public int Gray;

    public int Green;

    public int LightBlue;

    public int LightCyan;

    public int LightGray;

    public int LightGreen;

    public int LightYellow;

    public int Lime;

    public int Magenta;

    public int Maroon;

    public int Navy;

    public int Olive;

    public int Purple;

    public int Blue;

    public int Silver;

    public int Teal;

    public int White;

    public int Yellow;

    /// <summary>
    /// The alpha steps are fractions of 256: 0.75 × 256 = 192, 0.5 × 256 = 128, 0.25 × 256 = 64,
    /// with 255 as the opaque top and 0 as the bottom.
    /// </summary>
    public short OpaqueAlpha;

    public short Alpha75;

    public short Alpha50;

    public short Alpha25;

    public short Alpha0;

    /// <summary>
    /// The XY chart's default colours: its axes'
    /// and labels' colour, the marker and second cursor colour, the chart's and the axes' background: black, red,
    /// white, light gray.
    /// </summary>
    public int DefaultForeground;

    /// <summary>
    /// DefaultForeground, DefaultMarker, DefaultBackground and DefaultFillTransparency hold the
    /// same numbers as Black, Red, White and OpaqueAlpha. They are separate literals, though, so
    /// changing one of those named fields does not change them.
    /// </summary>
    public int DefaultMarker;

    public int DefaultBackground;

    public int DefaultAxisBackground;

    /// <summary>
    /// The alpha byte that a curve's filling starts with (CurveVisuData.FillTransparent): opaque, as
    /// ChartStyle's background starts.
    /// </summary>
    public int DefaultFillTransparency;

    public ColorPalette(IGlobalContext GlobalContext)
    {
      this.NoColor = -1;
      this.Cyan = 65535;
      this.Black = 0;
      this.Red = 255;
      this.Brown = 10824234;
      this.Aqua = 65535;
      this.DarkRed = 139;
      this.DarkCyan = 35723;
      this.DarkGray = 11119017;
      this.DarkGreen = 25600;
      this.DarkMagenta = 9109643;
      this.NavyBlue = 9109504;
      this.DimGray = 6908265;
      this.Gray = 8421504;
      this.Green = 32768;
      this.LightBlue = 11393254;
      this.LightCyan = 14745599;
      this.LightGray = 13882323;
      this.LightGreen = 9498256;
      this.LightYellow = 16777184;
      this.Lime = 65280;
      this.Magenta = 16711935;
      this.Maroon = 8388608;
      this.Navy = 128;
      this.Olive = 8421376;
      this.Purple = 8388736;
      this.Blue = 16711680;
      this.Silver = 12632256;
      this.Teal = 32896;
      this.White = 16777215;
      this.Yellow = 16776960;
      this.OpaqueAlpha = 255;
      this.Alpha75 = 192;
      this.Alpha50 = 128;
      this.Alpha25 = 64;
      this.Alpha0 = 0;
      this.DefaultForeground = 0;
      this.DefaultMarker = 255;
      this.DefaultBackground = 16777215;
      this.DefaultAxisBackground = 15790320;
      this.DefaultFillTransparency = 255;
    }
    
    /// <summary>
    /// __Init only casts the context. A palette is complete as soon as its constructor returns.
    /// </summary>
    public void __Init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
    }
  }
}
