/*
 * Two short constants: Mvu is 0 and Mvv is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Mvt
  {
    public const short Mvu = 0;
    public const short Mvv = 1;
  }
}
