/*
 * Declares ftl, which takes two shorts and returns a short, and ftp, which takes the same ftm
 * short and returns a bool.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    public interface Ftk
    {
        short ftl(short ftm, short ftn, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool ftp(short ftm, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
