/*
 * Three short constants with values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ppz
  {
    public const short im = 0;
    public const short ip = 1;
    public const short Pqa = 2;
  }
}
