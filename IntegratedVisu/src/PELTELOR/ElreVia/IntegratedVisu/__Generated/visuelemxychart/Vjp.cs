/*
 * Nine short constants numbered 0 to 8. As const values, they are compiled into each caller.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vjp
  {
    public const short
      ha = 0,
      Vjq = 1,
      Vjr = 2,
      Vjs = 3,
      Vjt = 4,
      Vju = 5,
      Vjv = 6,
      Vjw = 7,
      Vjx = 8;
  }
}
