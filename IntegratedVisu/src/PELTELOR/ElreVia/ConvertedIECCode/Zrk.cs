/*
 * Two short constants: Zrl is 0 and Zrm is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Zrk
  {
    public const short Zrl = 0;
    public const short Zrm = 1;
  }
}
