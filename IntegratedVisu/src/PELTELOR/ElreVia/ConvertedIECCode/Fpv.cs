/*
 * Thirty short constants run from 0 to 29 without gaps, so each value appears once and the set can
 * index a 30-slot table.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Fpv
  {
    public const short Fpw = 0;
    public const short Fpx = 1;
    public const short Fpy = 2;
    public const short Fpz = 3;
    public const short Fqa = 4;
    /// <summary>
    /// Month and Day here are 5 and 6, unlike Sfn, where the same names are 14 and 12.
    /// </summary>
    public const short Month = 5;
    public const short Day = 6;
    public const short Fqb = 7;
    public const short Fqc = 8;
    public const short Fqd = 9;
    public const short Fqe = 10;
    public const short Fqf = 11;
    public const short Fqg = 12;
    public const short Fqh = 13;
    public const short Fqi = 14;
    public const short Fqj = 15;
    public const short Fqk = 16;
    public const short Fql = 17;
    public const short Fqm = 18;
    public const short Fqn = 19;
    public const short Fqo = 20;
    public const short Fqp = 21;
    public const short Fqq = 22;
    public const short Fqr = 23;
    public const short Fqs = 24;
    public const short Fqt = 25;
    public const short Fqu = 26;
    public const short Fqv = 27;
    public const short Fqw = 28;
    /// <summary>
    /// Highest member, 29; Fpv.MaxValue is this constant, not short.MaxValue (32767).
    /// </summary>
    public const short MaxValue = 29;
  }
}
