/*
 * Two short constants: Ltc is 0 and Ltd is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ltb
  {
    public const short Ltc = 0;
    public const short Ltd = 1;
  }
}
