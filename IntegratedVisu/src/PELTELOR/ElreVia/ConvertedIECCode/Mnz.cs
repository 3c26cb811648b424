/*
 * Two short constants: cmq is 0 and Moa is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Mnz
  {
    public const short cmq = 0;
    public const short Moa = 1;
  }
}
