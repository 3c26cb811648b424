/*
 * Four short constants 0 through 3; the same names in Etx hold single-bit flag values instead.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Moi
  {
    public const short im = 0;
    public const short ip = 1;
    public const short hr = 2;
    public const short ht = 3;
  }
}
