using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>An alarm class: what happens when an alarm of the class changes its state.</summary>
    public interface IAlarmClassObject : IObject
    {
        IAlarmNotificationAction[] NotificationActions { get; }

        void AddNotificationAction(IAlarmNotificationAction action);

        void RemoveNotificationActionAt(int nIndex);
    }
}
