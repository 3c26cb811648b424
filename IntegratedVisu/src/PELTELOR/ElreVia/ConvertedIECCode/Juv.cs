/*
 * Three short constants with the consecutive values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Juv
  {
    public const short Juw = 0;
    public const short aqs = 1;
    public const short Jux = 2;
  }
}
