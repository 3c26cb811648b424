/*
 * Three short status codes: AL_OFF is 0, AL_ON is 1 and AL_END is 2.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
    public class Smc_al_status
    {
        public const short AL_OFF = 0;
        public const short AL_ON = 1;
        public const short AL_END = 2;
    }
}
