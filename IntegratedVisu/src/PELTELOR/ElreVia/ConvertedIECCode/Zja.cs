/*
 * Four short constants with consecutive values 0 through 3, with pfl last.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Zja
  {
    public const short Zjb = 0;
    public const short Zjc = 1;
    public const short Zjd = 2;
    public const short pfl = 3;
  }
}
