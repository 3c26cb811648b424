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

        /// <summary>The repository source that holds the element (null: the visualisation library's own).</summary>
        IRepositorySource Source { get; }
    }

    /// <summary>A folder of the element repository.</summary>
    public interface IRepositorySource
    {
        string RootFolder { get; }
    }

    /// <summary>An installed element that an HTML5 control presents.</summary>
    public interface IHtml5VisualElementIdentification : IVisualElementIdentification
    {
        string Company { get; }

        string Version { get; }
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

    public interface IVisualElementInputInformation6 : IVisualElementInputInformation5
    {
    }
}

namespace PELTELOR.ElreVia.VisualElemRepository
{
    /// <summary>An installed input with the methods of its function block.</summary>
    public interface IVisualElementInputInformation2 : IVisualElementInputInformation
    {
        IVisualElementInputMethod[] Methods { get; }
    }

    /// <summary>A method of an installed input's function block.</summary>
    public interface IVisualElementInputMethod
    {
        string MethodName { get; }

        /// <summary>The method of the visualisation's inputs block that calls this one (null: none calls it).</summary>
        string EventMethod { get; }

        IVisualElementInputVariable[] Variables { get; }
    }

    /// <summary>A variable of an input's method.</summary>
    public interface IVisualElementInputVariable
    {
        string Name { get; }

        PELTELOR.ElreVia.Core.LanguageModel.Operator VariableType { get; }

        bool HasAttribute(string stName);
    }
}
