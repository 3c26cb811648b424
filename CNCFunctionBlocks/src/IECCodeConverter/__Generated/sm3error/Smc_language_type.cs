/*
 * Short codes for two languages: 0 for English and 1 for German.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3error
{
    public class Smc_language_type
    {
        public const short ENGLISH = 0;     // English
        public const short DEUTSCH = 1;      // German
    }
}
