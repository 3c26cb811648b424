namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>What a notification action executes.</summary>
    public interface INotifiable
    {
    }
}
