/*
 * Two short constants, 0 and 1, repeating Lsm exactly.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Pqe
  {
    public const short awz = 0;
    public const short axa = 1;
  }
}
