/*
 * Two short constants, 0 and 1, matching Xvf name for name.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ysn
  {
    public const short Xvg = 0;
    public const short Xvh = 1;
  }
}
