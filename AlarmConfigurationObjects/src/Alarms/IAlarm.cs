namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>An alarm of a group: its ID, class, what it observes and its options.</summary>
    public interface IAlarm
    {
        string ID { get; set; }

        IObservationType ObservationType { get; set; }

        IAlarmClassObject AlarmClass { get; }

        void SetAlarmClass(IAlarmClassObject alarmClass);

        string LatchVariable1 { get; set; }

        string LatchVariable2 { get; set; }

        /// <summary>A boolean variable that switches the alarm off while it is TRUE.</summary>
        string Deactivation { get; set; }

        /// <summary>How long the condition must hold before the alarm is active (a time literal).</summary>
        string MinPendingTime { get; set; }

        /// <summary>The ID of the alarm that suppresses this one while it is active.</summary>
        string HigherPrioAlarm { get; set; }
    }
}
