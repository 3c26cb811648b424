namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>The changes of an alarm's state that a notification action may react to.</summary>
    public enum AlarmStateTransition
    {
        TransIn,
        TransRetain,
    }
}
