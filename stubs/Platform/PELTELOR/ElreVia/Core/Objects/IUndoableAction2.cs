// Stand-in for the IDE platform: an undoable change that says whether it can be undone or redone now.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUndoableAction2 : IUndoableAction
    {
        bool CheckUndo();

        bool CheckRedo();
    }
}
