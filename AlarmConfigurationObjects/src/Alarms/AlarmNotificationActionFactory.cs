/*
 * Builds an AlarmNotificationAction with the given acknowledge method and no transitions yet.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{A8EA5042-02A0-4953-8709-91E7BF1B297E}")]
    public class AlarmNotificationActionFactory : IAlarmNotificationActionFactory
    {
        public IAlarmNotificationAction CreateInstance(AcknowledgeMethod method) => new AlarmNotificationAction(method);
    }
}
