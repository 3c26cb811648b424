// Stand-in for the IDE platform: an undo manager that tells when compound actions begin and end and
// when an action was undone or redone.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUndoManager2 : IUndoManager
    {
        event EventHandler BeforeBeginCompoundAction;

        event EventHandler AfterEndCompoundAction;

        event UndoEventHandler ActionUndone;

        event UndoEventHandler ActionRedone;
    }
}
