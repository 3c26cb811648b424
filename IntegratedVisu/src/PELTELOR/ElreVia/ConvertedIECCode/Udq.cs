/*
 * Long bit values 1, 2, 4, 16, 32 and 64 plus zero; the bit with value 8 is left unassigned.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Udq
  {
    public const long Udr = 0;
    public const long Uds = 1;
    public const long Udt = 2;
    public const long Udu = 4;
    public const long Udv = 16;
    public const long Udw = 32;
    public const long Udx = 64;
  }
}
