/*
 * Three short constants with the consecutive values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Rqb
  {
    public const short rqa = 0;
    public const short Rqc = 1;
    public const short hw = 2;
  }
}
