using System;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    namespace visufplot
    {
        /// <summary>
        /// The calendar scale that PlotAxis2.Paint takes for ranges longer than 15 days, beside LinearTickScale. It is a day-rounded
        /// LinearTickScale: the step is rounded up to whole days (in milliseconds where UseMilliseconds is set, else in
        /// seconds), so the ticks fall on day boundaries; the rest is LinearTickScale's.
        /// </summary>
        public class CalendarTickScale : LinearTickScale
        {
            public CalendarTickScale(IGlobalContext GlobalContext) : base(GlobalContext)
            {
            }

            public override object __getDeepCopy(IGlobalContext GlobalContext)
            {
                CalendarTickScale p = new CalendarTickScale(GlobalContext);
                p.__MOVE(this, GlobalContext);
                return p;
            }

            /// <summary>Example: a step of 36 hours in seconds (129600) becomes 2 days (172800).</summary>
            public override void Initialize(long minimum, long maximum, long step, long count, IGlobalContext GlobalContext)
            {
                long day = UseMilliseconds ? 86400000L : 86400L;
                long days = Math.Max(1L, (step + day - 1L) / day);
                base.Initialize(minimum, maximum, days * day, count, GlobalContext);
            }
        }
    }
}
