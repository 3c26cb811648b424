/*
 * Eight single-bit short flags from 1 to 128 plus zero; ORing all eight yields 255, which fits in
 * one byte.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Gnu
  {
    public const short gt = 0;
    public const short Gnv = 1;
    public const short Gnw = 2;
    public const short Gnx = 4;
    public const short Gny = 8;
    public const short Gnz = 16;
    public const short Goa = 32;
    public const short Gob = 64;
    public const short Goc = 128;
  }
}
