namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    /// <summary>Calls a function block instance (that implements the alarm manager's notifiable interface).</summary>
    public interface ICallNotifiable : INotifiable
    {
        string FunctionblockInstance { get; set; }

        string AdditionalParameterStructure { get; set; }
    }
}
