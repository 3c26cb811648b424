/*
 * Three short constants, Xiu through Xiw, valued 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Xit
  {
    public const short Xiu = 0;
    public const short Xiv = 1;
    public const short Xiw = 2;
  }
}
