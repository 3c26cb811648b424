namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Makes the notification actions of alarm classes.</summary>
    public interface IAlarmNotificationActionFactory
    {
        IAlarmNotificationAction CreateInstance(AcknowledgeMethod method);
    }
}
