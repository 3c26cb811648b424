/*
 * Fifteen single-bit short flags from 1 to 16384, plus zero, meant to be ORed together and tested
 * with bitwise AND.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Fgh
  {
    public const short gt = 0;
    public const short Fgi = 1;
    public const short Fgj = 2;
    public const short Fgk = 4;
    public const short Fgl = 8;
    public const short Fgm = 16;
    public const short Fgn = 32;
    public const short Fgo = 64;
    public const short Fgp = 128;
    public const short Fgq = 256;
    public const short Fgr = 512;
    public const short Fgs = 1024;
    public const short Fgt = 2048;
    public const short Fgu = 4096;
    public const short Fgv = 8192;
    /// <summary>
    /// This is the highest bit that fits in a short; ORing all fifteen flags gives 32767.
    /// </summary>
    public const short Fgw = 16384;
  }
}
