/*
 * Three short constants 0, 1 and 2, with gt last at 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Uli
  {
    public const short Ulj = 0;
    public const short Ulk = 1;
    public const short gt = 2;
  }
}
