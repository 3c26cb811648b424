/*
 * Declares three public short constants, Dpv, Dpw and Dpx, holding the values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

  public class Dpu
  {
    public const short Dpv = 0;
    public const short Dpw = 1;
    public const short Dpx = 2;
  }
}
