/*
 * Declares two methods on short values, each also given the shared global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces {
    using PELTELOR.ElreVia.ConvertedIECCode;

    public interface Dni {
        short dnj(short dnk, short dnl, IGlobalContext GlobalContext);
        bool dnn(short dnk, IGlobalContext GlobalContext);
    }
}
