/*
 * Extends Dkz and adds fk, with the same two-long-to-long signature as Fss.fk.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    public interface Fth : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Dkz
    {
        long fk(long aff, long afg, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
