/*
 * Seventeen long single-bit flags from 1 to 65536, plus zero, which can be combined with bitwise
 * OR.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Imc
  {
    public const long gt = 0;
    public const long Imd = 1;
    public const long Ime = 2;
    public const long Imf = 4;
    public const long Img = 8;
    /// <summary>
    /// Names shared with Fgh and Idq carry different values here: for example, Fgh.Fgu is 4096 but
    /// Imc.Fgu is 16.
    /// </summary>
    public const long Fgu = 16;
    public const long Fgv = 32;
    public const long Fgw = 64;
    public const long Fgt = 128;
    public const long Idu = 256;
    public const long Idv = 512;
    public const long Idw = 1024;
    public const long Idx = 2048;
    public const long bxa = 4096;
    public const long Imh = 8192;
    public const long Imi = 16384;
    public const long Imj = 32768;
    public const long Imk = 65536;
  }
}
