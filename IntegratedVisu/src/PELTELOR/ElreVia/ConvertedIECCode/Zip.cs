/*
 * Eleven short constants run from 0 through 10 without gaps; the member named Initialize is just
 * the value 1, not a method.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Zip
  {
    public const short bhh = 0;
    public const short Initialize = 1;
    public const short Ziq = 2;
    public const short Zir = 3;
    public const short Zis = 4;
    public const short Zit = 5;
    public const short Ziu = 6;
    public const short Ziv = 7;
    public const short Ziw = 8;
    public const short Zix = 9;
    public const short Ziy = 10;
  }
}
