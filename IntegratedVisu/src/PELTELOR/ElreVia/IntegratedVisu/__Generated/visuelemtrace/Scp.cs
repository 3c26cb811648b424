/*
 * Extends Say and Rud, where Rud is already inherited through Say. It adds rra, which takes a char
 * array.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    public interface Scp : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Say, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Rud
    {
        void rra(char[] aom, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
