/*
 * Extends Pxl with pxt, which takes a string measurer, a short array and a float, and returns a
 * short.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Pxk : PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pxl
    {
        short pxt(PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer pxu, short[] pxv, float pxw, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
