/*
 * Mirrors Fsw member for member, but over Fth. In a class implementing both, fsy and ftb overload
 * by parameter type and fsx can be shared. fta differs only in return type, so at least one fta
 * must be implemented explicitly.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    public interface Ftg : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Dkz
    {
        short fsx(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool fsy(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fth fsz, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fth fta(short mm, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool ftb(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fth fsz, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
