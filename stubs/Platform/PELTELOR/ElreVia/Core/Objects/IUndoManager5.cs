// Stand-in for the IDE platform: an undo manager that tells before it undoes or redoes an action.

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUndoManager5 : IUndoManager4
    {
        event UndoEventHandler BeforeActionUndo;

        event UndoEventHandler BeforeActionRedo;
    }
}
