/*
 * Short constants 0, 1 and 2; Jdr is 2 here, but Pjg.Jdr is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Jdo
  {
    public const short Jdp = 0;
    public const short Jdq = 1;
    public const short Jdr = 2;
  }
}
