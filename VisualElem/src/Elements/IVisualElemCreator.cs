namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Makes visual elements of one kind.</summary>
    public interface IVisualElemCreator
    {
        /// <summary>A new element of the creator's kind under the instance name.</summary>
        IVisualElem CreateVisualElement(string stInstanceName);

        /// <summary>The element made next gets the input that the creator makes.</summary>
        void AddComplexInput(IComplexInputCreator complexInputCreator);
    }
}
