/*
 * Two short constants: Qns is 0 and Qnt is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Qnr
  {
    public const short Qns = 0;
    public const short Qnt = 1;
  }
}
