/*
 * Three short constants, ha, Vlj and Vlk, holding 0, 1 and 2.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vli
  {
    public const short
      ha = 0,
      Vlj = 1,
      Vlk = 2;
  }
}
