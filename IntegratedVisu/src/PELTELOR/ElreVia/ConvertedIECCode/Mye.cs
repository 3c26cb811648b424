/*
 * Two short constants with values 0 and 1, with zero declared first.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Mye
  {
    public const short im = 0;
    public const short Myf = 1;
  }
}
