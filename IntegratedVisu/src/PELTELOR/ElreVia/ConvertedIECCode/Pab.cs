/*
 * Two short constants: Pac is 0 and Pad is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Pab
  {
    public const short Pac = 0;
    public const short Pad = 1;
  }
}
