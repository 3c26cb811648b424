using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An item of a CFC chart: element, pin, text, connection, parameter or page.</summary>
    public interface ICFCItem : ICloneable
    {
        /// <summary>Unique in its implementation object; negative until one is assigned.</summary>
        long Id { get; set; }

        /// <summary>Position and size in grid units.</summary>
        Rectangle Bounds { get; set; }

        /// <summary>The list that holds the item, or null.</summary>
        ICFCItemList OwningList { get; set; }

        /// <summary>The input assistant categories for editing the item's text, or null.</summary>
        PELTELOR.ElreVia.InputAssistant.IInputAssistantCategory[] InputAssistantCategories { get; }

        void Accept(ICFCItemVisitor visitor);
    }
}
