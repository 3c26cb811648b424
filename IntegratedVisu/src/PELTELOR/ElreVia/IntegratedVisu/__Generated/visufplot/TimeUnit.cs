/*
 * Named short codes for time spans, from None (0) through microseconds, seconds, minutes, hours,
 * days, weeks, months and quarters up to Year (17); the class holds only these constants and an
 * empty constructor.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class TimeUnit
    {
        /// <summary>
        /// None is 0, the default value of a short, so a time-unit field that was never assigned
        /// reads as None.
        /// </summary>
        public const short None = (short) 0;

        public const short Microsecond = (short) 1;

        public const short Millisecond = (short) 2;

        public const short Centisecond = (short) 3;

        /// <summary>
        /// Second is 4 and HalfSecond is 5, so the order of the codes does not follow span length,
        /// and the numbers should not be compared as durations.
        /// </summary>
        public const short Second = (short) 4;

        public const short HalfSecond = (short) 5;

        public const short QuarterMinute = (short) 6;

        public const short Minute = (short) 7;

        public const short QuarterHour = (short) 8;

        public const short HalfHour = (short) 9;

        public const short Hour = (short) 10;

        public const short HalfDay = (short) 11;

        public const short Day = (short) 12;

        public const short Week = (short) 13;

        public const short Month = (short) 14;

        public const short Quarter = (short) 15;

        public const short HalfYear = (short) 16;

        public const short Year = (short) 17;

        public TimeUnit()
        {
        }
    }

}
