/*
 * A leaf node in the find results tree that stands for one matched library browser node under its
 * library node. It never has children, and its child operations return empty values or throw. Its
 * single column value pairs an icon with the node's name followed by the chain of its ancestor
 * names. The node is read-only. ObjectGuid exposes the matched object's id so the details dialog
 * can open on it.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;
using Ifc = PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.LibManEditor
{
    partial class FindResultsNodeTreeTableNode : ITreeTableNode
    {
        #region Private members

        /// <summary>
        /// Loaded once, when the type is initialized, from an embedded resource.
        /// </summary>
        static readonly Icon ICON_EMPTYSHEET = SystemInstances.Engine.ResourceManager.GetIcon(typeof(FindResultsNodeTreeTableNode), "PELTELOR.ElreVia.LibManEditor.Resources.EmptySheet.ico");
        FindResultsLibraryTreeTableNode _parent;
        Ifc.ILibraryBrowserNode _node;
        
        #endregion

        #region Construction

        /// <summary>
        /// Both arguments are required; null throws ArgumentNullException.
        /// </summary>
        internal FindResultsNodeTreeTableNode(FindResultsLibraryTreeTableNode parent, Ifc.ILibraryBrowserNode node)
        {
            if (parent == null) throw new ArgumentNullException("parent");
            if (node == null) throw new ArgumentNullException("node");
            _parent = parent;
            _node = node;
        }

        #endregion

        #region Internal properties

        /// <summary>
        /// Read from the wrapped browser node each time it is requested.
        /// </summary>
        internal Guid ObjectGuid
        {
            get
            {
                return _node.ObjectGuid;
            }
        }

        #endregion

        #region ITreeTableNode Members

        /// <summary>
        /// Always a leaf, so there is no valid index for GetChild or SwapChildren, and GetIndex
        /// finds nothing.
        /// </summary>
        public int ChildCount
        {
            get { return 0; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            throw new ArgumentOutOfRangeException("nIndex");
        }

        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        /// <summary>
        /// Only column 0 exists. A new data object is built on every call, with black text on a
        /// transparent background.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            if (nColumnIndex != 0)
                throw new ArgumentOutOfRangeException("nColumnIndex");
            return new FindResultsNodeData(this.GetIcon(), GetName(),
                Color.Black, Color.Transparent, FontStyle.Regular);
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public ITreeTableNode Parent
        {
            get { return _parent; }
        }

        /// <summary>
        /// The node cannot be edited, so any attempt to set a value throws.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            throw new InvalidOperationException("This node is read-only.");
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            throw new ArgumentOutOfRangeException("nIndex1");
        }

        #endregion

        #region Private implementation
                    
        /// <summary>
        /// Joins the ancestor names from the root down, separated by ": ", and appends them in
        /// brackets. For a node X under B under root A, the loop yields "B" and then "A: B", giving
        /// "X [A: B]". A node with no parent returns its bare name.
        /// </summary>
        private string GetName()
        {
            Ifc.ILibraryBrowserNode node = _node;
            string stFullname = node.Name;
            string stPath = string.Empty;
            while (node.Parent != null)
            {
                node = node.Parent;
                if (stPath.Length == 0)
                {
                    stPath = node.Name;
                }
                else
                {
                    stPath = string.Format("{0}: {1}", node.Name, stPath);
                }
            }
            if (stPath.Length > 0)
            {
                return string.Format("{0} [{1}]", stFullname, stPath);
            }
            return stFullname;
        }

        /// <summary>
        /// Uses the default editor view factory for the type. If there is none, it takes the first
        /// registered factory that is not a properties editor. Returns null when neither exists.
        /// </summary>
        static IEditorViewFactory FindEditorViewFactory(Type type, Type[] embeddedTypes)
        {
            Guid guidViewFactory = SystemInstances.Engine.Frame.ViewFactoryManager.GetDefaultEditorViewFactory(type, embeddedTypes);
            if (guidViewFactory == Guid.Empty)
            {
                // try to get the first editor that supports this type (but not a properties editor)
                Guid[] guids = SystemInstances.Engine.Frame.ViewFactoryManager.GetEditorViewFactories(type, embeddedTypes);
                System.Diagnostics.Debug.Assert(guids != null);
                foreach (Guid g in guids)
                {
                    IEditorViewFactory vf2 = SystemInstances.Engine.Frame.ViewFactoryManager.GetEditorViewFactory(g);
                    System.Diagnostics.Debug.Assert(vf2 != null);
                    if (!(vf2 is IPropertiesEditorViewFactory))
                    {
                        guidViewFactory = g;
                        break;
                    }
                }
            }
            if (guidViewFactory != Guid.Empty)
            {
                return SystemInstances.Engine.Frame.ViewFactoryManager.GetEditorViewFactory(guidViewFactory);
            }
            return null;
        }

        #endregion
    }
}
