/*
 * Three short constants with values 0, 1 and 2 in order.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Fff
  {
    public const short bhi = 0;
    public const short bhj = 1;
    public const short Ffg = 2;
  }
}
