namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A complex input of an element (toggle, tap).</summary>
    public interface IComplexInput
    {
    }
}
