using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A visualisation: a screen of visual elements below an application.</summary>
    public interface IVisualObject : IObject
    {
        /// <summary>The elements placed on the visualisation.</summary>
        IVisualElemList VisualElemList { get; }

        /// <summary>The extent of the elements (from the origin to the farthest right and bottom edge).</summary>
        System.Drawing.Size Size { get; }

        /// <summary>The interface of the visualisation as declaration text (VAR_IN_OUT ... END_VAR).</summary>
        /// <summary>The interface declaration (VAR_INPUT ... END_VAR blocks); setting it takes the given text.</summary>
        PELTELOR.ElreVia.TextDocument.ITextDocument Interface { get; set; }

        /// <summary>A name for a new element that no element of the visualisation has.</summary>
        string UniqueIdentifier { get; }
    }
}
