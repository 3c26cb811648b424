namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Alarm whenever the expression changes its value.</summary>
    public interface IChangeObservation : IObservationType
    {
    }
}
