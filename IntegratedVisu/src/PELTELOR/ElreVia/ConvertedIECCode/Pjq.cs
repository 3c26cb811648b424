/*
 * Four short constants 1 through 4; none of them is 0, the default short value.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Pjq
  {
    public const short pjp = 1;
    public const short Pjr = 2;
    public const short Pjs = 3;
    public const short Pjt = 4;
  }
}
