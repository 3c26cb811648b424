/*
 * Four short constants with consecutive values 0 to 3, starting with ha.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vjh
  {
    public const short
      ha = 0,
      Vji = 1,
      Vjj = 2,
      Vjk = 3;
  }
}
