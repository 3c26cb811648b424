/*
 * Short constants in two runs, 40 to 52 and 60 to 73, bounded by 0 and 255, so every value fits in
 * an unsigned byte.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Wht
  {
    public const short Vob = 0;
    public const short Whu = 40;
    public const short Whv = 41;
    public const short Whw = 42;
    public const short Whx = 43;
    public const short Why = 44;
    public const short Whz = 45;
    public const short Wia = 46;
    public const short Wib = 47;
    public const short Wic = 48;
    public const short Wid = 49;
    public const short Wie = 50;
    public const short Wif = 51;
    public const short Wig = 52;
    /// <summary>
    /// Numbering jumps from 52 to 60, so 53 through 59 match no member.
    /// </summary>
    public const short Wih = 60;
    public const short Wii = 61;
    public const short Wij = 62;
    public const short Wik = 63;
    public const short Wil = 64;
    public const short Wim = 65;
    public const short Win = 66;
    public const short Wio = 67;
    public const short Wip = 68;
    public const short Wiq = 69;
    public const short Wir = 70;
    public const short Wis = 71;
    public const short Wit = 72;
    public const short Wiu = 73;
    /// <summary>
    /// 255 is the largest value here and the top of the unsigned byte range.
    /// </summary>
    public const short Vop = 255;
  }
}
