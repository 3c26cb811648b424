/*
 * Three short constants with the consecutive values 0, 1 and 2.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
  public class Vja
  {
    public const short
      bdj = 0,
      bdk = 1,
      bdl = 2;
  }
}
