/*
 * Three short constants: zero first, then 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Fgx
  {
    public const short gt = 0;
    public const short Fgy = 1;
    public const short Fgz = 2;
  }
}
