/*
 * Short constants 1, 2, 3, 6 and 7; the values 0, 4 and 5 match no member.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Wtz
  {
    public const short Wua = 1;
    public const short Wub = 2;
    public const short Wuc = 3;
    public const short Wud = 6;
    public const short Wue = 7;
  }
}
