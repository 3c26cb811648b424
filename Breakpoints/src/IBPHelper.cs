using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Breakpoints
{
    /// <summary>Paints breakpoints as the debugger shows them.</summary>
    public interface IBPHelper
    {
        void PaintBreakpoint(IBP breakpoint, Graphics g, Rectangle rect);
    }
}
