using System.Drawing;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Makes the creators of complex inputs by the inputs' implementation names (Visu_ToggleInput).</summary>
    public interface IComplexInputCreatorFactory
    {
        IComplexInputCreator CreateInstance(string stImplementationName);
    }

    /// <summary>Describes a complex input that an element creator gives the element.</summary>
    public interface IComplexInputCreator
    {
        string ImplementationName { get; }
    }

    /// <summary>A toggle input: each click inverts the variable.</summary>
    public interface IToggleCreator : IComplexInputCreator
    {
        string Variable { get; set; }
    }

    /// <summary>A creator of elements that have a place.</summary>
    public interface IRectangularElementCreator : IVisualElemCreator
    {
        Rectangle Position { get; set; }

        Point Center { get; set; }
    }

    /// <summary>A creator of elements that show a text.</summary>
    public interface ITextElementCreator : IVisualElemCreator
    {
        string Text { get; set; }
    }
}
