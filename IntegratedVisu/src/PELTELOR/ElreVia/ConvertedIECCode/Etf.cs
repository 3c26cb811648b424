/*
 * Two short constants, 0 and 1, give a two-way choice.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Etf
  {
    public const short aeu = 0;
    public const short dkb = 1;
  }
}
