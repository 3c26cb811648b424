/*
 * Six short constants with consecutive values 0 through 5, without gaps or repeats.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Yzb
  {
    public const short ypo = 0;
    public const short ypp = 1;
    public const short yvk = 2;
    public const short Yzc = 3;
    public const short Yzd = 4;
    public const short ypf = 5;
  }
}
