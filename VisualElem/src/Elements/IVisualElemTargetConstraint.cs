namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A constraint of the target that the visualisation runs on (by name), active or not.</summary>
    public interface IVisualElemTargetConstraint
    {
        string Name { get; }

        bool Active { get; }
    }
}
