/*
 * Declares xpe, which returns an IEC string built from a double, a short and a bool.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Xpd
    {
        PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString xpe(double dju, short xpf, bool xpg, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
