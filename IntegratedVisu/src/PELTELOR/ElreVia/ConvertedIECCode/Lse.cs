/*
 * Two short constants valued 0 and 2; no member here equals 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Lse
  {
    public const short hu = 0;
    public const short hw = 2;
  }
}
