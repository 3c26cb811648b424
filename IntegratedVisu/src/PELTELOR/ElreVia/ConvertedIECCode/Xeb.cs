/*
 * Short constants 0 to 11 with two duplicate pairs, so the members in each pair cannot both be
 * case labels in one switch.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Xeb
  {
    public const short Xec = 0;
    /// <summary>
    /// Uww equals Xec (0), and Xed equals Uxg (11).
    /// </summary>
    public const short Uww = 0;
    public const short Uwx = 1;
    public const short Uwy = 2;
    public const short Uwz = 3;
    public const short value = 4;
    public const short Uxb = 5;
    public const short Uxc = 6;
    public const short Uxd = 7;
    public const short ei = 8;
    public const short Uxe = 9;
    public const short Uxf = 10;
    public const short Uxg = 11;
    public const short Xed = 11;
  }
}
