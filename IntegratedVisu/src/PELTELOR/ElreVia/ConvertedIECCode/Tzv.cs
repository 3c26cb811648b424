/*
 * Short bit values 1 through 16 plus zero, which can be combined with bitwise OR.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Tzv
  {
    public const short fjy = 0;
    public const short fkb = 1;
    public const short Tzw = 2;
    public const short Tzx = 4;
    public const short cnb = 8;
    public const short cnc = 16;
  }
}
