using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Breakpoints
{
    /// <summary>A breakpoint that was set, cleared or changed.</summary>
    public class BPEventArgs : EventArgs
    {
        public BPEventArgs(IBP breakpoint)
        {
            Breakpoint = breakpoint;
        }

        public IBP Breakpoint { get; }
    }
}
