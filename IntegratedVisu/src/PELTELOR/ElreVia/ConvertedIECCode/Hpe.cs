/*
 * Two short constants: aec is 0 and abv is 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Hpe
  {
    public const short aec = 0;
    public const short abv = 1;
  }
}
