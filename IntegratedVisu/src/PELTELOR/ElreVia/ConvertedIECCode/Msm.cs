/*
 * Two short constants: Msn is 0 and Mso is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Msm
  {
    public const short Msn = 0;
    public const short Mso = 1;
  }
}
