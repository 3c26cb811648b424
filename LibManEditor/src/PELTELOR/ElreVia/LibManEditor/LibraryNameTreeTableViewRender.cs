/*
 * Renders library names in the tree with the base icon-and-label renderer. System libraries are
 * drawn in gray and all other nodes in black. The model is required and stored.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.LibManEditor
{
    class LibraryNameTreeTableViewRender : IconLabelTreeTableViewRenderer
    {
        public LibraryNameTreeTableViewRender(LibraryTreeModel model) : base(false) 
        {
            if (model == null)
                throw new ArgumentNullException("model");
            _model = model;
        }

        LibraryTreeModel _model;

        #region Overridables
        
        /// <summary>
        /// Nodes that are not LibraryTreeNode instances fall through to black. A new brush is
        /// created on every call.
        /// </summary>
        protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            LibraryTreeNode w = node.View.GetModelNode(node) as LibraryTreeNode;
            if (w != null && w.SystemLibrary)
                return new SolidBrush(Color.Gray);
            return new SolidBrush(Color.Black);
        }
        #endregion
    }
}
