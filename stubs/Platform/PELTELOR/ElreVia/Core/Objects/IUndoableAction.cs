// Stand-in for the IDE platform: a change that an editor's undo manager can undo and redo.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUndoableAction
    {
        string Description { get; }

        object Undo();

        object Redo();

        bool Merge(IUndoableAction action);
    }
}
