namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A colour that a target display offers, as ARGB.</summary>
    public interface IVisualTargetColor
    {
        string ColorName { get; }

        uint ColorValue { get; }
    }
}
