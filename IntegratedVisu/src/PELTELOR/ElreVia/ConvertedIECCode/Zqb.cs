/*
 * Three short constants 0, 1 and 2, repeating Syv exactly.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Zqb
  {
    public const short bdj = 0;
    public const short bdk = 1;
    public const short bdl = 2;
  }
}
