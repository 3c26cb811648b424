// Stand-in for the IDE platform: the action that the undo manager is about to undo or redo.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class UndoEventArgs : EventArgs
    {
        public UndoEventArgs(IUndoableAction action)
        {
            Action = action;
        }

        public IUndoableAction Action { get; private set; }
    }
}
