/*
 * Declares seven alarm-namespace members that mix int-returning queries with void commands. Each
 * takes the global context last.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public interface Tgq
    {
        int tgr(short tgs, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void tgt(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void tgu(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int tgv(int sok, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void tgw(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// tgx has the widest parameter list here: two flags, two ints and a short, passed before
        /// the context.
        /// </summary>
        void tgx(bool tgy, bool tgz, int tha, int thb, short thc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Unlike the other commands, this member returns a bool for its int argument.
        /// </summary>
        bool __setFirstVisibleRow2(int sro, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
