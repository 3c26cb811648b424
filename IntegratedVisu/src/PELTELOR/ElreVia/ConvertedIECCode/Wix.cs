/*
 * Three short constants 0, 1 and 16, leaving 2 through 15 unnamed.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Wix
  {
    public const short Wiy = 0;
    public const short Wiz = 1;
    public const short Wja = 16;
  }
}
