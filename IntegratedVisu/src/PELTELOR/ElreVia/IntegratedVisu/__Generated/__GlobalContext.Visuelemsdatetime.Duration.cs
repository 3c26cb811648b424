namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    public partial class __GlobalContext
    {
        public partial class __Visuelemsdatetime
        {
            /// <summary>
            /// A duration or time of day as the raw value of its variable:
            /// the inverse of DateTimeVariable's split. The types 7 and 19 count milliseconds; 32 and
            /// 35 (VariableNames.ScalarCodeThirtyTwo/ThirtyFive) carry two more digit groups, the microseconds and
            /// nanoseconds, which the date/time element keeps in its state's Year and Month (UpdateDisplay hands them to
            /// the animator as its microsecond and nanosecond). The day is not limited, as the split leaves durations
            /// over a day in Day. Caller: visuelemsdatetime_.cs, which scales the result by ScaleByUnit and compares it
            /// with GetScaledValue, the controller's raw value scaled the same way.
            /// </summary>
            public long DurationToRawValue(systimertc.SystemTimeDateValues time, int microsecond, int nanosecond, short type, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext) GlobalContext;
                long milliseconds = (((((long) time.Day * 24 + time.Hour) * 60 + time.Minute) * 60 + time.Second) * 1000) + time.Milliseconds;
                if (type == context.Visuelembase.VariableNames.ScalarCodeThirtyTwo || type == context.Visuelembase.VariableNames.ScalarCodeThirtyFive)
                {
                    return ((milliseconds * 1000) + microsecond) * 1000 + nanosecond;
                }
                return milliseconds;
            }
        }
    }
}
