/*
 * Four short constants with the consecutive values 0 through 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Xiy
  {
    public const short Xiz = 0;
    public const short Xja = 1;
    public const short Xjb = 2;
    public const short Xjc = 3;
  }
}
