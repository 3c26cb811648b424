namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Makes visual elements of one kind.</summary>
    public interface IVisualElemCreator
    {
    }
}
