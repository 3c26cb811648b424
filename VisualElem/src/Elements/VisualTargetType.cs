namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>For which use an element describes itself.</summary>
    public enum VisualTargetType
    {
        Runtime
    }
}
