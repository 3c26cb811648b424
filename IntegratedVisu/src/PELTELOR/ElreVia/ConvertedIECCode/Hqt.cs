/*
 * Long bit values 1, 2 and 4 plus zero, which can be combined with bitwise OR.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Hqt
  {
    public const long gt = 0;
    public const long Hqu = 1;
    public const long Hqv = 2;
    public const long Hqw = 4;
  }
}
