/*
 * Three short constants with the consecutive values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Grt
  {
    public const short bhh = 0;
    public const short aha = 1;
    public const short Gru = 2;
  }
}
