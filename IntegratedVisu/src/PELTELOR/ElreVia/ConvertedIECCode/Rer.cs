/*
 * Two short constants; ldc is 0 here but 1 in Red.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Rer
  {
    public const short ldc = 0;
    public const short Res = 1;
  }
}
