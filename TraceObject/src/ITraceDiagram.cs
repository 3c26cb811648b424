namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>A diagram of a trace: its name, its look and the variables it shows.</summary>
    public interface ITraceDiagram
    {
        string Name { get; set; }

        TraceDiagramAppearance Appearance { get; }

        ITraceDiagramVariableCollection Variables { get; }
    }
}
