/*
 * The contract for a cell that draws an element: the allowed pin-count range on each side, the
 * name text, and navigation from a pin cell to its text and from a text cell to a neighbouring
 * cell in a given direction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>A cell that shows an element with its pins and texts.</summary>
    internal interface ICFCBasicElementCell : IGfxCell
    {
        int MinInputPinCount { get; }

        int MaxInputPinCount { get; }

        int MinOutputPinCount { get; }

        int MaxOutputPinCount { get; }

        ICFCTextCell NameTextCell { get; }

        ICFCTextCell GetTextCellForPinCell(ICFCPinCell pinCell);

        IGfxCell GetNeighborCellOfTextCell(ICFCTextCell textCell, NeighborDirection direction);
    }
}
