/*
 * Two short constants: Twg is 0 and Twh is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Twf
  {
    public const short Twg = 0;
    public const short Twh = 1;
  }
}
