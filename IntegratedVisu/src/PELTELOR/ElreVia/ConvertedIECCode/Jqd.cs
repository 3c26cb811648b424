/*
 * Three short constants, Jqe through Jqg, valued 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Jqd
  {
    public const short Jqe = 0;
    public const short Jqf = 1;
    public const short Jqg = 2;
  }
}
