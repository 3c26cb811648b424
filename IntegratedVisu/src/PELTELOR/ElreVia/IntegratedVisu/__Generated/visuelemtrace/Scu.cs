/*
 * Declares one parameterless method that takes only the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    public interface Scu
    {
        void scv(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
