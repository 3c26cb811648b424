/*
 * Three short constants 0, 1 and 2; Text is just the value 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Zrh
  {
    public const short ugr = 0;
    public const short Text = 1;
    public const short Zri = 2;
  }
}
