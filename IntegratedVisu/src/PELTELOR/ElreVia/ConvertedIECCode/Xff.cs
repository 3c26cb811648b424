/*
 * Three short constants 0, 1 and 2, ending with gt at 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Xff
  {
    public const short Xfg = 0;
    public const short Xfh = 1;
    public const short gt = 2;
  }
}
