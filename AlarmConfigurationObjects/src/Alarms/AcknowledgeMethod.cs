namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>How an alarm of a class is acknowledged.</summary>
    public enum AcknowledgeMethod
    {
        AckStateModel,
    }
}
