/*
 * Groups four short constants, Abo through Abr, valued 0 to 3; the class holds no state, and its
 * constructor does nothing.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  public class Abn
  {
    public Abn()
    {
    }

    public const short Abo = (short) 0;
    public const short Abp = (short) 1;
    public const short Abq = (short) 2;
    public const short Abr = (short) 3;
  }
}
