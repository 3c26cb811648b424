/*
 * Extends Rud and adds rum, which takes a long and a bool plus the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
    public interface Rul : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Rud
    {
        void rum(long run, bool ruo, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
