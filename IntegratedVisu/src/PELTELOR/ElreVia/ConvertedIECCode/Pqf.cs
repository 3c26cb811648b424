/*
 * Two short constants, 0 and 1, identical to those in Lsn.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Pqf
  {
    public const short axb = 0;
    public const short axc = 1;
  }
}
