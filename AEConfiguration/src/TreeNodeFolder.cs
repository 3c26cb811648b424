/*
 * Provides the browse-tree nodes below the OPC server node. AbstractTreeNodeBrowseElement wraps
 * one BrowseElement from the server, together with its model and parent, and supplies read-only,
 * childless defaults. TreeNodeFolder fills its children on demand: Browse climbs to the root
 * server node, asks the server for the elements under the folder's item name, and appends a folder
 * node or a symbol node for each one. Folders switch to the connected icon when a symbol is
 * registered through AddConnectedSymbol or when a connected item's name starts with the folder's
 * item name.
 */
using System;
using System.Collections.Generic;
using Opc.Da;
using PELTELOR.ElreVia.Controls.Controls;
using System.Collections;
using System.Drawing;
using System.Threading;

namespace AEConfiguration
{
    public abstract class AbstractTreeNodeBrowseElement : ITreeTableNode
    {
        protected BrowseElement _element;
        protected ModelSymbols _model;
        protected ITreeTableNode _parent;

        public abstract object GetValue(int nColumnIndex);

        public AbstractTreeNodeBrowseElement(BrowseElement element, ModelSymbols model, ITreeTableNode parent)
        {
            this._element = element;
            this._model = model;
            this._parent = parent;
        }

        #region ITreeTableNode Members

        public virtual int ChildCount
        {
            get { return -1; }
        }

        public virtual ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public virtual int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        public virtual bool HasChildren
        {
            get { return false; }
        }

        /// <summary>
        /// Browse nodes are never editable, and SetValue ignores its input.
        /// </summary>
        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public ITreeTableNode Parent
        {
            get { return _parent; }
        }

        public void SetValue(int nColumnIndex, object value)
        {
        }


        public void SwapChildren(int nIndex1, int nIndex2)
        {
            
        }

        #endregion
    }

    public class TreeNodeFolder : AbstractTreeNodeBrowseElement , IBrowableTreeNode
    {
        /// <summary>
        /// Symbol nodes registered through AddConnectedSymbol, kept without duplicates; a non-empty
        /// list makes ChildConnected true.
        /// </summary>
        List<TreeNodeSymbol> _announcedConnectedSymbols = new List<TreeNodeSymbol>();
        ArrayList _children = new ArrayList();
        /// <summary>
        /// One-slot semaphore, so only one Browse runs on this folder at a time.
        /// </summary>
        private System.Threading.Semaphore _semaphorConnection = new Semaphore(1, 1);

        public TreeNodeFolder(BrowseElement element, ModelSymbols model, ITreeTableNode parent) : base(element, model, parent) 
        {

        }

