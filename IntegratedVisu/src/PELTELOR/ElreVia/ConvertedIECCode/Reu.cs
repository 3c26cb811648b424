/*
 * Three short constants 0, 1 and 2; DrawBackground is simply the value 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Reu
  {
    public const short Rev = 0;
    public const short DrawBackground = 1;
    public const short jfu = 2;
  }
}
