/*
 * Three short constants hold 0, 1 and 2 in declaration order.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ktp
  {
    public const short blo = 0;
    public const short Ktq = 1;
    public const short Ktr = 2;
  }
}
