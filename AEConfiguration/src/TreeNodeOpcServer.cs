/*
 * Represents one OPC DA server as the root of the browse tree and owns its connection.
 * ConnectServer creates and connects a server object for the named local server, but only while
 * none exists. DisconnectServer disposes the subscriptions and the server and empties the tree.
 * Browse loads the top-level elements as folder and symbol nodes, announces each insertion to the
 * model and raises EndOfBrowsing when it finishes. Each connection state change raises a model
 * change on this node, so GetValue can return the matching connect or disconnect icon.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;
using Opc.Da;
using System.Collections;
using System.Threading;


namespace AEConfiguration
{
    public class TreeNodeOpcServer : ITreeTableNode, IBrowableTreeNode
    {
        public event EventHandler EndOfBrowsing;
        string _stServerName;
        Server _server;
        private BrowseFilters browseFilters = null;
        /// <summary>
        /// One-slot semaphore that keeps Browse and DisconnectServer on this node from running at
        /// the same time; ConnectServer does not take it.
        /// </summary>
        private Semaphore _semaphorConnection = new Semaphore(1, 1);
        /// <summary>
        /// Top-level folder and symbol nodes; cleared at the start of each Browse and on
        /// disconnect.
        /// </summary>
        ArrayList _children = new ArrayList();
        private ModelSymbols _model;

        public TreeNodeOpcServer(string stServerName, ModelSymbols model)
        {
            _stServerName = stServerName;
            _model = model;
        }

        public bool IsConnected
        {
            // False before ConnectServer has succeeded and after DisconnectServer, because the
            // server object is null then.
            get { if(_server == null)return false; return _server.IsConnected;}
        }


        internal void ConnectServer()
        {
            try
            {
                // A server object that already exists is left as it is, so a second call neither
                // reconnects nor creates another object.
                if (_server == null)
                {
                    Opc.URL url = new Opc.URL("opcda://localhost/" + this._stServerName);
                   
                    // create the OPC server object.
                    OpcCom.Factory factory = new OpcCom.Factory();
                    _server = new Server(factory, url);                 
               
                    System.Net.NetworkCredential credentials = new System.Net.NetworkCredential();

                    Opc.ConnectData cd = new Opc.ConnectData(credentials);

                   _server.Connect(url, cd);

                    browseFilters = new Opc.Da.BrowseFilters();

                    // set the filter properties.
                    browseFilters.MaxElementsReturned = 0;
                    browseFilters.ReturnAllProperties = true;
                    browseFilters.ReturnPropertyValues = false;                   
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown; a server object that did not connect is
                // dropped, so a later call will retry.
                if (_server != null && !_server.IsConnected)
                {
                    _server.Dispose();
                    _server = null;
                }
                System.Windows.Forms.MessageBox.Show(ex.Message, Properties.Resources.ConnectionFailed);
            }
            finally
            {
                // Runs on success and on failure, so the server icon is refreshed for the new
                // state.
                ChanceConnectState();
            }
        }

        internal void DisconnectServer()
        { 
            // Waits for any Browse in progress to finish before tearing down the server.
            this._semaphorConnection.WaitOne();
            try
            {
                if (_server != null)
                {
                    // Subscriptions are disposed and cleared before Disconnect and Dispose; if any
                    // step throws, the message is shown and _server keeps its reference.
                    foreach (Opc.Da.ISubscription iSub in _server.Subscriptions)
                    {
                        iSub.Dispose();
                    }
                    _server.Subscriptions.Clear();
                     _server.Disconnect();
                    _server.Dispose();
                    _server = null;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Disconnect failed");
            }
            finally
            {
                ChanceConnectState();
                // The tree is emptied and a structure change is raised even when disconnecting
                // failed.
                Clear();
                _semaphorConnection.Release();
            }
        }
        
        public void Browse()
        {
            // Returns at once if there is no server or it is not connected.
            if (!IsConnected) return;
           
           try
            {
                // The connection check above runs before the semaphore and outside the try, so a
                // disconnected server returns without raising EndOfBrowsing.
                _semaphorConnection.WaitOne();           
                 // return all tag and container branches.
                Opc.Da.BrowseFilters filters = new BrowseFilters();
                filters.MaxElementsReturned = 0;
                filters.ReturnAllProperties = true;
                filters.ReturnPropertyValues = false;

                // Clearing first makes each Browse replace the top level rather than add to it.
                _children.Clear();

                Opc.Da.BrowsePosition position = null;

                Opc.Da.BrowseElement[] browseElements = _server.Browse(
                    new Opc.Dx.ItemIdentifier(""),
                    filters,
                    out position);

                if (browseElements != null)
                {
                    if (browseElements != null)
                    {
                        foreach (BrowseElement element in browseElements)
                        {
                            bool bIsFolder = element.HasChildren;
                            AbstractTreeNodeBrowseElement node = null;

                            if (bIsFolder) node = new TreeNodeFolder(element, this._model, this);
                            else node = new TreeNodeSymbol(element, this._model, this);

                            this._children.Add(node);
                            // Each node is announced at its new index, so the view can insert rows
                            // one at a time; e.g. the third element is reported at index 2.
                            _model.RaiseInserted(new TreeTableModelEventArgs(this, this._children.Count - 1, node));
                            
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failed browse disconnects the server and refreshes its icon; the server object
                // is kept, not disposed.
                if(_server.IsConnected)_server.Disconnect();
                ChanceConnectState();
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
           finally
            {
                // Raised after success and after failure alike, before the semaphore is released.
                if (this.EndOfBrowsing != null)this.EndOfBrowsing(this, new EventArgs());
                _semaphorConnection.Release();
            }
        }

        /// <summary>
        /// Uses the same depth-first search as TreeNodeFolder.GetTreeNodeSymbol, starting from the
        /// top level; returns null when no loaded node matches.
        /// </summary>
        public TreeNodeSymbol GetSymbolTreeNode(string stName)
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
                            treeNodeSymbol = currentNode as TreeNodeSymbol;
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

        #region properties definition

        public Opc.Da.Server Server
        {
            get { return _server; }
        }

        #endregion properties definition


        #region  tree interface node

        #region ITreeTableNode Members

        public int ChildCount
        {
            get { return _children.Count; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return _children[nIndex] as ITreeTableNode;
        }

        public int GetIndex(ITreeTableNode node)
        {
            return _children.IndexOf(node);
        }

        public object GetValue(int nColumnIndex)
        {
            
            if (nColumnIndex == 0)
            {
                Image image = null;
                // A null server and a disconnected one both show the disconnect icon.
                if (_server == null) image = Properties.Resources.disconnect;
                else image = _server.IsConnected ? Properties.Resources.connect : Properties.Resources.disconnect;           
                return new IconLabelTreeTableViewCellData(image, _stServerName);
            }
            else return string.Empty;
        }

        public bool HasChildren
        {
            get { return _children.Count > 0; }
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        public void SetValue(int nColumnIndex, object value)
        {
            
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            
        }

        #endregion
        
        #endregion

        private void ChanceConnectState()
        {
            // Every connection state refresh passes a null parent and index -1, with this node as
            // the changed node.
            this._model.RaiseChanged(new TreeTableModelEventArgs(null, -1, this));
        }

        private void Clear()
        {
            this._children.Clear();
            // Raised with no parent and no node, because all children were removed at once.
            this._model.RaiseStructureChanged(new TreeTableModelEventArgs(null, -1, null));
        }
        #region IBrowableTreeNode Members

        public bool IsFilled
        {
            // Filled once any top-level node exists; a browse that returned nothing leaves it
            // unfilled.
            get { return this.HasChildren; }
        }

        #endregion
    }
}
