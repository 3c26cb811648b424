namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A complex input of an element (toggle, tap).</summary>
    public interface IComplexInput
    {
        /// <summary>The name of the input's implementation (its function block).</summary>
        string ImplementationName { get; }

        string Name { get; }

        /// <summary>The description of the input's parameters.</summary>
        ITypeNodeTree DescriptionTree { get; }
    }
}
