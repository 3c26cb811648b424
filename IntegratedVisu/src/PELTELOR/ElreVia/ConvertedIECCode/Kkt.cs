/*
 * Two long constants: bxg is 0 and Kku is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Kkt
  {
    public const long bxg = 0;
    public const long Kku = 1;
  }
}
