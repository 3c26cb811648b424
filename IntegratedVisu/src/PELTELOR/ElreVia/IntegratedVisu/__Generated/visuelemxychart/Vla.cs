/*
 * Seven short constants holding 0 to 6 in declaration order, with ha as 0.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vla
  {
    public const short
      ha = 0,
      Vlb = 1,
      Vlc = 2,
      Vld = 3,
      Vle = 4,
      Vlf = 5,
      Vlg = 6;
  }
}
