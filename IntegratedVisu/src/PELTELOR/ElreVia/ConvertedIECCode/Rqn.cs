/*
 * Two short constants: rqm is 0 and Rqo is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Rqn
  {
    public const short rqm = 0;
    public const short Rqo = 1;
  }
}
