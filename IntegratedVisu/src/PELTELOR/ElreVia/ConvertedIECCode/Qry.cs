/*
 * Five short constants take the consecutive values 0 through 4, one per member.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Qry
  {
    public const short Qrz = 0;
    public const short Qsa = 1;
    public const short Qsb = 2;
    public const short Qsc = 3;
    public const short Qsd = 4;
  }
}
