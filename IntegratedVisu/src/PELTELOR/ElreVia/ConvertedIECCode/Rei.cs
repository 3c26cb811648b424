/*
 * Five short constants 0 to 4; Rek and Rel become 12 and 13 in Sya.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Rei
  {
    public const short gt = 0;
    public const short fna = 1;
    public const short Rej = 2;
    public const short Rek = 3;
    public const short Rel = 4;
  }
}
