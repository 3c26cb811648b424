/*
 * Extends Rud, inheriting rue, and adds ruh, which takes two long values and the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
    public interface Ruc : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Rud
    {
        void ruh(long rui, long ruj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
