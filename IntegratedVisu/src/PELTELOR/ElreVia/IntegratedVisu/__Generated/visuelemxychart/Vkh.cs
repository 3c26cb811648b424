/*
 * Four short constants holding 0 to 3, the first one named axa.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vkh
  {
    public const short
      axa = 0,
      Vki = 1,
      Vkj = 2,
      Vkk = 3;
  }
}
