/*
 * Three short constants, Vkd to Vkf, holding the values 0 to 2.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vkc
  {
    public const short
      Vkd = 0,
      Vke = 1,
      Vkf = 2;
  }
}
