/*
 * Twenty short constants: zero, then 2 through 20 with 1 left out, so a table indexed by these
 * values has one slot that no member names.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Hbc
  {
    public const short Hbd = 0;
    /// <summary>
    /// Numbering resumes at 2 here, so no member of this class equals 1.
    /// </summary>
    public const short Hbe = 2;
    public const short Hbf = 3;
    public const short Hbg = 4;
    public const short Hbh = 5;
    public const short Hbi = 6;
    public const short Hbj = 7;
    public const short Hbk = 8;
    public const short Hbl = 9;
    public const short Hbm = 10;
    public const short Hbn = 11;
    public const short Hbo = 12;
    public const short Hbp = 13;
    public const short Hbq = 14;
    public const short Hbr = 15;
    public const short Hbs = 16;
    public const short Hbt = 17;
    public const short Hbu = 18;
    public const short Hbv = 19;
    public const short Hbw = 20;
  }
}
