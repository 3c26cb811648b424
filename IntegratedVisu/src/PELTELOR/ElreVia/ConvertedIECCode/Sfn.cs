/*
 * Eighteen short constants run from 0 through 17 without gaps; names such as Second, Minute and
 * Year are plain values here.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Sfn
  {
    public const short gt = 0;
    public const short Sfo = 1;
    public const short Millisecond = 2;
    public const short Sfp = 3;
    public const short Second = 4;
    public const short Sfq = 5;
    public const short Sfr = 6;
    public const short Minute = 7;
    public const short Sfs = 8;
    public const short Sft = 9;
    public const short Hour = 10;
    public const short Sfu = 11;
    /// <summary>
    /// Day and Month are 12 and 14 here, but 6 and 5 in Fpv.
    /// </summary>
    public const short Day = 12;
    public const short Sfv = 13;
    public const short Month = 14;
    public const short Sfw = 15;
    public const short Sfx = 16;
    public const short Year = 17;
  }
}
