/*
 * Two short constants: Ozb is 0 and ldc is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Oza
  {
    public const short Ozb = 0;
    public const short ldc = 1;
  }
}
