/*
 * Int bit values 1, 2 and 4 plus zero, which can be combined by OR.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Qjz
  {
    public const int gt = 0;
    public const int Qka = 1;
    public const int Qkb = 2;
    public const int Qkc = 4;
  }
}
