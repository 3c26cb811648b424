/*
 * Three short constants 0, 1 and 2; bhj is 2 here, but Fff gives it 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ril
  {
    public const short bhi = 0;
    public const short Rim = 1;
    public const short bhj = 2;
  }
}
