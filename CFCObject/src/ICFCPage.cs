/*
 * Declares a chart page as an item with name and description text items and a settable margin
 * width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A page of a page-oriented chart.</summary>
    public interface ICFCPage : ICFCItem
    {
        /// <summary>
        /// Has no setter, so the name is changed through the returned text item's settable Text.
        /// </summary>
        ICFCText Name { get; }

        ICFCText Description { get; }

        int MarginWidth { get; set; }
    }
}
