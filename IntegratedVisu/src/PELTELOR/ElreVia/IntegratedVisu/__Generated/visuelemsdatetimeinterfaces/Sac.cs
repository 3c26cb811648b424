/*
 * Extends Rud with ten date-time members that take and return long, bool, Ruc, Ruf, Sao and Sap
 * values. Each takes the global context last. Two of them share exact signatures with Sat, and one
 * shares a name with a Ruc member.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
    public interface Sac : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Rud
    {
        void sad(bool sae, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// saf accepts a Ruc. Ruc also extends Rud, which links two contracts from this namespace.
        /// </summary>
        void saf(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.Ruc sag, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void sah(long qkv, long qkw, bool sai, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void saj(bool qmc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// This ruh has one more bool than Ruc.ruh. A class implementing both Sac and Ruc therefore
        /// gets two overloads that differ by parameter count, not a clash.
        /// </summary>
        void ruh(long rui, long ruj, bool sak, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// sal returns the same Ruf type that the inherited rue returns.
        /// </summary>
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Ruf sal(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// sam and saj have identical signatures in Sat, so one method each can satisfy both
        /// interfaces in a class that implements them together.
        /// </summary>
        void sam(bool san, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Sao rwb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Sap rwc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long saq(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long sar(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetAbsoluteTimestamps(bool rtk, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
