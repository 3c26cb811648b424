/*
 * Three short constants, Zpl through Zpn, valued 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Zpk
  {
    public const short Zpl = 0;
    public const short Zpm = 1;
    public const short Zpn = 2;
  }
}
