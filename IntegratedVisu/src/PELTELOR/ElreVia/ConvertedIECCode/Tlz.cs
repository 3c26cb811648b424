/*
 * Three short constants, Tma through Tmc, valued 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Tlz
  {
    public const short Tma = 0;
    public const short Tmb = 1;
    public const short Tmc = 2;
  }
}
