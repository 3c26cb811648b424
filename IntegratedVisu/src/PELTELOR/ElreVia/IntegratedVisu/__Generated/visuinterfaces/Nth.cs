/*
 * Declares one method that yields an Ntj from the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces {
    using PELTELOR.ElreVia.ConvertedIECCode;

    public interface Nth {
        Ntj nti(IGlobalContext GlobalContext);
    }
}
