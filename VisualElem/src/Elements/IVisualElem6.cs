namespace PELTELOR.ElreVia.VisualElem
{
    public interface IVisualElem6 : IVisualElem5
    {
        /// <summary>The number of the element, unique in its visualisation.</summary>
        int Id { get; set; }
    }
}
