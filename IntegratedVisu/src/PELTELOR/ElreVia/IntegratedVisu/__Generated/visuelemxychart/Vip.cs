/*
 * Declares five short constants with the consecutive values 0 to 4, compiled into each caller.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vip
  {
    public const short
      ha = 0,
      Oes = 1,
      gxe = 2,
      Viq = 3,
      Lsd = 4;
  }
}
