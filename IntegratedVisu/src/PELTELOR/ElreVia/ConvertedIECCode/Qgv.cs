/*
 * Two short constants: Qgw is 0 and qei is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Qgv
  {
    public const short Qgw = 0;
    public const short qei = 1;
  }
}
