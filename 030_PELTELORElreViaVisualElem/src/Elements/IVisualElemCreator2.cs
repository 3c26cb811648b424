namespace PELTELOR.ElreVia.VisualElem
{
    public interface IVisualElemCreator2 : IVisualElemCreator
    {
        /// <summary>A new element of the creator's kind under the instance name.</summary>
        IVisualElem CreateVisualElement(string stInstanceName);
    }
}
