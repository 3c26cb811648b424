namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Alarm while the expression lies outside the area between the bounds.</summary>
    public interface IOutOfAreaObservation : IAreaObservation
    {
    }
}
