using System;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An element placed on a visualisation.</summary>
    public interface IVisualElem
    {
        /// <summary>Stays the same for the life of the element.</summary>
        Guid Identification { get; }

        /// <summary>The element's name in the element repository (Rectangle, Frame, Table, Trace, ...).</summary>
        string ElementName { get; }

        /// <summary>The name of the element's instance in its visualisation.</summary>
        string InstanceName { get; }

        /// <summary>The name of the element's function block type.</summary>
        string TypeName { get; }

        /// <summary>The description tree of the element's type.</summary>
        ITypeNodeTree DescriptionTree { get; }

        void Update(VisualUpdateFlags flags);

        /// <summary>Whether the element is a frame (it shows other visualisations).</summary>
        bool IsFrame { get; }

        /// <summary>What a frame shows; null for other elements.</summary>
        IVisualFrameInfo FrameInformation { get; }
    }
}
