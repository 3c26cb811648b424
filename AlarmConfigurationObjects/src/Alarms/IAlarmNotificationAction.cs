namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>What an alarm class executes on the state changes it is relevant for.</summary>
    public interface IAlarmNotificationAction
    {
        INotifiable Executable { get; set; }

        AlarmStateTransition[] RelevantTransitions { get; }

        void AddRelevantTransition(AlarmStateTransition transition);

        string Deactivation { get; set; }
    }
}
