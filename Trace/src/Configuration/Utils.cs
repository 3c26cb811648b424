using PELTELOR.ElreVia.TraceObject;

namespace PELTELOR.ElreVia.Trace.Configuration.Common
{
    internal static class Utils
    {
        /// <summary>A variable that is switched off is not recorded (a blank one is recorded as nothing).</summary>
        internal static bool IsEnabled(ITraceVariable variable)
        {
            return variable != null && variable.Enabled;
        }
    }
}
