/*
 * Declares sf, which takes a long and returns an untyped object that callers must cast.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    public interface Dkz
    {
        object sf(long sg, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
