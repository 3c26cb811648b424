using System;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An element placed on a visualisation.</summary>
    public interface IVisualElem
    {
        /// <summary>Stays the same for the life of the element.</summary>
        Guid Identification { get; }

        /// <summary>The visualisation object that holds the element.</summary>
        Guid OwningObjectGuid { get; set; }

        /// <summary>The element's name in the element repository (Rectangle, Frame, Table, Trace, ...).</summary>
        string ElementName { get; }

        /// <summary>The name of the element's instance in its visualisation.</summary>
        string InstanceName { get; set; }

        /// <summary>The name of the element's function block type.</summary>
        string TypeName { get; }

        /// <summary>The description tree of the element's type.</summary>
        ITypeNodeTree DescriptionTree { get; }

        void Update(VisualUpdateFlags flags);

        /// <summary>Whether the element is a frame, which shows other visualisations.</summary>
        bool IsFrame { get; }

        /// <summary>For a frame, the visualisations it shows; else null.</summary>
        IVisualFrameInfo FrameInformation { get; }

        /// <summary>The inputs configured on the element.</summary>
        IInputConfiguration InputConfiguration { get; }

        /// <summary>The member of the path, or null.</summary>
        IVisualElemMember GetVisualElemMember(string stPath);

        /// <summary>The element's place and size on its visualisation.</summary>
        void GetRect(ref System.Drawing.Rectangle rect, bool bAbsolute, bool bWithBorder);
    }
}
