/*
 * Seven short constants take consecutive values from 0 through 6 without gaps.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Gbw
  {
    public const short gt = 0;
    public const short Gbx = 1;
    public const short Gby = 2;
    public const short Gbz = 3;
    public const short Gca = 4;
    public const short Gcb = 5;
    public const short Gcc = 6;
  }
}
