namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A variable of a visualisation's interface.</summary>
    public interface IVisualInterfaceVariable2
    {
        string Name { get; }

        string Type { get; }
    }
}
