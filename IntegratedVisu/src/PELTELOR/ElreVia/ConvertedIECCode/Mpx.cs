/*
 * Two short constants, 6 and 7; no member equals 0.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Mpx
  {
    public const short Mpy = 6;
    public const short Mpz = 7;
  }
}
