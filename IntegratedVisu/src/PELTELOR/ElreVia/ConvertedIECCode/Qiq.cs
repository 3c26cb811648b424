/*
 * Three short constants valued 0, 1 and 2 in order.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Qiq
  {
    public const short gt = 0;
    public const short Qir = 1;
    public const short Qis = 2;
  }
}
