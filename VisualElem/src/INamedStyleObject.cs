namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An entry of the visual style that an element refers to by name.</summary>
    public interface INamedStyleObject
    {
        string CanonicalName { get; }
    }
}
