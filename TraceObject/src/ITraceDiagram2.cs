namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>A diagram that can be hidden.</summary>
    public interface ITraceDiagram2 : ITraceDiagram
    {
        bool Visible { get; set; }
    }
}
