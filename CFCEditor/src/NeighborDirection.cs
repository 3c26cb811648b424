using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>The direction in which a cell's neighbor is looked for (the values of <see cref="GfxDirection"/>).</summary>
    public enum NeighborDirection
    {
        Left = GfxDirection.Left,
        Up = GfxDirection.Up,
        Right = GfxDirection.Right,
        Down = GfxDirection.Down
    }
}
