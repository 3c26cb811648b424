/*
 * Short constants axe (0) and axd (1), matching Lso exactly.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Pqg
  {
    public const short axe = 0;
    public const short axd = 1;
  }
}
