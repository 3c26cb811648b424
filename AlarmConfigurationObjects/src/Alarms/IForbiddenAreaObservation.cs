namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Alarm while the expression lies inside the area between the bounds.</summary>
    public interface IForbiddenAreaObservation : IAreaObservation
    {
    }
}
