/*
 * Holds a single long constant, Fds, whose value is zero.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Fdr
  {
    public const long Fds = 0;
  }
}
