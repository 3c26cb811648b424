/*
 * Two short constants, 0 and 1, identical to those in Ysn.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Xvf
  {
    public const short Xvg = 0;
    public const short Xvh = 1;
  }
}
