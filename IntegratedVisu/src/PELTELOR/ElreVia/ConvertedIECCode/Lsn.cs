/*
 * Two short constants, 0 and 1, with the same names as Pqf.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Lsn
  {
    public const short axb = 0;
    public const short axc = 1;
  }
}
