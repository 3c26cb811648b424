/*
 * Extends Dkz with four members built around Fss. fsx returns a short, fta returns an Fss for a
 * short, and fsy and ftb each accept an Fss and return a bool. Ftg has the same shape over Fth.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    public interface Fsw : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Dkz
    {
        short fsx(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fsy(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fss fsz, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fss fta(short mm, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool ftb(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fss fsz, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
