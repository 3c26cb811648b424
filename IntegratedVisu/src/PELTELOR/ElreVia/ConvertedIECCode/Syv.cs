/*
 * Three short constants 0, 1 and 2, identical to those in Zqb.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Syv
  {
    public const short bdj = 0;
    public const short bdk = 1;
    public const short bdl = 2;
  }
}
