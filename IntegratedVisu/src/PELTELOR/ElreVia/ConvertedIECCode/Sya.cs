/*
 * Eighteen short constants run from 0 through 17 without gaps or repeats.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Sya
  {
    public const short gt = 0;
    public const short Syb = 1;
    public const short Rej = 2;
    public const short Syc = 3;
    public const short Syd = 4;
    public const short azv = 5;
    public const short Sye = 6;
    public const short Syf = 7;
    /// <summary>
    /// Shared names differ by class: keh is 8 here but 1 in Msa, Ree is 9 here but 2 in Red, and
    /// Rek is 12 here but 3 in Rei.
    /// </summary>
    public const short keh = 8;
    public const short Ree = 9;
    public const short Syg = 10;
    public const short Syh = 11;
    public const short Rek = 12;
    public const short Rel = 13;
    public const short Syi = 14;
    public const short Syj = 15;
    public const short Syk = 16;
    public const short Syl = 17;
  }
}
