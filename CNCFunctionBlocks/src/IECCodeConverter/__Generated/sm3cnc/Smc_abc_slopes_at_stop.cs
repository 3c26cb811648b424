using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
    /// <summary>
    /// What happens to the additional axis slopes when the movement stops.
    /// </summary>
    public class Smc_abc_slopes_at_stop
    {
        public const short SET_ZERO = 0; // set slopes to zero at movestop
        public const short SET_LINEAR = 1; // set slopes to linear slopes at movestop
        public const short DONT_CHANGE = 2; // dont change slopes at movestop
    }
}
