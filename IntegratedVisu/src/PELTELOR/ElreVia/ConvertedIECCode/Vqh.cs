/*
 * Four short constants with the consecutive values 0 through 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Vqh
  {
    public const short Vqi = 0;
    public const short Vqj = 1;
    public const short Vqk = 2;
    public const short Vql = 3;
  }
}
