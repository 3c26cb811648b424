/*
 * Extends Qku, inheriting all eight of its members, and adds rla and rlb, two parameterless short
 * queries.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Rkz : PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Qku
    {
        short rla(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short rlb(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
