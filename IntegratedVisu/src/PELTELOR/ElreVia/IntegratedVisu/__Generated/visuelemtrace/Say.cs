/*
 * Extends Rud with two members that both take a short named pwt. saz also takes a float array and
 * a flag. sbb also takes an ITraceMgrVariable array and a bool array.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    public interface Say : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Rud
    {
        void saz(float[] rvg, short pwt, bool sba, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void sbb(global::PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] qtb, bool[] rvh, short pwt, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
