/*
 * Holds three short axis mode numbers, 0 to 2. ComputeAxisRange in the scaler treats mode 0, the
 * value of ModeAuto, as automatic ranging.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    public class AxisModes
    {
        public const short ModeAuto = 0;
        public const short ModeFixed = 1;
        public const short ModeCustom = 2;

        public AxisModes()
        {
        }
    }
}
