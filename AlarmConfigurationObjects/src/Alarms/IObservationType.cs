namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>What an alarm observes: an expression and when it counts as an alarm.</summary>
    public interface IObservationType
    {
        string Expression { get; set; }
    }
}
