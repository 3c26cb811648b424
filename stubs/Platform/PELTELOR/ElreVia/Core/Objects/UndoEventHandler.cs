// Stand-in for the IDE platform: the handler of the undo manager's events.

namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void UndoEventHandler(object sender, UndoEventArgs e);
}
