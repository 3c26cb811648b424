/*
 * Short constants axe (0) and axd (1), the same as in Pqg.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Lso
  {
    public const short axe = 0;
    public const short axd = 1;
  }
}
