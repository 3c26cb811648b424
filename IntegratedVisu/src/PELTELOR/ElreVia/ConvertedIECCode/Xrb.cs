/*
 * Two short constants: Xrc is 0 and Xrd is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Xrb
  {
    public const short Xrc = 0;
    public const short Xrd = 1;
  }
}
