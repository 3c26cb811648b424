namespace PELTELOR.ElreVia.VisualElemRepository
{
    /// <summary>The repository of the installed visual elements and inputs (a system instance of the element repository).</summary>
    public interface IVisualElementRepository
    {
        /// <summary>The installed element of the type name, or null.</summary>
        IVisualElementInformation FindInstalledElement(string stTypeName);

        /// <summary>The installed input of the implementation name, or null.</summary>
        IVisualElementInputInformation FindInstalledInput(string stImplementationName);

        /// <summary>Every installed element.</summary>
        IVisualElementIdentification[] AllInstalledElements { get; }
    }

    /// <summary>An installed element.</summary>
    public interface IVisualElementInformation
    {
        string TypeName { get; }
    }

    /// <summary>An installed element by its name in the repository and its type name.</summary>
    public interface IVisualElementIdentification : IVisualElementInformation
    {
        string Name { get; }
    }

    /// <summary>An installed element that an HTML5 control presents.</summary>
    public interface IHtml5VisualElementIdentification : IVisualElementIdentification
    {
    }

    /// <summary>An installed input (complex input configuration).</summary>
    public interface IVisualElementInputInformation
    {
        string ImplementationName { get; }
    }

    public interface IVisualElementInputInformation5 : IVisualElementInputInformation
    {
        bool HasAttribute(string stName);
    }
}
