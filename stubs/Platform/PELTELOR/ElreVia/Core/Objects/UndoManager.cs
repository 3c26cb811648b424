// Stand-in for the IDE platform: the undo manager that editors create by its type GUID: two stacks of
// actions, actions between BeginCompoundAction and EndCompoundAction undone and redone as one.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    [TypeGuid("{80B00ACE-B8B1-454a-83F8-F96F29308EC6}")]
    public class UndoManager : IUndoManager5
    {
        private readonly Stack<List<IUndoableAction>> _undo = new Stack<List<IUndoableAction>>();
        private readonly Stack<List<IUndoableAction>> _redo = new Stack<List<IUndoableAction>>();
        private List<IUndoableAction> _compound;
        private int _nCompoundDepth;

        public event UndoEventHandler BeforeActionUndo;

        public event UndoEventHandler BeforeActionRedo;

        public event System.EventHandler BeforeBeginCompoundAction;

        public event System.EventHandler AfterEndCompoundAction;

        public event System.EventHandler AfterEndCompoundAction2;

        public event UndoEventHandler ActionUndone;

        public event UndoEventHandler ActionRedone;

        public bool CanUndo { get { return _undo.Count > 0; } }

        public bool CanRedo { get { return _redo.Count > 0; } }

        public void AddAction(IUndoableAction action)
        {
            _redo.Clear();
            if (_compound != null)
            {
                _compound.Add(action);
                return;
            }
            if (_undo.Count > 0 && _undo.Peek().Count == 1 && _undo.Peek()[0].Merge(action))
                return;
            _undo.Push(new List<IUndoableAction> { action });
        }

        /// <summary>Undoes the last step, its actions in reverse order; returns what its last undone action returned.</summary>
        public object Undo()
        {
            List<IUndoableAction> step = _undo.Pop();
            object result = null;
            for (int i = step.Count - 1; i >= 0; i--)
            {
                BeforeActionUndo?.Invoke(this, new UndoEventArgs(step[i]));
                result = step[i].Undo();
                ActionUndone?.Invoke(this, new UndoEventArgs(step[i]));
            }
            _redo.Push(step);
            return result;
        }

        public object Redo()
        {
            List<IUndoableAction> step = _redo.Pop();
            object result = null;
            foreach (IUndoableAction action in step)
            {
                BeforeActionRedo?.Invoke(this, new UndoEventArgs(action));
                result = action.Redo();
                ActionRedone?.Invoke(this, new UndoEventArgs(action));
            }
            _undo.Push(step);
            return result;
        }

        public void Clear()
        {
            _undo.Clear();
            _redo.Clear();
        }

        public void BeginCompoundAction(string stDescription)
        {
            if (_nCompoundDepth++ > 0)
                return;
            BeforeBeginCompoundAction?.Invoke(this, System.EventArgs.Empty);
            _compound = new List<IUndoableAction>();
        }

        public void EndCompoundAction()
        {
            if (_nCompoundDepth == 0 || --_nCompoundDepth > 0)
                return;
            List<IUndoableAction> step = _compound;
            _compound = null;
            if (step.Count > 0)
                _undo.Push(step);
            AfterEndCompoundAction?.Invoke(this, System.EventArgs.Empty);
            AfterEndCompoundAction2?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
