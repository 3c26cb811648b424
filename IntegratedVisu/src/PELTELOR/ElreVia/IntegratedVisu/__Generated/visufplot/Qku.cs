/*
 * Declares eight plot members. Initialize takes four long values, and the rest return ints, longs
 * or a bool. Each takes the global context last.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public interface Qku
    {
        void Initialize(long qkv, long qkw, long qkx, long qeq, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int qky(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// qkz maps an int to an int. qlc reuses the parameter name qks alongside a short and a
        /// second int to yield a long.
        /// </summary>
        int qkz(int qks, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int qla(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int qlb(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long qlc(short qld, int qks, int qli, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long qlj(int ls, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// qlk answers a bool for a PlotVector.
        /// </summary>
        bool qlk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector ppq, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
