/*
 * Two short constants; Jdr is 1 here but 2 in Jdo.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Pjg
  {
    public const short Jdp = 0;
    public const short Jdr = 1;
  }
}
