/*
 * Six short constants with consecutive values from 0 through 5, one per member.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Sym
  {
    public const short Rda = 0;
    public const short Syn = 1;
    public const short Syo = 2;
    public const short Rdc = 3;
    public const short Rdd = 4;
    public const short Syp = 5;
  }
}
