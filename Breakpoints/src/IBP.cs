using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Breakpoints
{
    /// <summary>A breakpoint of an online application at a position of an object.</summary>
    public interface IBP
    {
        /// <summary>The position in the object (the item id and the offset, as PositionHelper combines them).</summary>
        long Position { get; }

        bool IsEnabled { get; }
    }
}
