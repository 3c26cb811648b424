/*
 * Extends Rud with four date-time members. sam and saj match Sac exactly, sau takes the same long
 * and bool parameters as Rul.rum, and sav accepts a Rul.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
    public interface Sat : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Rud
    {
        void sam(bool san, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Sao rwb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Sap rwc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void saj(bool qmc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void sau(long run, bool ruo, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// sav accepts a Rul, an interface that itself also extends Rud.
        /// </summary>
        void sav(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.Rul saw, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
