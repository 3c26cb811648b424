/*
 * Three short constants 0, 1 and 2; Moi gives the matching names 2 and 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Pqc
  {
    public const short hr = 0;
    public const short ht = 1;
    public const short Pqd = 2;
  }
}
