/*
 * Declares two members: tue takes a short and returns a bool, and tuf returns a short.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public interface Tuc
    {
        bool tue(short tud, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short tuf(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
