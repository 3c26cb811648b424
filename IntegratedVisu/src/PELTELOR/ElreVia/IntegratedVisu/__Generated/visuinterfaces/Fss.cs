/*
 * Extends Dkz, inheriting sf, and adds fk, which maps two long arguments to a long.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    public interface Fss : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Dkz
    {
        long fk(long aff, long afg, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
