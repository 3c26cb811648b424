/*
 * Extends Cqp with a method turning two longs into a long.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces {
    using PELTELOR.ElreVia.ConvertedIECCode;

    public interface Dnf : Cqp {
        long fk(long aff, long afg, IGlobalContext GlobalContext);
    }
}
