/*
 * Declares rue, which returns a Ruf. Ruc, Ruk, Rul, Sac, Sat, Say and Scp all inherit it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    public interface Rud
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Ruf rue(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
