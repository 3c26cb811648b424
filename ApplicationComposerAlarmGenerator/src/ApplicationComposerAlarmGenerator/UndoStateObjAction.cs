/*
 * Wraps two caller-supplied delegates as one undoable step: Undo runs the undo delegate, Redo runs
 * the redo delegate, and both return null.
 */
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace ApplicationComposerAlarmGenerator
{
    class UndoStateObjAction : IUndoableAction
    {
        private Proc0 m_redo;
        private Proc0 m_undo;
        private string m_stDescription;

        public UndoStateObjAction(Proc0 redo, Proc0 undo, string stDescription)
        {
            m_redo = redo;
            m_undo = undo;
            m_stDescription = stDescription;
        }
        public string Description
        {
            get { return m_stDescription; }
        }

        public object Undo()
        {
            m_undo.Invoke();
            return null;
        }

        public object Redo()
        {
            m_redo.Invoke();
            return null;
        }

        /// <summary>
        /// Refuses every merge, whatever action is passed in, so this instance never absorbs
        /// another action.
        /// </summary>
        public bool Merge(IUndoableAction action)
        {
            return false;
        }
    }
}
