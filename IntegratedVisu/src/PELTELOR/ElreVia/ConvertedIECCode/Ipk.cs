/*
 * Six short constants cover 0 through 5 in order, without gaps or repeats.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ipk
  {
    public const short Ipl = 0;
    public const short Ipm = 1;
    public const short Ipn = 2;
    public const short Ipo = 3;
    public const short Ipp = 4;
    public const short Ipq = 5;
  }
}
