namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Makes creators: of elements like a template element, or of frames.</summary>
    public interface IVisualElemCreatorFactory
    {
        IVisualElemCreator CreateInstance(IVisualElem template);

        IVisualElemCreator CreateInstance(string stTypeName);

        IFrameCreator2 CreateFrameCreator(System.Drawing.Rectangle rect);
    }
}
