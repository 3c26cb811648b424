/*
 * Declares Xub, an element contract with setters for a flag, long values, a short angle, a text
 * and a colour given as a short plus a long, a Paint call that receives an Xfr target with a flag,
 * and a cqw and xlh pair that takes ChildSlots in and hands ChildSlots back. Every member also
 * receives the shared global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    /// <summary>
    /// Xub shares Paint, SetColor, xlb and xks with Xkd, but its cqw and xlh use Em instead of Fe.
    /// </summary>
    public interface Xub
    {
        void xuc(bool eok, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xud(long xir, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetAngle(short fas, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void Paint(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Xfr xhv, bool xhw, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void cqw(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots xkn, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xue(char[] Text, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xlb(long xir, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetColor(short bid, long ahd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots xlh(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void xks(bool xkt, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
