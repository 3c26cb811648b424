/*
 * Three long constants with values 0, 1 and 2 in order.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Giz
  {
    public const long gt = 0;
    public const long Gja = 1;
    public const long Gjb = 2;
  }
}
