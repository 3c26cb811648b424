/*
 * Ten short constants run from 0 through 9 without gaps; bxc holds the highest value, 9.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Svk
  {
    public const short Svl = 0;
    public const short Svm = 1;
    public const short Svn = 2;
    public const short Svo = 3;
    public const short Svp = 4;
    public const short Svq = 5;
    public const short Svr = 6;
    public const short Svs = 7;
    public const short Svt = 8;
    public const short bxc = 9;
  }
}
