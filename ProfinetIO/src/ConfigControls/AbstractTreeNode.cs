/*
 * Serves as the base node for a tree-table model. It keeps an ordered child list, a parent and the
 * model, and tells the model through RaiseInserted or RaiseRemoved whenever a child is added,
 * inserted or removed. Subclasses supply column values through GetValue and SetValue, and may
 * override IsEditable, which defaults to false.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    public abstract class AbstractTreeNode : ITreeTableNode
    {
        protected List<ITreeTableNode> _children = new List<ITreeTableNode>();
        protected ITreeTableModel _model;
        protected ITreeTableNode _parent;

        public AbstractTreeNode(ITreeTableModel treeTableModel, ITreeTableNode parent)
        {
            _model = treeTableModel;
            _parent = parent;
        }

        internal List<ITreeTableNode> ChildNodes
        {
            get { return _children; }
        }

        /// <summary>
        /// Leaves the model and parent null. Such a node gets them only when it is added to a
        /// parent through AddChild(AbstractTreeNode) or InsertChild; adding children to it before
        /// then fails on the null model.
        /// </summary>
        public AbstractTreeNode()
	    {
            
	    }
        /// <summary>
        /// Copies the model and parent into the child before the shared add, so the child can raise
        /// events for its own children later.
        /// </summary>
        public void AddChild(AbstractTreeNode child)
        {
            child._model = _model;
            child._parent = this;
            AddChild((ITreeTableNode)child);
        }

        /// <summary>
        /// This overload does not set the child's parent or model. The reported index is IndexOf
        /// after appending, which is the last position unless the same child was already in the
        /// list.
        /// </summary>
        public void AddChild(ITreeTableNode child)
        {
            _children.Add(child);
            TreeTableModelEventArgs ttmea = new TreeTableModelEventArgs(this, GetIndex(child), child);
            _model.RaiseInserted(ttmea);
        }

        /// <summary>
        /// List.Insert throws for an index below zero or above ChildCount.
        /// </summary>
        public void InsertChild(int index, AbstractTreeNode child)
        {
            child._model = _model;
            child._parent = this;
            _children.Insert(index, child);
            TreeTableModelEventArgs ttmea = new TreeTableModelEventArgs(this, GetIndex(child), child);
            _model.RaiseInserted(ttmea);
        }

        internal void RemoveChild(ITreeTableNode child)
        {
            // The index is taken before removal, so the event reports where the child was. A child
            // that is not in the list is ignored.
            int idx = GetIndex(child);
            if (idx >= 0)
            {
                _children.Remove(child);
                TreeTableModelEventArgs ttmea = new TreeTableModelEventArgs(this, idx, child);
                _model.RaiseRemoved(ttmea);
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

        public ITreeTableNode GetChild(int nIndex)
        {
            return _children[nIndex];
        }

        public int GetIndex(ITreeTableNode node)
        {
            return _children.IndexOf(node);
        }

        public virtual bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public ITreeTableNode Parent
        {
            get { return _parent; }
        }

        public abstract object GetValue(int nColumnIndex);

        public abstract void SetValue(int nColumnIndex, object value);

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }

    }


}
