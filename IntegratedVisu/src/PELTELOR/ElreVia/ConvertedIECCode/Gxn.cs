/*
 * Five bit flags from 1 to 16 plus zero; 27 is 1+2+8+16, so it combines all of them except 4, and
 * 31 combines all five.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Gxn
  {
    public const short gm = 0;
    public const short gn = 1;
    public const short go = 2;
    public const short gp = 4;
    public const short gq = 8;
    public const short alm = 16;
    public const short gr = 27;
    public const short gs = 31;
  }
}
