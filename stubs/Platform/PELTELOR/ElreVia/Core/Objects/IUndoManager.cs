// Stand-in for the IDE platform: the undo and redo stacks of an editor.

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUndoManager
    {
        bool CanUndo { get; }

        bool CanRedo { get; }

        void AddAction(IUndoableAction action);

        object Undo();

        object Redo();

        void Clear();

        void BeginCompoundAction(string stDescription);

        void EndCompoundAction();
    }
}
