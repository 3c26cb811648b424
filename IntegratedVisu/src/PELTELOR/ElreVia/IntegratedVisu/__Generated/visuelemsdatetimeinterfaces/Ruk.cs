/*
 * Combines Rul and Rud. Rud is reachable twice because Rul already extends it, but C# merges it
 * into one contract. The interface adds rup, which takes a short.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
    public interface Ruk : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.Rul, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Rud
    {
        void rup(short ruq, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
