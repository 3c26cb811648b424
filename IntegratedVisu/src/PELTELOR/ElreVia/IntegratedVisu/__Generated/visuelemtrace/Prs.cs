/*
 * Extends IVisuTracePlotData with AddSample, which takes two float values per call plus the global
 * context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    public interface Prs : global::PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData
    {
        void AddSample(float prt, float dx, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
