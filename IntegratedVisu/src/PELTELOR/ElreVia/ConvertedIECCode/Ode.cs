/*
 * Two short constants: Odf is 0 and Odg is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ode
  {
    public const short Odf = 0;
    public const short Odg = 1;
  }
}
