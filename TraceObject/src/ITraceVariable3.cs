namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>A recorded variable with its graph settings.</summary>
    public interface ITraceVariable3 : ITraceVariable
    {
        int GraphColor { get; set; }
    }
}
