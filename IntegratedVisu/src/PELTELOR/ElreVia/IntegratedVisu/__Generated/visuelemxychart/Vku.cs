/*
 * Four short constants, Vkv to Vky, holding the values 0 to 3.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vku
  {
    public const short
      Vkv = 0,
      Vkw = 1,
      Vkx = 2,
      Vky = 3;
  }
}
