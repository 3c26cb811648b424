/*
 * Three short constants, Yqg through Yqi, valued 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Yqf
  {
    public const short Yqg = 0;
    public const short Yqh = 1;
    public const short Yqi = 2;
  }
}
