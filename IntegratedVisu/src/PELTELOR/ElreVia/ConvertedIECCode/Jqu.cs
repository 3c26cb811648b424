/*
 * Three short constants, Jqv through Jqx, valued 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Jqu
  {
    public const short Jqv = 0;
    public const short Jqw = 1;
    public const short Jqx = 2;
  }
}
