using System.Collections.Generic;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Collects, while it visits an element's description tree, what an HTML5 control of the element is initialised with.</summary>
    public interface INativeElementVisitor : ITypeNodeVisitor
    {
        IVisualElem CurrentElement { get; set; }

        /// <summary>The element's description, or null when the element is no HTML5 control.</summary>
        INativeElementDescription GetNativeElementDescription(IVisualElem elem);
    }

    public interface INativeElementDescription
    {
        IEnumerable<INativeElementMethod> InitMethods { get; }
    }

    /// <summary>A method of the control called at its start, with the values of its parameters as script text.</summary>
    public interface INativeElementMethod
    {
        string Name { get; }

        IEnumerable<string> Parameters { get; }
    }
}
