// Stand-in for the IDE platform: a cell that was added to, changed in or removed from the graphics editor.
using System;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class GfxCellEventArgs : EventArgs
    {
        public GfxCellEventArgs(GfxCell cell)
        {
            Cell = cell;
        }

        public GfxCell Cell { get; }
    }
}
