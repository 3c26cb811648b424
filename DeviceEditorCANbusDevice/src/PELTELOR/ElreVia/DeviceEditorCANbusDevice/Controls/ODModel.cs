/*
 * Presents a CAN object dictionary as a tree-table model, with top-level objects (sub-index -1) as
 * root nodes and sub-objects as children of their parent's node. The constructor declares the
 * columns and builds the whole tree inside one BeginUpdate/EndUpdate pair, so the roots are sorted
 * once. It then subscribes to the dictionary's events so that later additions, removals, address
 * changes and replacements update the nodes. Two tables are shared with ODNode: dtModelCache,
 * keyed by ODNode.GetHashCode(index, sub-index), lets nodes be reused, and an object-to-node table
 * answers GetModelNode. Dispose detaches the event handlers again.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
	using Controls = PELTELOR.ElreVia.Controls.Controls;

	public class ODModel : AbstractTreeTableModel, IDisposable
	{
		/// <summary>
		/// Keyed by ODNode.GetHashCode, e.g. index 0x1000 with sub-index 2 gives 0x10000002; only
		/// AddODNode adds entries, while ODNode.SetItemData only reads it to reuse nodes.
		/// </summary>
		public LDictionary<int, ODNode> dtModelCache = new LDictionary<int, ODNode>();
		/// <summary>
		/// Maps each bound dictionary object instance to its node; filled through UpdateItemCache
		/// whenever a node's SetItemData binds a new object.
		/// </summary>
		private LDictionary<IODObject, ODNode> _dtObjectLookupTable;
		private TreeTableView _view;
		private CANObjectDictionary _OD;
		private bool _bShowChildren = true;
		/// <summary>
		/// Set when a root node is added, so that the outermost EndUpdate sorts the roots once
		/// instead of after every insert.
		/// </summary>
		private bool _bSortInEndUpdate = false;
		private int _nUpdateCount = 0;
		private bool bDisposed;
		/// <summary>
		/// Arguments of the latest specific dictionary event, compared in _OD_ODChanged to skip a
		/// second refresh for the same change.
		/// </summary>
		private ODObjectEventArgs _eLastEventArgs;
		#region Construction
		
		public ODModel(DeviceObject.IConnector con, TreeTableView view, CANObjectDictionary OD, Predicate<IODObject> filtermatch, bool bEditable, bool bShowDetails, bool bVariableMapping, Controls.ITreeTableViewRenderer CustomIconLabelRenderer = null, Controls.ITreeTableViewRenderer CustomLabelRenderer = null)
		{
			Controls.ITreeTableViewRenderer LabelTreeTableViewRenderer = Controls.LabelTreeTableViewRenderer.NormalString;
			Controls.ITreeTableViewRenderer IconLabelTreeTableViewRenderer = Controls.IconLabelTreeTableViewRenderer.NormalString;
			if (CustomIconLabelRenderer != null)
				IconLabelTreeTableViewRenderer = CustomIconLabelRenderer;
			if (CustomLabelRenderer != null)
				LabelTreeTableViewRenderer = CustomLabelRenderer;
			_OD = OD;
			_dtObjectLookupTable = new LDictionary<IODObject, ODNode>();
			// ODNode.GetValue and IsEditable address columns by the fixed numbers 0 to 5.
			this.UnderlyingModel.AddColumn(Strings.ODIndex, HorizontalAlignment.Left, IconLabelTreeTableViewRenderer, Controls.TextBoxTreeTableViewEditor.TextBox, false);
			this.UnderlyingModel.AddColumn(Strings.ODName, HorizontalAlignment.Left, LabelTreeTableViewRenderer, Controls.TextBoxTreeTableViewEditor.TextBox, bEditable);
			
			if (bShowDetails)
			{
				this.UnderlyingModel.AddColumn(Strings.ODDatatype, HorizontalAlignment.Left, LabelTreeTableViewRenderer, Controls.TextBoxTreeTableViewEditor.TextBox, false);
				this.UnderlyingModel.AddColumn(Strings.ODDefaultValue, HorizontalAlignment.Left, LabelTreeTableViewRenderer, Controls.TextBoxTreeTableViewEditor.TextBox, true);
				this.UnderlyingModel.AddColumn(Strings.ODAccessType, HorizontalAlignment.Left, LabelTreeTableViewRenderer, Controls.TextBoxTreeTableViewEditor.TextBox, false);
			}
			if(bVariableMapping)
			{
				this.UnderlyingModel.AddColumn(Strings.VariableMapping, HorizontalAlignment.Left, new Controls.IconLabelTreeTableViewRenderer(false), new MappingVariableEditor(con), bEditable);
			}

			try
			{
				// _view is still null here, so these nested calls only count and defer the sort;
				// the view is attached after the tree is built.
				this.BeginUpdate();

				// build the entire tree	
				foreach (IODObject obj in _OD)
				{
					// The filter applies only to this initial build; objects added later through
					// OnODObjectAdded get a null filter.
					AddODNode(obj, filtermatch);
				}
			}
			finally
			{
				this.EndUpdate();
			}
			
			// Each subscription here has a matching removal in Dispose; adding an event means
			// adding both.
			_OD.ODObjectAdded += new ODObjectAddedHandler(OnODObjectAdded);
			_OD.ODObjectRemoved +=new ODObjectRemovedHandler(OnODObjectRemoved);
			_OD.ODObjectAddressChanged +=new ODObjectAddressChangedHandler(OnODObjectAddressChanged);
            _OD.ODObjectReplaced += new ODObjectReplacedHandler(OnODObjectReplaced);
			_OD.ODObjectChanged +=new ODObjectChangedHandler(OnODObjectChanged);
			_OD.ODChanged += new ODChangedHandler(_OD_ODChanged);

			_view = view;
		}

		void _OD_ODChanged(object sender, ODObjectEventArgs e)
		{
			// A general change carrying the same arguments a specific handler just processed is
			// skipped; anything else triggers a full structure refresh.
			if (!e.Equals(_eLastEventArgs))
				RaiseStructureChanged(new TreeTableModelEventArgs(null, -1, null));
		}

		#region Update MethodExzessiv
		internal void UpdateItemCache(IODObject obj, ODNode node)
		{
			// Overwrites an existing mapping, so the object resolves to the node that bound it
			// last.
			if (_dtObjectLookupTable.ContainsKey(obj))
				_dtObjectLookupTable[obj] = node;
			else
				_dtObjectLookupTable.Add(obj, node);
		}

        public bool ShowChildren
        {
            get { return _bShowChildren; }
            set { _bShowChildren = value; }
        }
		public void BeginUpdate()
		{
			// Calls nest: only the outermost EndUpdate (counter back to 0) runs the deferred sort,
			// while every call is still forwarded to the view.
			this._nUpdateCount++;
			if (_view != null)
				_view.BeginUpdate();
		}

		public void EndUpdate()
		{
			this._nUpdateCount--;

			
			if (this._nUpdateCount == 0 && _bSortInEndUpdate)
			{
				_bSortInEndUpdate = false;

				base.UnderlyingModel.Sort(this.Sentinel, true, new ODNodeComparer());
			}

			if (_view != null)
				_view.EndUpdate();
		}

		public bool InUpdate
		{
			get
			{
				return _nUpdateCount > 0;
			}
		}
		#endregion

		#endregion Construction

		#region OD Event-Handling

		private void OnODObjectChanged(object sender, ODObjectEventArgs e)
		{
			_eLastEventArgs = e;
			ODNode node = GetModelNode(e.Object) as ODNode;
			if (node != null)
			{
				// Root nodes have no parent, so the event carries a null parent and index -1.
				int nCenter = -1;
				if (node.Parent != null)
					nCenter = node.Parent.GetIndex(node);

				RaiseChanged(new TreeTableModelEventArgs(node.Parent, nCenter, node));
			}
		}

		private void OnODObjectAddressChanged(object sender, ODObjectEventArgs e)
		{
			_eLastEventArgs = e;
			// A sub-object's new address only changes its place among siblings, so only its
			// parent's children are re-sorted; a top-level object re-sorts the root list.
			if (e.Object.SubIndex != -1)
			{
				ODNode modelNode = GetModelNode(e.Object);
				if (modelNode != null)
					base.Sort(modelNode.Parent, true, new ODNodeComparer());
			}
			else
				base.Sort(this.Sentinel, false, new ODNodeComparer());
		}

		private void OnODObjectRemoved(object sender, ODObjectEventArgs e)
		{
			_eLastEventArgs = e;
			RemoveODNode(e.Object);
		}
		private void OnODObjectAdded(object sender, ODObjectEventArgs e)
		{
			_eLastEventArgs = e;
			// A null filter means the new object is shown regardless of the build filter; a
			// sub-object whose parent has no node is not added.
			AddODNode(e.Object, null);
		}

        private void OnODObjectReplaced(object sender, ODObjectEventArgs e)
        {
            _eLastEventArgs = e;
			ODNode node = GetModelNode(e.Object);
			if (node == null)
				return;
			// Rebinds the existing node to the object the dictionary now holds at that index and
			// sub-index, which rebuilds its children, then signals a structure change.
			node.SetItemData(this._OD.GetObject(e.Object.Index, e.Object.SubIndex), null);
			this.UnderlyingModel.RaiseStructureChanged(new TreeTableModelEventArgs(this.Sentinel, this.Sentinel.GetIndex(node), node));
        }
		#endregion OD Event-Handling

		public ODNode AddODNode(IODObject item, Predicate<IODObject> filtermatch)
		{
			ODNode child = null;
			// Filtered-out items return null without touching either cache.
			if (filtermatch != null && filtermatch.Invoke(item) == false)
				return null;
			// A cached node for this address is rebound instead of creating a second node, e.g.
			// when an object is removed and added again.
			dtModelCache.TryGetValue(ODNode.GetHashCode(item.Index, item.SubIndex), out child);
			if (item.SubIndex == -1)
			{
				//only True OD-Object no hybrit-thingy
				try
				{
					this.BeginUpdate();
					if (child == null)
					{
						child = new ODNode(item, this, filtermatch);
						if (!dtModelCache.ContainsKey(ODNode.GetHashCode(item.Index, item.SubIndex)))
							dtModelCache.Add(ODNode.GetHashCode(item.Index, item.SubIndex), child);
					}
					else
					{
						child.SetItemData(item, filtermatch);
					}
					// Sorting is deferred to EndUpdate through _bSortInEndUpdate, so many roots
					// inserted inside an outer update are sorted once.
					base.UnderlyingModel.AddRootNode(child);
					this._bSortInEndUpdate = true;
				}
				finally
				{
					this.EndUpdate();
				}
			}
			else
			{
				// Sub-objects hang under the node of their parent object; if that parent has no
				// node (filtered out or not yet added), null is returned.
				ODNode parent = GetModelNode((item as ISimpleObject)?.ParentObject);
				if (parent == null)
					return null;
				if (child == null)
				{
					child = new ODNode(item, this, filtermatch);
					if (!dtModelCache.ContainsKey(ODNode.GetHashCode(item.Index, item.SubIndex)))
						dtModelCache.Add(ODNode.GetHashCode(item.Index, item.SubIndex), child);
				}	
				else
				{
					child.SetItemData(item, filtermatch);
				}
				parent.AddChild(child);
			}
			return child;
		}

		/// <summary>
		/// Lookup is by object instance, so a different object at the same address is not found;
		/// returns null when absent.
		/// </summary>
		public ODNode GetModelNode(IODObject obj)
		{
			ODNode n;
			_dtObjectLookupTable.TryGetValue(obj, out n);
			return n;
		}

		/// <summary>
		/// Root nodes leave the model's root list inside an update bracket, and child nodes leave
		/// through their parent so a Removed event is raised; both caches keep the node.
		/// </summary>
		public void RemoveODNode(IODObject item)
		{
			ODNode node = GetModelNode(item) as ODNode;

			if (node != null)
			{
				if (node.Parent == null)
				{
					try
					{
						this.BeginUpdate();
						base.UnderlyingModel.RemoveRootNode(node);
					}
					finally
					{
						this.EndUpdate();
					}
				}
				else
				{
					ODNode parent = node.Parent as ODNode;
					parent?.RemoveChild(node);
				}
			}
		}

		public TreeTableView View
		{
			get
			{
				return _view;
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Repeat calls do nothing; removing new delegate instances works because delegates compare
		/// equal by target and method.
		/// </summary>
		public void Dispose()
		{
			if (bDisposed)
				return;

			_OD.ODObjectAdded -= new ODObjectAddedHandler(OnODObjectAdded);
			_OD.ODObjectRemoved -= new ODObjectRemovedHandler(OnODObjectRemoved);
			_OD.ODObjectAddressChanged -= new ODObjectAddressChangedHandler(OnODObjectAddressChanged);
            _OD.ODObjectReplaced -= new ODObjectReplacedHandler(OnODObjectReplaced);
			_OD.ODObjectChanged -= new ODObjectChangedHandler(OnODObjectChanged);
			_OD.ODChanged -= new ODChangedHandler(_OD_ODChanged);

			bDisposed = true;
		}

		#endregion
	}
}
