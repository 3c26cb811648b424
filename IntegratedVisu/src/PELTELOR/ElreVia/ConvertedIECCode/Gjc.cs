/*
 * Two short constants: Gjd is 0 and Gje is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Gjc
  {
    public const short Gjd = 0;
    public const short Gje = 1;
  }
}