        /// <summary>
        /// Searches depth-first: a symbol found inside a subfolder is returned at once, while a
        /// match among this folder's own symbol nodes is held in the result variable as the scan
        /// goes on. Only children that have already been browsed are searched.
        /// </summary>
        public TreeNodeSymbol GetTreeNodeSymbol(string stName)
        {
            TreeNodeSymbol treeNodeSymbol = null;
            AbstractTreeNodeBrowseElement currentNode;
            IEnumerator enum_ = this._children.GetEnumerator();
            try
            {
                while (enum_.MoveNext())
                {
                    currentNode = (AbstractTreeNodeBrowseElement)enum_.Current;
                    if (currentNode is TreeNodeFolder)
                    {
                        treeNodeSymbol = ((TreeNodeFolder)currentNode).GetTreeNodeSymbol(stName);
                        if (treeNodeSymbol != null) return treeNodeSymbol;
                    }
                    else
                    {
                        if (((TreeNodeSymbol)currentNode).Element.ItemName == stName)
                        {
                            treeNodeSymbol = currentNode as TreeNodeSymbol;
                            
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = enum_ as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            return treeNodeSymbol;
        }

        /// <summary>
        /// Climbs Parent links until a node has no parent and treats that node as the server node;
        /// this holds because ModelSymbols adds the server node as its one root and that node's
        /// Parent is null.
        /// </summary>
        private Server GetServer()
        {
            ITreeTableNode parent = this.Parent;
            while (parent.Parent != null)
            {
                parent = parent.Parent;
            }
            return ((TreeNodeOpcServer)parent).Server;
        }

        public void Browse()
        {
                // The semaphore is taken before the try block, and every return inside the try
                // still reaches the Release in finally.
                _semaphorConnection.WaitOne();
                // get handle to server.
                Server server = GetServer();
            
                BrowseElement[] browseElements;
                BrowseFilters filters;
                BrowsePosition position = null;
            try
            {
                if (!server.IsConnected) return;
            
                // return all tag and container branches.
                filters = new BrowseFilters();

                filters.MaxElementsReturned = 0;
                filters.ReturnAllProperties = true;
                filters.ReturnPropertyValues = false;

                // Browses under this folder's own item name and asks for every property of each
                // element, but not the property values.
                browseElements = server.Browse(
                    new Opc.Dx.ItemIdentifier(this._element.ItemName),
                    filters,
                    out position);

                // Any exception from the browse is swallowed, leaving whatever children were added
                // before it.
                if (browseElements != null)
                {
                    if (browseElements != null)
                    {
                        foreach (BrowseElement element in browseElements)
                        {
                            bool bIsFolder = element.HasChildren;
                            AbstractTreeNodeBrowseElement node = null;

                            // Whether a child becomes a folder or a symbol node depends only on
                            // the element's HasChildren flag.
                            if (bIsFolder) node = new TreeNodeFolder(element, this._model, this);
                            else node = new TreeNodeSymbol(element, this._model, this);

                            // Children are appended without model insert events, unlike the
                            // server-level Browse.
                            this._children.Add(node);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                _semaphorConnection.Release();
            }
        }

        public override int ChildCount
        {
            get {  return _children.Count;  }
        }

        public override int GetIndex(ITreeTableNode node)
        {
            return _children.IndexOf(node);
        }

        public override ITreeTableNode GetChild(int nIndex)
        {
            return _children[nIndex] as ITreeTableNode;
        }

        /// <summary>
        /// Comes from the server's element, so a folder can report children before Browse has
        /// loaded any; IsFilled tells whether they are loaded.
        /// </summary>
        public override bool HasChildren
        {
            get { return  _element.HasChildren; }
        }

        public void AddConnectedSymbol(TreeNodeSymbol symbol)
        {
            if (!this._announcedConnectedSymbols.Contains(symbol))
            {
                this._announcedConnectedSymbols.Add(symbol);
                // Raises a change for this folder at its index in its parent so its icon can be
                // redrawn; e.g. a folder that is the parent's third child is reported at index 2.
                this._model.RaiseChanged(new TreeTableModelEventArgs(this.Parent, this.Parent.GetIndex(this), this));
            }       
        }

        public bool RemoveConnectedSymbol(TreeNodeSymbol symbol)
        {
            bool bRes = false;
            if (this._announcedConnectedSymbols.Contains(symbol))
            {
                this._announcedConnectedSymbols.Remove(symbol);
                // Raises the same change as AddConnectedSymbol; an unregistered symbol gives false
                // and raises nothing.
                this._model.RaiseChanged(new TreeTableModelEventArgs(this.Parent, this.Parent.GetIndex(this), this));
                bRes = true;
            }
            else bRes = false;
            return bRes;
        }

        public bool ChildConnected
        {
            get { return _announcedConnectedSymbols.Count > 0 ? true : false; }
        }

        public override object GetValue(int nColumnIndex)
        {
            if (nColumnIndex == 0)
            {
                // A prefix test on the shared list instance; e.g. folder item "Plant.Area1" counts
                // as connected while "Plant.Area1.Temp" is in the list, even if that symbol was
                // never browsed.
                bool bNodeWithConnectedSymbol = ConnectedAlarmItemList.Instance.PathWithConnectedSymbol(_element.ItemName);
                Bitmap image = (ChildConnected || bNodeWithConnectedSymbol) ? Properties.Resources.folderConnected : Properties.Resources.folder;
                return new IconLabelTreeTableViewCellData(image, this._element.Name);
            }
            else
            {
                return string.Empty;
            }
        }


        #region IBrowableTreeNode Members

        /// <summary>
        /// True once at least one child has been loaded; a folder whose browse returned nothing
        /// stays unfilled.
        /// </summary>
        public bool IsFilled
        {
            get { return _children.Count > 0; }
        }

        #endregion
    }
}
