/*
 * Keeps a tree-table model of one project's structured view in step with that view, and adds drag
 * and drop, clipboard copy and paste, and deletion on top of it. SetContent picks the project
 * handle, view and filter, and Refill then rebuilds the tree: it subscribes to the view's node
 * events and the project's undo manager and adds one ObjectNode per displayable view node under a
 * single TopLevelNode. Later view events add, remove or move nodes at once, while renames, loads
 * and edits are queued in _pendingUpdates until ProcessQueuedNodesToUpdate runs. While an undo
 * compound action, undo or redo is in progress, sort requests are queued and run together when it
 * ends. BeginLengthyOperation and EndLengthyOperation are raised in pairs around each bulk step,
 * and those pairs can nest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using static PELTELOR.ElreVia.Core.SystemInstances;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;

using System.Windows.Forms;
using System.Diagnostics;

namespace PELTELOR.ElreVia.NavigatorControl
{
	/// <summary>
	/// Every node shown is first accepted by CheckDisplayObject, and each ObjectNode is also kept
	/// in _objectNodes under its object guid, so lookups by guid need no tree walk.
	/// </summary>
	public class ProjectModel : AbstractTreeTableModel
	{
		//------------------------------------------------------------------------
		// construction / destruction
		//------------------------------------------------------------------------

		public ProjectModel(INavigatorControl control)
		{
			// The control is passed to every filter and extension callback, so it is required.
			if (control == null)
				throw new ArgumentNullException("control");
			// Stored before the extension loop because each extension receives it when asked for
			// its callbacks.
			_control = control;
			
			// The model has a single left-aligned column, drawn and edited by the shared
			// ObjectNode renderer and editor.
			UnderlyingModel.AddColumn(string.Empty, HorizontalAlignment.Left,
				ObjectNodeRenderer.Singleton, ObjectNodeEditor.Singleton, true);

			// Create additional renderers and filters from extensions
			if (s_allExtensions == null)
			{
				// Extensions are found and created only once per process and kept in the static
				// s_allExtensions for all later instances.
				LList<INavigatorControlExtension> allExtensions =
					new PELTELOR.ElreVia.Utilities.LList<INavigatorControlExtension>();
				// A plug-in that throws while being created, or is not an
				// INavigatorControlExtension, is skipped without error, so one bad plug-in cannot
				// stop the navigator from being built.
				foreach (Guid guid in ComponentManager.Singleton.PlugInCache.GetTypesFast(typeof(INavigatorControlExtension).FullName, null))
				{
					try
					{
						INavigatorControlExtension allExtension =
							ComponentManager.Singleton.CreateInstance(guid) as INavigatorControlExtension;
						if (allExtension != null)
							allExtensions.Add(allExtension);
					}
					catch
					{
					}
				}
				// From here on the array is reused, so an extension registered after the first
				// ProjectModel was built is not picked up.
				s_allExtensions = allExtensions.ToArray();
			}
			// Callbacks are collected per instance because each extension can hand back a
			// different callback for each control.
			LList<NavigatorRenderingCallback> extendedRenderingCallbacks =
				new LList<NavigatorRenderingCallback>();
			LList<NavigatorControlFilterCallback> extendedFilterCallbacks =
				new LList<NavigatorControlFilterCallback>();
			LList<NavigatorIconCallback> extendedIconCallbacks =
				new LList<NavigatorIconCallback>();
			LList<NavigatorProjectRenderingCallback> projectRenderingCallbacks =
				new LList<NavigatorProjectRenderingCallback>();
			// Each extension can give at most one callback of each kind, and null means it adds
			// none of that kind.
			foreach (INavigatorControlExtension ext in s_allExtensions)
			{
				NavigatorRenderingCallback renderingCallback =
					ext.GetAdditionalRenderingCallback(_control);
				if (renderingCallback != null)
					extendedRenderingCallbacks.Add(renderingCallback);

				NavigatorControlFilterCallback filterCallback =
					ext.GetAdditionalFilterCallback(_control);
				if (filterCallback != null)
					extendedFilterCallbacks.Add(filterCallback);

				// The icon callback is asked for only from extensions that implement
				// INavigatorControlExtension2.
				if (ext is INavigatorControlExtension2)
				{
					NavigatorIconCallback iconCallback =
						((INavigatorControlExtension2)ext).GetAdditionalIconCallback(_control);
					if (iconCallback != null)
						extendedIconCallbacks.Add(iconCallback);
					
					// This test sits inside the INavigatorControlExtension2 branch, so a project
					// rendering callback is asked for only from extensions that passed that check.
					if (ext is INavigatorControlExtension3)
					{
						NavigatorProjectRenderingCallback projectRenderingCallback =
							((INavigatorControlExtension3)ext).GetProjectRenderingCallback(_control);
						if (projectRenderingCallback != null)
							projectRenderingCallbacks.Add(projectRenderingCallback);
					}
				}
			}
			// The arrays keep plug-in enumeration order, so filters run in that order in
			// CheckDisplayObject.
			_extendedRenderingCallbacks = extendedRenderingCallbacks.ToArray();
			_extendedFilterCallbacks = extendedFilterCallbacks.ToArray();
			_extendedIconCallbacks = extendedIconCallbacks.ToArray();
			_projectRenderingCallbacks = projectRenderingCallbacks.ToArray();
		}

		//------------------------------------------------------------------------
		// events
		//------------------------------------------------------------------------
		public void AttachToEvents()
		{
			// Both handlers stay registered until DetachFromEvents runs, so each AttachToEvents
			// call needs a matching DetachFromEvents call.
			SystemInstances.Engine.Projects.PrimaryProjectSwitched += new PrimaryProjectSwitchedEventHandler(OnPrimaryProjectSwitched);
			ObjectMgr.ProjectSaved += new ProjectSavedEventHandler(OnProjectSaved);
		}

		/// <summary>
		/// Removing newly created delegates works because delegate equality compares the target and
		/// method, not the instance.
		/// </summary>
		public void DetachFromEvents()
		{
			SystemInstances.Engine.Projects.PrimaryProjectSwitched -= new PrimaryProjectSwitchedEventHandler(OnPrimaryProjectSwitched);
			ObjectMgr.ProjectSaved -= new ProjectSavedEventHandler(OnProjectSaved);
		}

		/// <summary>
		/// Raised before work that may take a while. It can be raised again before the matching
		/// EndLengthyOperation, so listeners should count calls rather than keep a flag.
		/// </summary>
		public event EventHandler BeginLengthyOperation;
		public event EventHandler EndLengthyOperation;
		public event EventHandler BeforeRefill;
		public event EventHandler AfterRefill;
		/// <summary>
		/// Raised only for the topmost node of a newly added subtree, and not during Refill or
		/// after a move.
		/// </summary>
		public event ObjectNodeEventHandler ObjectNodeAdded;
		public event EventHandler BeforeSort;
		public event EventHandler AfterSort;
		
		//------------------------------------------------------------------------
		// runtime properties
		//------------------------------------------------------------------------
		
		public Guid StructuredViewGuid { get { return _structuredViewGuid; } }

		/// <summary>
		/// Changing the sort order does not resort the tree. Call Sort afterwards to apply it.
		/// </summary>
		public bool SortByType
		{
			get { return _comparer.SortByType; }
			set { _comparer.SortByType = value; }
		}

		public bool SortAscending
		{
			get { return _comparer.SortAscending; }
			set { _comparer.SortAscending = value; }
		}
		
		public IComparer<ObjectNode> Comparer { get { return _comparer; } }

		public bool ReadOnly
		{
			get { return _bReadOnly; }
			set { _bReadOnly = value; }
		}

		/// <summary>
		/// The raw stored handle, which can be negative. GetEffectiveProjectHandle resolves it to a
		/// real project.
		/// </summary>
		public int ProjectHandle { get { return _nProjectHandle; } }
		
		/// <summary>
		/// Maps the stored handle to a real one: a value of 0 or more is returned as is,
		/// PROJECT_HANDLE_PRIMARY follows the engine's current primary project, and anything else
		/// gives INVALID_HANDLE. For example, the initial value PROJECT_HANDLE_INVALID (-2) gives
		/// INVALID_HANDLE.
		/// </summary>
		public int GetEffectiveProjectHandle()
		{
			if (_nProjectHandle >= 0)
				return _nProjectHandle;
			else if (_nProjectHandle == PROJECT_HANDLE_PRIMARY)
			{
				// Read on every call, so after a primary project switch this returns the new
				// project's handle even before any Refill.
				IProject project = SystemInstances.Engine.Projects.PrimaryProject;
				if (project == null)
					return INVALID_HANDLE;
				return project.Handle;
			}
			else
				return INVALID_HANDLE;
		}

		/// <summary>
		/// Returns null for objects that have no ObjectNode, whether they were filtered out or are
		/// unknown.
		/// </summary>
		public ObjectNode GetObjectNode(Guid objectGuid)
		{
			ObjectNode objectNode;
			_objectNodes.TryGetValue(objectGuid, out objectNode);
			return objectNode;
		}

		/// <summary>
		/// Returns null before the first successful Refill and after Clear, because _structuredView
		/// is then null.
		/// </summary>
		public ISVNode GetSVNode(Guid objectGuid)
		{
			if (_structuredView == null)
				return null;
			return _structuredView.GetNode(objectGuid);
		}

		/// <summary>
		/// Clears the tree first but does not fill it again, so Refill must be called before the
		/// new content shows.
		/// </summary>
		public void SetContent(int nProjectHandle, Guid structuredViewGuid,
			NavigatorControlFilterCallback callback, object callbackData)
		{
			Clear();
			_nProjectHandle = nProjectHandle;
			_structuredViewGuid = structuredViewGuid;
			_callback = callback;
			_callbackData = callbackData;
		}
		
		public void SetRenderingCallback(NavigatorRenderingCallback renderingCallback,
			object renderingCallbackData)
		{
			_renderingCallback = renderingCallback;
			_renderingCallbackData = renderingCallbackData;
		}

		public NavigatorControlFilterCallback Callback { get { return _callback; } }
		
		public object CallbackData { get { return _callbackData; } }

		public NavigatorRenderingCallback RenderingCallback { get { return _renderingCallback; } }

		public object RenderingCallbackData { get { return _renderingCallbackData; } }
		
		//------------------------------------------------------------------------
		// filling
		//------------------------------------------------------------------------

		private bool UpdateExcludeFromBuildInformation(int projectHandle, Guid objectGuid)
		{
			// An object that no longer exists is dropped from the set, and the method reports no
			// change even if the object was in the set before.
			if (!ObjectMgr.ExistsObject(projectHandle, objectGuid))
			{
				_explicitlyExcludedFromBuild.Remove(objectGuid);
				return false;
			}
			IMetaObjectStub objectStub = ObjectMgr.GetMetaObjectStub(projectHandle, objectGuid);
			Debug.Assert(objectStub != null);
			// When both interfaces are present, the local flag from IBuildProperty3 is used. An
			// object without a build property counts as not excluded.
			IBuildProperty buildProperty = objectStub.GetProperty(GUID_BUILDPROPERTY) as IBuildProperty;
			bool bExcludeFromBuild;
			if (buildProperty is IBuildProperty3)
				bExcludeFromBuild = ((IBuildProperty3)buildProperty).ExcludeFromBuildLocal;
			else if (buildProperty != null)
				bExcludeFromBuild = buildProperty.ExcludeFromBuild;
			else
				bExcludeFromBuild = false;
			bool bWasExcludeFromBuild = _explicitlyExcludedFromBuild.Contains(objectGuid);
			if (bExcludeFromBuild)
				_explicitlyExcludedFromBuild.Add(objectGuid);
			else
				_explicitlyExcludedFromBuild.Remove(objectGuid);
			// True only when the object's membership in _explicitlyExcludedFromBuild changed. For
			// example, an object in the set whose flag is now false is removed and the method
			// returns true.
			return bExcludeFromBuild != bWasExcludeFromBuild;
		}
		
		/// <summary>
		/// Rebuilds the whole tree for the effective project, or leaves it empty when no project
		/// resolves.
		/// </summary>
		public void Refill()
		{
			try
			{
				RaiseBeginLengthyOperation();
				RaiseBeforeRefill();

				// Clear drops the old tree and unsubscribes from the old view and undo manager, so
				// handlers are never registered twice.
				Clear();
				int nProjectHandle = GetEffectiveProjectHandle();
				if (nProjectHandle >= 0)
				{
					//add root node without underlying object
					_topLevelNode = new TopLevelNode(this);
					// The TopLevelNode has no underlying object. View nodes without a parent hang
					// below it.
					UnderlyingModel.AddRootNode(_topLevelNode);
					
					_structuredView = ObjectMgr.GetStructuredView(nProjectHandle, _structuredViewGuid);
					Debug.Assert(_structuredView != null);
					// Subscribed before the tree is filled, so changes made from here on reach the
					// handlers.
					_structuredView.NodeAdded += new SVNodeEventHandler(OnSVNodeAdded);
					_structuredView.NodeRemoved += new SVNodeEventHandler(OnSVNodeRemoved);
					_structuredView.NodeLoaded += new SVNodeEventHandler(OnSVNodeLoaded);
					_structuredView.NodeModified += new SVNodeModifiedEventHandler(OnSVNodeModified);
					_structuredView.NodeMoved += new SVNodeMovedEventHandler(OnSVNodeMoved);
					_structuredView.NodeRenamed += new SVNodeRenamedEventHandler(OnSVNodeRenamed);
					
					// Undo notifications are used only when the manager implements IUndoManager2.
					// The undo and redo events are used only with IUndoManager5, and without it no
					// sorts are deferred around undo and redo.
					_undoMgr = ObjectMgr.GetUndoManager(nProjectHandle) as IUndoManager2;
					if (_undoMgr != null)
					{
						_undoMgr.BeforeBeginCompoundAction += _undoMgr_BeforeBeginCompoundAction;
						_undoMgr.AfterEndCompoundAction += _undoMgr_AfterEndCompoundAction;
						if (_undoMgr is IUndoManager5)
						{
							_undoMgr.ActionUndone += _undoMgr_ActionUndone;
							_undoMgr.ActionRedone += _undoMgr_ActionRedone;
							((IUndoManager5)_undoMgr).BeforeActionUndo += _undoMgr_BeforeActionUndo;
							((IUndoManager5)_undoMgr).BeforeActionRedo += _undoMgr_BeforeActionRedo;
						}
					}
					
					// Fill excluded-from-build info
					foreach (Guid objectGuid in ObjectMgr.GetAllObjects(nProjectHandle))
						UpdateExcludeFromBuildInformation(nProjectHandle, objectGuid);
					
					// Nodes are added unsorted and with no ObjectNodeAdded event. A single
					// recursive Sort below orders the whole tree at once.
					ISVNode[] children = _structuredView.Children;
					Debug.Assert(children != null);
					foreach (ISVNode child in children)
						AddSVNode(child, false, false);

					// The comparer gets the project handle before sorting, because it compares
					// objects of that project.
					_comparer.ProjectHandle = nProjectHandle;
					Sort();
				}
			}
			finally
			{
				// Raised in finally so every Begin/BeforeRefill is matched, even when filling
				// throws.
				RaiseAfterRefill();
				RaiseEndLengthyOperation();
			}
		}

		/// <summary>
		/// Ends the deferral begun in _undoMgr_BeforeBeginCompoundAction, runs the queued sorts,
		/// and closes the lengthy operation that handler opened.
		/// </summary>
		private void _undoMgr_AfterEndCompoundAction(object sender, EventArgs e)
		{
			_bDuringCompoundOperation = false;
			ProcessQueuedNodesToSort();
			RaiseEndLengthyOperation();
		}

		/// <summary>
		/// Paired with _undoMgr_BeforeActionRedo, and it ends the deferral the same way as the
		/// compound case.
		/// </summary>
		private void _undoMgr_ActionRedone(object sender, UndoEventArgs e)
		{
			_bDuringCompoundOperation = false;
			ProcessQueuedNodesToSort();
			RaiseEndLengthyOperation();
		}

		private void _undoMgr_ActionUndone(object sender, UndoEventArgs e)
		{
			_bDuringCompoundOperation = false;
			ProcessQueuedNodesToSort();
			RaiseEndLengthyOperation();
		}

		/// <summary>
		/// From now on Sort only records requests in _pendingSorts. Nothing is sorted until one of
		/// the end handlers runs.
		/// </summary>
		private void _undoMgr_BeforeBeginCompoundAction(object sender, EventArgs e)
		{
			RaiseBeginLengthyOperation();
			_bDuringCompoundOperation = true;
		}

		private void _undoMgr_BeforeActionRedo(object sender, UndoEventArgs e)
		{
			RaiseBeginLengthyOperation();
			_bDuringCompoundOperation = true;
		}

		private void _undoMgr_BeforeActionUndo(object sender, UndoEventArgs e)
		{
			RaiseBeginLengthyOperation();
			_bDuringCompoundOperation = true;
		}
		
		public ITreeTableNode TopLevelNode { get { return _topLevelNode; } }
		
		public bool CheckableNodes
		{
			get
			{
				return _bCheckableNodes;
			}
			set
			{
				// The structure-changed event carries no parent or index, so the whole view is
				// redrawn, and only when the value really changes.
				if (value != _bCheckableNodes)
				{
					_bCheckableNodes = value;
					RaiseStructureChanged(new TreeTableModelEventArgs(null, -1, null));
				}
			}
		}
		
		//------------------------------------------------------------------------
		// loading/saving of drag data
		//------------------------------------------------------------------------
		
		private static byte[] SaveDragData(DragData dd)
		{
			// Writes the drag payload with the component-created binary archive writer in Unicode
			// and returns the bytes. LoadDragData reads them back with the matching reader.
			using (ChunkedMemoryStream istream = new ChunkedMemoryStream())
			{
				IArchiveWriter ar = (IArchiveWriter) ComponentManager.Singleton.CreateInstance(GUID_BINARYARCHIVEWRITER);
				Debug.Assert(ar != null);
				ar.Initialize(istream, Encoding.Unicode);
				ar.Save(dd);
				return istream.ToArray();
			}
		}

		private static DragData LoadDragData(byte[] data)
		{
			using (ChunkedMemoryStream ostream = new ChunkedMemoryStream(data))
			{
				IArchiveReader ar = (IArchiveReader) ComponentManager.Singleton.CreateInstance(GUID_BINARYARCHIVEREADER);
				Debug.Assert(ar != null);
				ar.Initialize(ostream);
				return (DragData) ar.Load();
			}
		}

		//------------------------------------------------------------------------
		// drag&drop
		//------------------------------------------------------------------------
		
		public IDataObject NodesDrag(ObjectNode[] nodes)
		{
			// A read-only model offers nothing to drag.
			if (_bReadOnly)
				return null;
			if (nodes == null)
				throw new ArgumentNullException("nodes");

			DragData data = new DragData();
			// The process id and project handle go into the payload so DragOver and DragDrop can
			// tell whether a move stays inside the same project and process.
			data.SourceProcessHandle = System.Diagnostics.Process.GetCurrentProcess().Id;
			data.SourceProjectHandle = GetEffectiveProjectHandle();
			data.SourceStructuredViewGuid = _structuredViewGuid;
			data.ObjectGuids = Array.ConvertAll<ObjectNode, Guid>(nodes, delegate(ObjectNode node) { return node.ObjectGuid; });
			using (ChunkedMemoryStream iocs = new ChunkedMemoryStream())
			{
				// The selected view nodes and their objects are serialized, so the drop target can
				// paste them even in another process.
				_structuredView.CopyToStream(ObjectNodesToSVNodes(nodes), iocs, true);
				data.ObjectData = iocs.ToArray();
				byte[] processData = SaveDragData(data);
				return new DataObject("NavigatorDragData", processData);
			}
		}

		public void DragOver(ITreeTableNode destinationNode, IDataObject dataObject,
			out bool bAllowMove, out bool bAllowCopy, out bool bForeignData)
		{
			bAllowMove = false;
			bAllowCopy = false;
			// Data lacking the "NavigatorDragData" format counts as foreign, and no move or copy
			// is offered for it.
			bForeignData = !dataObject.GetDataPresent("NavigatorDragData");

			if (_bReadOnly || destinationNode == null || bForeignData)
				return;

			// Copy is offered for any own-format drop on a writable model with a target node. Move
			// is offered only when the source is this project in this process.
			bAllowCopy = true;
			byte[] processData = (byte[])dataObject.GetData("NavigatorDragData");
			DragData data = LoadDragData(processData);
			bool newAllowMove = data.SourceProjectHandle == GetEffectiveProjectHandle()
				&& data.SourceProcessHandle == System.Diagnostics.Process.GetCurrentProcess().Id;
			bAllowMove = newAllowMove;
		}

		/// <summary>
		/// Pastes the dragged nodes under the destination and returns their guids, or null if the
		/// drop was refused or carried no own-format data.
		/// </summary>
		public Guid[] DragDrop(ITreeTableNode destinationNode,
			IDataObject dataObject, bool bMove, out bool bHasBeenEffective)
		{
			if (_bReadOnly)
			{
				bHasBeenEffective = false;
				return null;
			}

			// The project's last-change time is taken first. bHasBeenEffective later compares
			// against it to tell whether the drop changed anything.
			DateTime lastChange = ObjectMgr.GetLastChange(GetEffectiveProjectHandle());
			DragData data = null;
			bool bObjectsWereSkipped = false;
			if (dataObject.GetDataPresent("NavigatorDragData") && destinationNode != null)
			{
				byte[] processData = (byte[])dataObject.GetData("NavigatorDragData");
				data = LoadDragData(processData);
				
				// don't let user drop selected nodes on one of the same selected nodes
				if (destinationNode is ObjectNode)
				{
					// Dropping onto one of the dragged nodes does nothing and reports no effect.
					foreach (Guid sourceGuid in data.ObjectGuids)
				    {
				    	if (sourceGuid == ((ObjectNode) destinationNode).ObjectGuid)
				    	{
				    		bHasBeenEffective = false;
				    		return null;
				    	}
				    }
				}

				// A move from another project or process becomes a copy, because the source nodes
				// cannot be removed from here.
				if (data.SourceProjectHandle != GetEffectiveProjectHandle()
					|| data.SourceProcessHandle != System.Diagnostics.Process.GetCurrentProcess().Id)
				{
					bMove = false;
				}
				if (bMove)
				{
					// A move onto a descendant of one of the dragged nodes is refused with nothing
					// changed.
					if (destinationNode is ObjectNode)
					{
						// Walks up from the destination to the root. For example, dragging a
						// folder onto its own grandchild finds the folder among the ancestors and
						// returns.
						for (ISVNode ancestor = GetSVNode(((ObjectNode) destinationNode).ObjectGuid); ancestor != null; ancestor = ancestor.Parent)
						{
							if (Array.IndexOf(data.ObjectGuids, ancestor.ObjectGuid) >= 0)
							{
								bHasBeenEffective = false;
								return null;
							}
						}
					}
					// The source nodes are removed from the source view before the paste. Guids
					// with no node in that view are skipped.
					IStructuredView sv = ObjectMgr.GetStructuredView(data.SourceProjectHandle, data.SourceStructuredViewGuid);
					LList<ISVNode> sourceNodes = new LList<ISVNode>(data.ObjectGuids.Length);
					foreach (Guid guid in data.ObjectGuids)
					{
						ISVNode node = sv.GetNode(guid);
						if (node != null)
							sourceNodes.Add(node);
					}
					sv.Remove(sourceNodes.ToArray());
				}
				// Read again after the removal, so bHasBeenEffective depends only on whether the
				// paste changed the project.
				lastChange = ObjectMgr.GetLastChange(GetEffectiveProjectHandle());
				// A null destination, as when dropping on the TopLevelNode, pastes at the top
				// level of the view.
				ISVNode destinationSVNode = destinationNode is ObjectNode
					? GetSVNode(((ObjectNode) destinationNode).ObjectGuid)
					: null;

				using (ChunkedMemoryStream iocs = new ChunkedMemoryStream(data.ObjectData))
				{
					// Only IStructuredView2 can report skipped objects. The delegate sets
					// bObjectsWereSkipped when it is called.
					if (_structuredView is IStructuredView2)
					{
						((IStructuredView2)_structuredView).PasteFromStream
						(
							destinationSVNode,
							iocs,
							GUID_BINARYARCHIVEREADER,
							null,
							null,
							delegate { bObjectsWereSkipped = true; }
						);
					}
					else
					{
						_structuredView.PasteFromStream
						(
							destinationSVNode,
							iocs,
							null,
							null
						);
					}
				}
			}
			DateTime newLastChange = ObjectMgr.GetLastChange(GetEffectiveProjectHandle());
			// True only when the last-change time moved and no object was skipped during the
			// paste.
			bHasBeenEffective = (lastChange != newLastChange) && !bObjectsWereSkipped;
			
			if (data == null)
				return null;
			return data.ObjectGuids;
		}

		//------------------------------------------------------------------------
		// op on nodes
		//------------------------------------------------------------------------

		private void AddSVNode(ISVNode node, bool bSort, bool bRaiseObjectNodeAdded)
		{
			Debug.Assert(node != null);
			
			if (CheckDisplayObject(node.ObjectGuid) == false)
				return;
			
			ITreeTableNode tableNode = null;
			if (node.Parent != null)
				tableNode = GetObjectNode(node.Parent.ObjectGuid);
			else
				tableNode = _topLevelNode;
			// The node goes into _objectNodes before its children are added, so each child can
			// find it as its parent through GetObjectNode.
			ObjectNode objectNode = new ObjectNode(this, node.ObjectGuid, tableNode);
			_objectNodes[node.ObjectGuid] = objectNode;

			ISVNode[] children = node.Children;
			Debug.Assert(children != null);
			// The recursion passes false for ObjectNodeAdded, so only the topmost node of the
			// subtree raises that event.
			foreach (ISVNode child in children)
				AddSVNode(child, bSort, false);

			if (node.Parent == null)
			{
				// AddChild returns the index the child got, and the Inserted event reports that
				// index to the view.
				int nNewChildIndex = _topLevelNode.AddChild(node.ObjectGuid);
				UnderlyingModel.RaiseInserted(new TreeTableModelEventArgs(_topLevelNode, nNewChildIndex, objectNode));
				if (bSort)
					Sort(_topLevelNode, false);
			}
			else
			{
				// If the parent has no ObjectNode, for example because it was filtered out, the
				// new node is kept in _objectNodes but not inserted into the tree.
				ObjectNode objectNodeParent = GetObjectNode(node.Parent.ObjectGuid);
				if (objectNodeParent != null)
				{
					int nNewChildIndex = objectNodeParent.AddChild(node.ObjectGuid);
					UnderlyingModel.RaiseInserted(new TreeTableModelEventArgs(objectNodeParent, nNewChildIndex, objectNode));
					if (bSort)
						Sort(objectNodeParent, false);
				}
			}

			if (bRaiseObjectNodeAdded && objectNode != null)
				RaiseObjectNodeAdded(new ObjectNodeEventArgs(objectNode));
		}

		/// <summary>
		/// Drops the node and its subtree from _objectNodes. With bRemoveFromModel it also detaches
		/// the node from its parent and raises Removed.
		/// </summary>
		private void RemoveSVNode(ISVNode node, bool bRemoveFromModel)
		{
			Debug.Assert(node != null);
			
			ObjectNode currentNode;
			_objectNodes.TryGetValue(node.ObjectGuid, out currentNode);
			if(currentNode != null)
			{
				_objectNodes.Remove(node.ObjectGuid);
				ISVNode[] children = node.Children;
				Debug.Assert(children != null);
				// Children are only taken out of the cache, because detaching the parent below
				// removes the whole subtree from the tree at once.
				foreach (ISVNode child in children)
					RemoveSVNode(child, false);

				if (bRemoveFromModel)
				{
					Debug.Assert(currentNode.Parent != null);
					if (currentNode.Parent is ObjectNode)
					{
						ObjectNode objectNodeParent = (ObjectNode)currentNode.Parent;
						Debug.Assert(objectNodeParent != null);
						// The index is read before removal, because the Removed event must report
						// the position the node had.
						int index = objectNodeParent.GetIndex(currentNode);
						if (index >= 0)
						{
							objectNodeParent.RemoveChildAt(index);
							UnderlyingModel.RaiseRemoved(new TreeTableModelEventArgs(objectNodeParent, index, currentNode));
						}
					}
					else if (currentNode.Parent is TopLevelNode)
					{
						TopLevelNode topLevelNodeParent = (TopLevelNode)currentNode.Parent;
						Debug.Assert(topLevelNodeParent != null);
						int index = topLevelNodeParent.GetIndex(currentNode);
						if (index >= 0)
						{
							topLevelNodeParent.RemoveChildAt(index);
							UnderlyingModel.RaiseRemoved(new TreeTableModelEventArgs(topLevelNodeParent, index, currentNode));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Empties the tree and the guid cache, and unsubscribes from the current view and undo
		/// manager, so the model stops reacting to the old project.
		/// </summary>
		internal void Clear()
		{
			try
			{
				RaiseBeginLengthyOperation();

				// Root nodes are removed one at a time from index 0 until the sentinel has no
				// children.
				while (UnderlyingModel.Sentinel.ChildCount > 0)
					UnderlyingModel.RemoveRootNode(0);
				_objectNodes.Clear();
	
				if (_structuredView != null)
				{
					// Unsubscribed with the same handler methods Refill used, which is enough for
					// delegate removal.
					_structuredView.NodeAdded -= new SVNodeEventHandler(OnSVNodeAdded);
					_structuredView.NodeRemoved -= new SVNodeEventHandler(OnSVNodeRemoved);
					_structuredView.NodeLoaded -= new SVNodeEventHandler(OnSVNodeLoaded);
					_structuredView.NodeModified -= new SVNodeModifiedEventHandler(OnSVNodeModified);
					_structuredView.NodeMoved -= new SVNodeMovedEventHandler(OnSVNodeMoved);
					_structuredView.NodeRenamed -= new SVNodeRenamedEventHandler(OnSVNodeRenamed);
					_structuredView = null;
				}
				
				if (_undoMgr != null)
				{
					// Mirrors the subscriptions in Refill, including the IUndoManager5 events only
					// when that interface is present.
					_undoMgr.BeforeBeginCompoundAction -= _undoMgr_BeforeBeginCompoundAction;
					_undoMgr.AfterEndCompoundAction -= _undoMgr_AfterEndCompoundAction;
					if (_undoMgr is IUndoManager5)
					{
						_undoMgr.ActionUndone -= _undoMgr_ActionUndone;
						_undoMgr.ActionRedone -= _undoMgr_ActionRedone;
						((IUndoManager5)_undoMgr).BeforeActionUndo -= _undoMgr_BeforeActionUndo;
						((IUndoManager5)_undoMgr).BeforeActionRedo -= _undoMgr_BeforeActionRedo;
					}
				}
			}
			finally
			{
				RaiseEndLengthyOperation();
			}
		}
		
		/// <summary>
		/// sorts the root nodes
		/// </summary>
		public void Sort()
		{
			// Before SetContent the handle is still PROJECT_HANDLE_INVALID and there is nothing to
			// sort.
			if (_nProjectHandle == PROJECT_HANDLE_INVALID)
				return;
			Sort(_topLevelNode, true);
		}

		/// <summary>
		/// Sorts the children of node, and with bRecursive all deeper levels too, using the shared
		/// comparer.
		/// </summary>
		private void Sort(ITreeTableNode node, bool bRecursive)
		{
			// During a compound, undo or redo action the request is stored under the node's guid,
			// with Guid.Empty standing for the TopLevelNode. A later request for the same node
			// overwrites the flag. For example, Sort(top, true) followed by Sort(top, false)
			// leaves false.
			if (_bDuringCompoundOperation)
			{
				if (node is ObjectNode)
					_pendingSorts[((ObjectNode) node).ObjectGuid] = bRecursive;
				else if (node is TopLevelNode)
					_pendingSorts[Guid.Empty] = bRecursive;
				return;
			}

			try
			{
				RaiseBeginLengthyOperation();
				RaiseBeforeSort();
				base.Sort(node, bRecursive, _comparer);
			}
			finally
			{
				RaiseAfterSort();
				RaiseEndLengthyOperation();
			}
		}

		/// <summary>
		/// Runs every sort queued during a compound, undo or redo action inside one
		/// Before/AfterSort pair.
		/// </summary>
		private void ProcessQueuedNodesToSort()
		{
			// Iterates over a copy, so requests added to _pendingSorts while sorting do not
			// disturb the loop. The Clear at the end drops them too.
			LDictionary<Guid, bool> pendingSorts = new LDictionary<Guid, bool>(_pendingSorts);
			try
			{
				RaiseBeginLengthyOperation();
				RaiseBeforeSort();
				foreach (KeyValuePair<Guid, bool> nodeToSort in pendingSorts)
				{
					try
					{
						ITreeTableNode node;
						// Nodes are looked up again by guid, because a queued node may have been
						// removed in the meantime. Null results are skipped.
						if (nodeToSort.Key != Guid.Empty) 
							node = GetObjectNode(nodeToSort.Key);
						else
							node = _topLevelNode;
						if (node != null)
							base.Sort(node, nodeToSort.Value, _comparer);
					}
					catch
					{
					}
				}
			}
			finally
			{
				RaiseAfterSort();
				RaiseEndLengthyOperation();
			}
			_pendingSorts.Clear();
		}
		
		//------------------------------------------------------------------------
		// util
		//------------------------------------------------------------------------
		
		public bool CheckDisplayObject(Guid objectGuid)
		{
			int nProjectHandle = GetEffectiveProjectHandle();
			if (nProjectHandle >= 0
				&& ObjectMgr.ExistsObject(nProjectHandle, objectGuid))
			{
				IMetaObjectStub objectStub = ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
				Debug.Assert(objectStub != null);

				// Call callback function
				if (_callback != null && _callback(_control, objectStub, _callbackData) == false)
					return false;
				
				// Call extended callback functions
				foreach (NavigatorControlFilterCallback extendedCallback in _extendedFilterCallbacks)
				{
					if (extendedCallback(_control, objectStub, _callbackData) == false)
						return false;
				}

				// OK
				return true;
			}
			
			return false;
		}

		// Updates one or several TreeTableNodes.
		// If the underlying object wasn't supposed to be showed (or deleted),
		// it will remove it.
		public void UpdateNodes(Guid[] objectGuids)
		{
			UpdateNodes(objectGuids, false);
		}
		
		/// <summary>
		/// Like UpdateNodes(objectGuids), but with forced updating of the specified nodes.
		/// </summary>
		private void UpdateNodes(IEnumerable<Guid> objectGuids, bool bForce)
		{
			if (objectGuids == null)
				throw new ArgumentNullException("objectGuids");
			
			try
			{
				// An exception ends the loop for the remaining guids and is swallowed, not
				// propagated.
				foreach (Guid objectGuid in objectGuids)
				{
					bool bVisible = CheckDisplayObject(objectGuid);
					ObjectNode objectNodeOld = GetObjectNode(objectGuid);
					
					ISVNode node = _structuredView != null ? _structuredView.GetNode(objectGuid) : null;
					if (objectNodeOld != null && bVisible == false && node != null)
					{
						// The node existed before, but shouldn't be displayed anymore.
						RemoveSVNode(node, true);
					}
					else if (objectNodeOld == null && bVisible != false && node != null)
					{
						// The node was not showed before, but should be visible now.
						IMetaObjectStub objectStub = node.GetMetaObjectStub();
						// The node is added only when its view parent matches the object's
						// recorded parent, with Guid.Empty meaning top level.
						if ((node.Parent != null && node.Parent.ObjectGuid == objectStub.ParentObjectGuid)
							|| (node.Parent == null && Guid.Empty == objectStub.ParentObjectGuid))
						{
							AddSVNode(node, true, true);
						}
					}
					else if (objectNodeOld != null)
					{
						// Normal case
						if (bForce)
							RaiseChanged(new TreeTableModelEventArgs(objectNodeOld.Parent,
							                                         objectNodeOld.Index,
							                                         objectNodeOld));
						else
							_pendingUpdates.Add(objectGuid);
					}
					else if (Guid.Empty.Equals(objectGuid))
					{
						// Event from IProject, URL of IStructuredView has changed.
						// Update of TopLevelNode.
						if (bForce)
							RaiseChanged(new TreeTableModelEventArgs(null, 0,
							                                         _topLevelNode));
						else
							_pendingUpdates.Add(objectGuid);
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Sends all queued updates in one forced pass. The forced branches never add to
		/// _pendingUpdates, so it can be passed in directly and cleared afterwards.
		/// </summary>
		public void ProcessQueuedNodesToUpdate()
		{
			if (_pendingUpdates.Count > 0)
			{
				try
				{
					RaiseBeginLengthyOperation();
					UpdateNodes(_pendingUpdates, true);
				}
				finally
				{
					_pendingUpdates.Clear();
					RaiseEndLengthyOperation();
				}
			}
		}
		
		//------------------------------------------------------------------------
		// clipboard
		//------------------------------------------------------------------------

		public void Copy(ObjectNode[] nodes)
		{
			if (_bReadOnly)
				return;

			if (nodes == null)
				throw new ArgumentNullException("nodes");
			using (ChunkedMemoryStream iocs = new ChunkedMemoryStream())
			{
				_structuredView.CopyToStream(ObjectNodesToSVNodes(nodes), iocs, true);
				byte[] processData = iocs.ToArray();
				Clipboard.SetDataObject(processData);
				File.WriteAllBytes(GetClipboardFileName(), processData);
			}
		}

		/// <summary>
		/// Only a clipboard byte array counts. The temp file written by Copy is not checked, and
		/// clipboard errors give false.
		/// </summary>
		public bool CanPaste
		{
			get
			{
				try
				{
					IDataObject dataObject = Clipboard.GetDataObject();
					return !_bReadOnly && dataObject != null && dataObject.GetDataPresent(typeof(byte[]));
				}
				catch
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Pastes under newRootNode, or at the top level when it is null. bHasBeenEffective is true
		/// when the project's last-change time moved.
		/// </summary>
		public void Paste(ObjectNode newRootNode, out bool bHasBeenEffective)
		{
			DateTime lastChange = ObjectMgr.GetLastChange(GetEffectiveProjectHandle());
			try
			{
				IDataObject dataObject = Clipboard.GetDataObject();
				if (_bReadOnly == false && dataObject != null
					&& dataObject.GetDataPresent(typeof(byte[])))
				{
					ISVNode destinationNode = newRootNode != null
						? GetSVNode(newRootNode.ObjectGuid)
						: null;
					byte[] processData;
					processData = (byte[]) dataObject.GetData(typeof(byte[]));
					// If the clipboard reports a byte array but returns null for it, the file
					// written by Copy is read instead.
					if (processData != null)
					{
						using (ChunkedMemoryStream iocs = new ChunkedMemoryStream(processData))
						{
							_structuredView.PasteFromStream(destinationNode, iocs, null, null);
						}
					}
					else if (File.Exists(GetClipboardFileName()))
					{
						using (FileStream fstream = File.OpenRead(GetClipboardFileName()))
						{
							_structuredView.PasteFromStream(destinationNode, fstream, null, null);
						}
					}
				}
				DateTime newLastChange = ObjectMgr.GetLastChange(GetEffectiveProjectHandle());
				bHasBeenEffective = lastChange != newLastChange;
			}
			catch
			{
				DateTime newLastChange = ObjectMgr.GetLastChange(GetEffectiveProjectHandle());
				bHasBeenEffective = lastChange != newLastChange;
				throw;
			}
		}

		//------------------------------------------------------------------------
		
		public void Delete(ObjectNode[] nodes)
		{
			if (_bReadOnly)
				return;

			if (nodes == null)
				throw new ArgumentNullException("nodes");
			_structuredView.Remove(ObjectNodesToSVNodes(nodes));
		}

		//------------------------------------------------------------------------
		// event source
		//------------------------------------------------------------------------

		public void RaiseBeginLengthyOperation()
		{
			if (BeginLengthyOperation != null)
				BeginLengthyOperation(this, EventArgs.Empty);
		}

		public void RaiseEndLengthyOperation()
		{
			if (EndLengthyOperation != null)
				EndLengthyOperation(this, EventArgs.Empty);
		}

		private void RaiseBeforeRefill()
		{
			if (BeforeRefill != null)
				BeforeRefill(this, EventArgs.Empty);
		}

		private void RaiseAfterRefill()
		{
			if (AfterRefill != null)
				AfterRefill(this, EventArgs.Empty);
		}

		private void RaiseObjectNodeAdded(ObjectNodeEventArgs e)
		{
			if (ObjectNodeAdded != null)
				ObjectNodeAdded(this, e);
		}
		
		private void RaiseBeforeSort()
		{
			if (BeforeSort != null)
				BeforeSort(this, EventArgs.Empty);
		}
		
		private void RaiseAfterSort()
		{
			if (AfterSort != null)
				AfterSort(this, EventArgs.Empty);
		}
		
		//------------------------------------------------------------------------
		// event handlers
		//------------------------------------------------------------------------
		
		private void OnPrimaryProjectSwitched(IProject oldProject, IProject newProject)
		{
			if (_nProjectHandle < 0)
				Refill();
		}

		private void OnSVNodeAdded(object sender, SVNodeEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException("e");
			if (e.Node == null)
				throw new ArgumentException("e.Node is null.");
			// A node that already has an ObjectNode is left alone, so the same add event never
			// inserts a node twice.
			if (GetObjectNode(e.Node.ObjectGuid) != null)
				return; // already exists => do nothing
			// The build flag is read before the node is added, so the new node already has its
			// excluded state.
			UpdateExcludeFromBuildInformation(e.Node.ProjectHandle, e.Node.ObjectGuid);
			AddSVNode(e.Node, true, true);
		}
		
		private void OnSVNodeRemoved(object sender, SVNodeEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException("e");
			if (e.Node == null)
				throw new ArgumentException("e.Node is null.");
			// For an object that is already gone, this takes it out of the excluded set.
			UpdateExcludeFromBuildInformation(e.Node.ProjectHandle, e.Node.ObjectGuid);
			RemoveSVNode(e.Node, true);
		}

		private void OnSVNodeLoaded(object sender, SVNodeEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException("e");
			if (e.Node == null)
				throw new ArgumentException("e.Node is null.");
			// Loading only changes how the node looks, so it is queued rather than redrawn at
			// once.
			_pendingUpdates.Add(e.Node.ObjectGuid);
		}

		/// <summary>
		/// Queues every descendant, not only the direct children, for a redraw.
		/// </summary>
		private void RecursivelyUpdateChildNodes(ISVNode node)
		{
			foreach (ISVNode child in node.Children)
			{
				_pendingUpdates.Add(child.ObjectGuid);
				RecursivelyUpdateChildNodes(child);
			}
		}
		
		private void OnSVNodeModified(object sender, SVNodeModifiedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException("e");
			if (e.Node == null)
				throw new ArgumentException("e.Node is null.");
			_pendingUpdates.Add(e.Node.ObjectGuid);
			// When the node's own excluded flag changes, its whole subtree is queued as well, so
			// descendants are redrawn too.
			if (UpdateExcludeFromBuildInformation(e.Node.ProjectHandle, e.Node.ObjectGuid))
				RecursivelyUpdateChildNodes(e.Node);
			// Nodes with ordered sub-objects resort their direct children after any change, and
			// this sort is deferred during compound, undo and redo actions.
			if (e.Node.OrderedSubObjects)
			{
				ITreeTableNode node = GetObjectNode(e.Node.ObjectGuid);
				if (node != null)
					Sort(node, false);
			}
		}

		private void OnSVNodeMoved(object sender, SVNodeMovedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException("e");
			if (e.Node == null)
				throw new ArgumentException("e.Node is null.");
			// A move is handled as removal plus a sorted re-add under the new parent, and it
			// raises no ObjectNodeAdded.
			RemoveSVNode(e.Node, true);
			AddSVNode(e.Node, true, false);
		}

		private void OnSVNodeRenamed(object sender, SVNodeRenamedEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException("e");
			if (e.Node == null)
				throw new ArgumentException("e.Node is null.");
			_pendingUpdates.Add(e.Node.ObjectGuid);
		}

		private void OnProjectSaved(object sender, ProjectSavedEventArgs e)
		{
			// Only the top-level node is redrawn after a save.
			if (_topLevelNode != null)
				RaiseChanged(new TreeTableModelEventArgs(_topLevelNode.Parent, _topLevelNode.Index, _topLevelNode));
		}
		
		//------------------------------------------------------------------------
		// util
		//------------------------------------------------------------------------

		private string GetClipboardFileName()
		{
			// One fixed path in the user's temp folder, shared by every ProjectModel, so a later
			// Copy overwrites the file an earlier one wrote.
			return Path.Combine(Path.GetTempPath(), "ProjectModelClipboard");
		}

		private ISVNode[] ObjectNodesToSVNodes(ObjectNode[] nodes)
		{
			// Keeps the order of the input. An entry is null when its object has no node in the
			// current view.
			return nodes == null
				? null : Array.ConvertAll<ObjectNode, ISVNode>(nodes, delegate(ObjectNode node) { return GetSVNode(node.ObjectGuid); });
		}
		
		//------------------------------------------------------------------------
		// fields
		//------------------------------------------------------------------------
		
		private const int PROJECT_HANDLE_PRIMARY = -1;
		/// <summary>
		/// The initial state before SetContent, in which Sort does nothing and
		/// GetEffectiveProjectHandle resolves to no project.
		/// </summary>
		private const int PROJECT_HANDLE_INVALID = -2;
		private const int INVALID_HANDLE = -1;
		
		private INavigatorControl _control;
		/// <summary>
		/// May hold a handle of 0 or more, PROJECT_HANDLE_PRIMARY, or PROJECT_HANDLE_INVALID, and
		/// GetEffectiveProjectHandle interprets it.
		/// </summary>
		private int _nProjectHandle = PROJECT_HANDLE_INVALID;
		private IStructuredView _structuredView;
		private IUndoManager2 _undoMgr;
		/// <summary>
		/// True between the before and after undo-manager notifications. While it is set, Sort only
		/// queues requests in _pendingSorts.
		/// </summary>
		private bool _bDuringCompoundOperation;
		private Guid _structuredViewGuid;
		private NavigatorControlFilterCallback _callback;
		private object _callbackData;
		private NavigatorRenderingCallback _renderingCallback;
		private object _renderingCallbackData;
		private bool _bReadOnly;
		
		private static readonly Guid GUID_BINARYARCHIVEWRITER = new Guid("{09F6E846-4A4C-42b7-A18A-FC6B591081D8}");
		private static readonly Guid GUID_BINARYARCHIVEREADER = new Guid("{FC219EFA-AD09-425e-9F61-DD7D291245D0}");
		private static readonly Guid GUID_BUILDPROPERTY = new Guid("{24568A24-C491-472c-A21F-EE5D33859FAB}");

		private TopLevelNode _topLevelNode;
		private bool _bCheckableNodes;
		
		/// <summary>
		/// Shared by Sort, ProcessQueuedNodesToSort and the public Comparer property, so the sort
		/// settings apply everywhere.
		/// </summary>
		private ObjectComparer _comparer = new ObjectComparer();
		/// <summary>
		/// cache for fast lookup
		/// </summary>
		private LDictionary<Guid, ObjectNode> _objectNodes = new LDictionary<Guid, ObjectNode>();
		/// <summary>
		/// Object guids waiting for a redraw. Guid.Empty stands for the TopLevelNode, and the set
		/// keeps each guid once however often it is queued.
		/// </summary>
		private LHashSet<Guid> _pendingUpdates = new LHashSet<Guid>();
		/// <summary>
		/// Maps a node's guid, or Guid.Empty for the TopLevelNode, to whether its queued sort is
		/// recursive.
		/// </summary>
		private LDictionary<Guid, bool> _pendingSorts = new LDictionary<Guid, bool>();
		/// <summary>
		/// Guids whose object has its own exclude-from-build flag set. Kept so that
		/// UpdateExcludeFromBuildInformation can tell when the flag changes.
		/// </summary>
		private LHashSet<Guid> _explicitlyExcludedFromBuild = new LHashSet<Guid>();
		
		/// <summary>
		/// Shared by all instances, and filled by the first constructor call.
		/// </summary>
		private static INavigatorControlExtension[] s_allExtensions = null;

		private NavigatorRenderingCallback[] _extendedRenderingCallbacks;
		/// <summary>
		/// Each filter here runs after _callback in CheckDisplayObject, and any one of them can
		/// hide an object.
		/// </summary>
		private NavigatorControlFilterCallback[] _extendedFilterCallbacks;
		private NavigatorIconCallback[] _extendedIconCallbacks;
		private NavigatorProjectRenderingCallback[] _projectRenderingCallbacks;
	}
}
