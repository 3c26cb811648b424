/*
 * Four short constants, Xpz through Xqc, valued 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Xpy
  {
    public const short Xpz = 0;
    public const short Xqa = 1;
    public const short Xqb = 2;
    public const short Xqc = 3;
  }
}
