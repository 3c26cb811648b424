/*
 * Four short constants 0 through 3; gt is 1 here, not 0.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Osb
  {
    public const short Osc = 0;
    public const short gt = 1;
    public const short Osd = 2;
    public const short Ose = 3;
  }
}
