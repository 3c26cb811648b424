/*
 * Four short constants cover 0 to 3, with Fdm as the zero.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Fdl
  {
    public const short Fdm = 0;
    public const short aeu = 1;
    public const short Fdn = 2;
    public const short Fdo = 3;
  }
}
