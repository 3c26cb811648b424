/*
 * Four short constants 0 to 3; Mpy is 3 here but 6 in Mpx.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ypl
  {
    public const short Xvg = 0;
    public const short qk = 1;
    public const short Ypm = 2;
    public const short Mpy = 3;
  }
}
