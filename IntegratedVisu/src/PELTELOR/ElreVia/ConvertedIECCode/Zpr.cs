/*
 * Four short constants 0 to 3; Rjj and jfu have the same values as in Rji.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Zpr
  {
    public const short ha = 0;
    public const short Rjj = 1;
    public const short jfu = 2;
    public const short Zps = 3;
  }
}
