/*
 * Three short constants with values 0, 1 and 2 in order.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Jop
  {
    public const short gt = 0;
    public const short ht = 1;
    public const short ip = 2;
  }
}
