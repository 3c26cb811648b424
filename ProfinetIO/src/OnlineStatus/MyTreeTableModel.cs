/*
 * Tree-table nodes for an online status view: AbstractTreeNode holds an ordered child list, the
 * model and the parent, and reports every insert or removal to the model with the parent, the
 * child's index and the child. DiagNode shows one alarm notification as a read-only row. Its
 * sequence number and message are only filled once DiagFactory is assigned, which parses the alarm
 * specifier and asks the factory for the message text. Until then, column 3 yields an empty
 * string.
 */
using System;

using PELTELOR.ElreVia.Controls.Controls;
using System.Collections.Generic;
using PELTELOR.ElreVia.ProfinetIO.Config;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProfinetIO.OnlineStatus
{
    using Controls = PELTELOR.ElreVia.Controls.Controls;

    #region Nodes
    public abstract class AbstractTreeNode : Controls.ITreeTableNode
    {
        protected List<Controls.ITreeTableNode> _children = new List<Controls.ITreeTableNode>();
        protected Controls.ITreeTableModel _model;
        protected Controls.ITreeTableNode _parent;

        public AbstractTreeNode(Controls.ITreeTableModel treeTableModel, Controls.ITreeTableNode parent)
        {
            _model = treeTableModel;
            _parent = parent;
        }
        /// <summary>
        /// Leaves model and parent null. AddChild or InsertChild on another node sets them, and
        /// this must happen before this node gets children of its own, because adding a child calls
        /// _model.
        /// </summary>
        public AbstractTreeNode()
        {
        }

        /// <summary>
        /// Gives the child this node's model and parent so its own inserts reach the same model.
        /// The cast picks the interface overload, which does the add and raises the event, instead
        /// of calling this method again.
        /// </summary>
        public void AddChild(AbstractTreeNode child)
        {
            child._model = _model;
            child._parent = this;
            AddChild(child as Controls.ITreeTableNode);
           }
        /// <summary>
        /// Appends at the end and reports the index from IndexOf. That is the first occurrence, so
        /// a child added twice reports its earlier position. Children that are not AbstractTreeNode
        /// keep whatever model and parent they had.
        /// </summary>
        public void AddChild(Controls.ITreeTableNode child)
        {
            _children.Add(child);
            TreeTableModelEventArgs e = new TreeTableModelEventArgs(this, GetIndex(child), child);
            _model.RaiseInserted(e);
        }
        /// <summary>
        /// Index must be 0 to ChildCount, or List.Insert throws ArgumentOutOfRangeException.
        /// </summary>
        public void InsertChild(int index, AbstractTreeNode child)
        {
            child._model = _model;
            child._parent = this;
            _children.Insert(index, child);

            TreeTableModelEventArgs e = new TreeTableModelEventArgs(this, GetIndex(child), child);
            _model.RaiseInserted(e);
            }
        /// <summary>
        /// The index is read before removal so the event reports where the child was. A child that
        /// is not in the list is ignored and raises no event.
        /// </summary>
        internal void RemoveChild(Controls.ITreeTableNode child)
        {
            int index = GetIndex(child);
            if (index >= 0)
            {
                _children.Remove(child);
                TreeTableModelEventArgs e = new TreeTableModelEventArgs(this, index, child);
                _model.RaiseRemoved(e);
            }
        }
        public bool HasChildren
        {
            get { return ChildCount > 0; }
        }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        public Controls.ITreeTableNode GetChild(int nIndex)
        {
            return _children[nIndex];
        }

        public int GetIndex(Controls.ITreeTableNode node)
        {
            return _children.IndexOf(node);
        }

        public virtual bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public abstract object GetValue(int nColumnIndex);

        public abstract void SetValue(int nColumnIndex, object value);

        public Controls.ITreeTableNode Parent
        {
            get { return _parent; }
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }
    }
    #endregion

    internal class DiagNode : AbstractTreeNode
    {
        private PELTELOR.ElreVia.ProfinetIO.OnlineServices.AlarmNotification alarm;
        internal PELTELOR.ElreVia.ProfinetIO.OnlineServices.AlarmNotification Alarm
        {
            get { return alarm; }
        }
        private string message = string.Empty;
        private AlarmSpecifier alarmSpecifier;
        public DiagNode(PELTELOR.ElreVia.ProfinetIO.OnlineServices.AlarmNotification alarm, Controls.ITreeTableModel treeTableModel, Controls.ITreeTableNode parent)
            : base(treeTableModel, parent)
        {
            this.alarm = alarm;
        }

        private PELTELOR.ElreVia.ProfinetIO.OnlineServices.DiagMessageFactory _diagFactory;
        internal PELTELOR.ElreVia.ProfinetIO.OnlineServices.DiagMessageFactory DiagFactory
        {
            get { return _diagFactory; }
            // The field is stored first because GetAlarmData reads DiagFactory. Assigning it also
            // reparses the alarm, so columns 0 and 3 are refreshed on every set.
            set { _diagFactory = value;
                GetAlarmData(alarm); }
        }
        #region ITreeTableNode Members


        /// <summary>
        /// Columns are 0 sequence number, 1 alarm time as text, 2 alarm type, 3 message. Any other
        /// index gives an empty string.
        /// </summary>
        public override object GetValue(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case 1:
                    return alarm.AlarmTime.ToString();
                case 2:
                    return alarm.AlarmType;
                case 0:
                    return alarmSpecifier.SequenceNumber;
                case 3:
                    return message;
                default:
                    return string.Empty;

            }
        }

        /// <summary>
        /// Edits are dropped; IsEditable returns false for every column.
        /// </summary>
        public override void SetValue(int nColumnIndex, object value)
        {
        }

        private void GetAlarmData(PELTELOR.ElreVia.ProfinetIO.OnlineServices.AlarmNotification alarm)
        {
            alarmSpecifier = new AlarmSpecifier(alarm.AlarmSpecifier);
           message = DiagFactory.GetErrorMessage(alarm); 
        }


        #endregion
    }
}
