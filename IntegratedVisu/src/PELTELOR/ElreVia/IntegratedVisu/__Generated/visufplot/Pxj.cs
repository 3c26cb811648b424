/*
 * Extends Pxk and Pxl and adds pxx. pxx takes the same measurer, short array and float as Pxk.pxt,
 * plus another short array and a short.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Pxj : PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pxk, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Pxl
    {
        short pxx(PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer pxu, short[] pxv, float pxw, short[] pxy, short pxz, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
