/*
 * Six single-bit short flags from 1 to 32, plus zero.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Otw
  {
    public const short gt = 0;
    public const short Otx = 1;
    public const short Oty = 2;
    public const short Otz = 4;
    public const short Oua = 8;
    public const short Oub = 16;
    public const short Ouc = 32;
    /// <summary>
    /// Static, not const, so it can be written at run time and cannot serve as a case label; it
    /// starts at 7, which is 1 | 2 | 4.
    /// </summary>
    public static short Oud = 7;
  }
}
