using System;
using System.Globalization;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TraceConfiguration
{
    /// <summary>What a trace needs to know of the tasks of an application.</summary>
    public class TraceConfigurationUtilities
    {
        /// <summary>
        /// The cycle time of a cyclic task in microseconds, from its interval and unit
        /// ("t#20ms", or "20" with the unit "ms"); null for a task that is not cyclic or whose
        /// interval is no time.
        /// </summary>
        public ulong? TaskCycleTimeMicros2(int nProjectHandle, Guid gdApp, string stTaskName, ITaskObject taskObject)
        {
            if (taskObject == null || taskObject.KindOf != KindOfTask.Cyclic || string.IsNullOrWhiteSpace(taskObject.Interval))
                return null;
            string stInterval = taskObject.Interval.Trim().ToLowerInvariant();
            string stUnit = (taskObject.IntervalUnit ?? string.Empty).Trim().ToLowerInvariant();
            int nHash = stInterval.IndexOf('#');
            if (nHash >= 0)
            {
                stInterval = stInterval.Substring(nHash + 1);
                int nDigits = 0;
                while (nDigits < stInterval.Length && (char.IsDigit(stInterval[nDigits]) || stInterval[nDigits] == '.'))
                    nDigits++;
                stUnit = stInterval.Substring(nDigits);
                stInterval = stInterval.Substring(0, nDigits);
            }
            double dValue;
            if (!double.TryParse(stInterval, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) || dValue < 0)
                return null;
            switch (stUnit)
            {
                case "us": return (ulong)dValue;
                case "ms": case "": return (ulong)(dValue * 1000);
                case "s": return (ulong)(dValue * 1000000);
                default: return null;
            }
        }
    }
}
