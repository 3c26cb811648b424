using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
    /// <summary>
    /// What happens to the additional axis slopes on a transition without a stop.
    /// </summary>
    public class Smc_abc_slopes_no_stop
    {
        public const short SET_SMOOTH_CARDINAL = 0; // set slopes no smooth transition
        public const short DONT_CHANGE = 1; // dont dchange slopes no stop
    }
}
