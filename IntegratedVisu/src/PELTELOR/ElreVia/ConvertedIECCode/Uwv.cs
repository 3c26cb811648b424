/*
 * Short constants in three separate runs: 0 to 13 with 5 missing, 102 to 110, and 201 to 210. The
 * values are not contiguous, so they cannot index a small table directly.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Uwv
  {
    public const short uwu = 0;
    public const short Uww = 1;
    public const short Uwx = 2;
    public const short Uwy = 3;
    public const short Uwz = 4;
    /// <summary>
    /// Value 5 is skipped, so Uxa is 6; Xeb shares the names Uww to Uxg at different values, for
    /// example Uxb is 7 here but 5 there.
    /// </summary>
    public const short Uxa = 6;
    public const short Uxb = 7;
    public const short Uxc = 8;
    public const short Uxd = 9;
    public const short ei = 10;
    public const short Uxe = 11;
    public const short Uxf = 12;
    public const short Uxg = 13;
    public const short Uxh = 102;
    public const short Uxi = 103;
    public const short Uxj = 104;
    public const short Uxk = 105;
    public const short Uxl = 106;
    public const short Uxm = 107;
    public const short Uxn = 108;
    public const short Uxo = 109;
    public const short Uxp = 110;
    public const short Uxq = 201;
    public const short Uxr = 202;
    public const short Uxs = 203;
    public const short Uxt = 204;
    public const short Uxu = 205;
    public const short Uxv = 206;
    public const short Uxw = 207;
    public const short Uxx = 208;
    public const short Uxy = 209;
    public const short Uxz = 210;
  }
}
