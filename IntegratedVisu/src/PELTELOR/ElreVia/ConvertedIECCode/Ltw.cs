/*
 * Three short constants, Ltx through Ltz, valued 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ltw
  {
    public const short Ltx = 0;
    public const short Lty = 1;
    public const short Ltz = 2;
  }
}
