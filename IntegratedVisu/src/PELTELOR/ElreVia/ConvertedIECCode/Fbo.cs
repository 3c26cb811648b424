/*
 * Three short constants hold the consecutive values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Fbo
  {
    public const short Fbp = 0;
    public const short Fbq = 1;
    public const short Fbr = 2;
  }
}
