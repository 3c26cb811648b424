/*
 * Extends Hlf and adds one method that takes an IEC string and the global context and returns an
 * array of long values.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public interface Nuh : Hlf
    {
        long[] GetUsedLINTTextids(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hlg, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
