/*
 * Seven short constants take consecutive values from 0 through 6, each value used once.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Var
  {
    public const short Vas = 0;
    public const short Vat = 1;
    public const short Vau = 2;
    public const short Vav = 3;
    public const short Vaw = 4;
    public const short Vax = 5;
    public const short Vay = 6;
  }
}
