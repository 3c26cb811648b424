/*
 * Two short constants, 0 and 1, matching Pqe name for name.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Lsm
  {
    public const short awz = 0;
    public const short axa = 1;
  }
}
