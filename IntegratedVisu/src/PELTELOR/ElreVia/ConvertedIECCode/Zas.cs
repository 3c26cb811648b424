/*
 * Three short constants, Zat through Zav, valued 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Zas
  {
    public const short Zat = 0;
    public const short Zau = 1;
    public const short Zav = 2;
  }
}
