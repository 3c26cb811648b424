/*
 * Two short constants, 0 and 1; Fdg is the only nonzero one.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Fdf
  {
    public const short gt = 0;
    public const short Fdg = 1;
  }
}
