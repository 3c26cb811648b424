/*
 * Five short constants take the consecutive values 0 through 4 without gaps.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Nbg
  {
    public const short Nbh = 0;
    public const short Nbi = 1;
    public const short Nbj = 2;
    public const short Nbk = 3;
    public const short Nbl = 4;
  }
}
