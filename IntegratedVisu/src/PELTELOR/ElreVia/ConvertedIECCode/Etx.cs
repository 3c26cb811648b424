/*
 * Bit values 1, 2, 4 and 8 plus zero, which can be combined with bitwise OR.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Etx
  {
    public const short gt = 0;
    public const short ht = 1;
    public const short hr = 2;
    public const short im = 4;
    public const short ip = 8;
  }
}
