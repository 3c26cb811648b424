namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An element whose description tree depends on the use.</summary>
    public interface IVisualElem9 : IVisualElem5
    {
        ITypeNodeTree GetDescriptionTree(VisualTargetType targetType);
    }
}
