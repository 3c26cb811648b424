/*
 * Two short constants, 1 and 2; neither equals the default value 0.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Uvs
  {
    public const short Uvt = 1;
    public const short Uvu = 2;
  }
}
