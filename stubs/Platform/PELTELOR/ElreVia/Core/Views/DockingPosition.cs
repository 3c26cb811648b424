// Stand-in for the IDE platform: where a view docks in the main window.
using System;

namespace PELTELOR.ElreVia.Core.Views
{
    [Flags]
    public enum DockingPosition
    {
        Float = 1,
        Left = 2,
        Right = 4,
        Top = 8,
        Bottom = 16,
        Document = 32,
        All = Float | Left | Right | Top | Bottom | Document
    }
}
