/*
 * Two short constants: aet is 0 and Zcy is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Zcx
  {
    public const short aet = 0;
    public const short Zcy = 1;
  }
}
