/*
 * Three short constants hold 0, 1 and 2 in order.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Sfa
  {
    public const short Sfb = 0;
    public const short Sfc = 1;
    public const short Sfd = 2;
  }
}
