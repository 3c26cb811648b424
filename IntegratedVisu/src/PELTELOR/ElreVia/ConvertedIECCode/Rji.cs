/*
 * Three short constants 0, 1 and 2, with jfu last.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Rji
  {
    public const short gt = 0;
    public const short Rjj = 1;
    public const short jfu = 2;
  }
}
