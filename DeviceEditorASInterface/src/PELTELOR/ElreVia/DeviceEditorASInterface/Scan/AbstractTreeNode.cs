/*
 * Base for tree-table nodes that keeps the model, the parent and an ordered child list. Each
 * change to the child list is made first and then reported to the model as an insert or remove
 * event carrying the child's index, so views attached to the model can update. Subclasses supply
 * the cell values through GetValue and SetValue.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Scan
{
    /// <summary>
    /// Abstract class that supports methods and properties used in multiple ASiTreeNodeTypes.
    /// </summary>
    public abstract class AbstractTreeNode : ITreeTableNode
    {
        protected ITreeTableModel _model;
        protected ITreeTableNode _parent;
        protected List<ITreeTableNode> _children = new List<ITreeTableNode>();

        /// <summary>
        /// The parameterless constructor leaves model and parent unset; a parent's typed AddChild
        /// or InsertChild assigns both.
        /// </summary>
        public AbstractTreeNode( ITreeTableModel treeTableModel, ITreeTableNode parent ) { _model = treeTableModel; _parent = parent; }

        public AbstractTreeNode() { }

        /// <summary>
        /// Adopts the child by giving it this node's model and parent before adding, whereas the
        /// untyped overload below leaves the child's links as they were.
        /// </summary>
        public void AddChild( AbstractTreeNode child )
        {
            child._model = _model;
            child._parent = this;
            AddChild( child as ITreeTableNode );
        }

        /// <summary>
        /// Adds the specified child to the list of child nodes, fires an TreeTableModelInsert event
        /// to inform the model, that a child was added.
        /// </summary>
        /// <param name="child"></param>
        public void AddChild( ITreeTableNode child )
        {
            _children.Add( child );

            // The index is read after the add, so it is the new last position, for example 2 for a
            // third child; a node already in the list reports its first occurrence instead.
            TreeTableModelEventArgs e = new TreeTableModelEventArgs( this, GetIndex( child ), child );
            _model.RaiseInserted( e );
        }

        public void InsertChild( int index, AbstractTreeNode child )
        {
            child._model = _model;
            child._parent = this;

            // List.Insert throws ArgumentOutOfRangeException for an index above ChildCount, so no
            // event is raised in that case.
            _children.Insert( index, child );

            TreeTableModelEventArgs e = new TreeTableModelEventArgs( this, GetIndex( child ), child );
            _model.RaiseInserted( e );
        }

        /// <summary>
        /// Removes the specified child from the list and fires a Remove event.
        /// </summary>
        /// <param name="child"></param>
        internal void RemoveChild( ITreeTableNode child )
        {
            // The index is taken before removal because IndexOf returns -1 afterwards; a node that
            // is not a child is ignored and raises no event.
            int index = GetIndex( child );
            if ( index >= 0 )
            {
                _children.Remove( child );

                TreeTableModelEventArgs e = new TreeTableModelEventArgs( this, index, child );
                _model.RaiseRemoved( e );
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

        public ITreeTableNode GetChild( int nIndex )
        {
            return _children[ nIndex ];
        }

        public int GetIndex( ITreeTableNode node )
        {
            return _children.IndexOf( node );
        }

        /// <summary>
        /// By default no cell is editable unless a subclass overrides this.
        /// </summary>
        public virtual bool IsEditable( int nColumnIndex )
        {
            return false;
        }

        public ITreeTableNode Parent
        {
            get
            {
                return _parent;
            }
        }

        public void SwapChildren( int nIndex1, int nIndex2 )
        {

        }

        public abstract object GetValue( int nColumnIndex );
        public abstract void SetValue( int nColumnIndex, object value );

    }
}
