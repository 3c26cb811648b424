/*
 * Edits a remote alarms object as a tree table of devices, each with an application row holding
 * alarm classes and groups, and keeps the object, the tree model and one undo history in step.
 * SetObject stores the project handle and object guid, then Reload builds the model from the
 * object and checks each row against the data sources found below the object's parent. Toolbar
 * buttons and keys lead to UpdateFromDataSources, DeleteNodes, Undo and Redo. The first two wrap
 * their change in an undoable action and pass it to Do. Do, Undo and Redo each save with commit
 * after changing the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DataSourcesObject;
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms
{
	/// <summary>
	/// The editor of the remote alarms: the tree of the remote devices with their application,
	/// alarm classes and alarm groups. "Update from data sources" takes them anew from the data
	/// sources of the application, Delete removes the selected rows, each undoable (Ctrl+Z, Ctrl+Y).
	/// </summary>
	public class RemoteAlarmsObjectEditor : UserControl, IEditorView, IEditor
	{
		private readonly TreeTableView _view = new TreeTableView();
		private readonly RemoteAlarmsTreeTableModel _model = new RemoteAlarmsTreeTableModel();
		private readonly UndoManager _undoManager = new UndoManager();

		public RemoteAlarmsObjectEditor()
		{
			ToolStrip toolStrip = new ToolStrip();
			toolStrip.Items.Add(Strings.Update, null, (s, e) => UpdateFromDataSources());
			toolStrip.Items.Add(Strings.Delete, null, (s, e) => DeleteNodes(_view.SelectedNodes.Select(n => _view.GetModelNode(n)).OfType<AbstractRemoteAlarmsTreeTableNode>()));
			_view.Dock = DockStyle.Fill;
			_view.Model = _model;
			_view.KeyDown += OnViewKeyDown;
			Load += (s, e) => _view.DistributeColumnWidths(new[] { 50, 30, 20 });
			Controls.Add(_view);
			Controls.Add(toolStrip);
		}

		/// <summary>
		/// Internal so the undoable actions, which get the editor itself, can clear and rebuild the
		/// view and model.
		/// </summary>
		internal TreeTableView RemoteAlarmsView => _view;

		internal RemoteAlarmsTreeTableModel RemoteAlarmsModel => _model;

		internal IUndoManager UndoManager => _undoManager;

		public IEditor Editor => this;

		public Control Control => this;

		public string Caption { get; private set; }

		public int ProjectHandle { get; private set; }

		public Guid ObjectGuid { get; private set; }

		public IMetaObject GetObjectToModify()
		{
			return APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
		}

		/// <summary>The data sources of the application that the remote alarms belong to.</summary>
		internal static IEnumerable<IDataSourceObject> GetDataSources(IMetaObject metaObject)
		{
			// This is an iterator, so the whole project scan runs again on every enumeration;
			// Reload materializes it once with ToList.
			foreach (Guid guid in APEnvironment.ObjectMgr.GetAllObjects(metaObject.ProjectHandle))
			{
				IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(metaObject.ProjectHandle, guid);
				if (typeof(IDataSourceObject).IsAssignableFrom(stub.ObjectType) && IsBelow(stub, metaObject.ParentObjectGuid))
					yield return (IDataSourceObject)APEnvironment.ObjectMgr.GetObjectToRead(metaObject.ProjectHandle, guid).Object;
			}
		}

		/// <summary>
		/// Walks parent links upward until a parent guid of Guid.Empty; the stub itself is not
		/// compared. Example: the stub's parent is A and A's parent is B; with ancestor B, A fails,
		/// the walk moves to A, then B matches.
		/// </summary>
		private static bool IsBelow(IMetaObjectStub stub, Guid ancestorGuid)
		{
			while (stub.ParentObjectGuid != Guid.Empty)
			{
				if (stub.ParentObjectGuid == ancestorGuid)
					return true;
				stub = APEnvironment.ObjectMgr.GetMetaObjectStub(stub.ProjectHandle, stub.ParentObjectGuid);
			}
			return false;
		}

		public void SetObject(int nProjectHandle, Guid objectGuid)
		{
			ProjectHandle = nProjectHandle;
			ObjectGuid = objectGuid;
			Reload();
		}

		/// <summary>Shows the object's devices; a device, application, class or group that the data sources no longer offer is shown unavailable.</summary>
		public void Reload()
		{
			IMetaObject metaObject = APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid);
			Caption = metaObject.Name;
			IRemoteAlarmsObject alarmObject = (IRemoteAlarmsObject)metaObject.Object;
			List<IDataSourceObject> dataSources = GetDataSources(metaObject).ToList();
			// EndUpdate sits in finally so the view leaves update mode even when the rebuild
			// throws.
			_view.BeginUpdate();
			try
			{
				_model.RemoveAllNodes();
				foreach (IRemoteDevice device in alarmObject.RemoteDevices)
				{
					// A device matches the first data source with an equal object name; with no
					// match the device row is unavailable and aci is null.
					IDataSourceObject dataSource = dataSources.FirstOrDefault(d => d.MetaObject.Name == device.Name);
					IAlarmConfigInfo aci = dataSource?.LastAdditionalBrowseInfoResult?.OfType<IAlarmConfigInfo>().FirstOrDefault();
					RemoteDeviceTreeTableNode deviceNode = _model.AddNode(device, dataSource == null);
					// The application row is unavailable without alarm config info or when the
					// info names another application.
					RemoteApplicationTreeTableNode appNode = deviceNode.AddChild(device.AlarmConfiguration, aci == null || aci.Application != device.AlarmConfiguration.Application);
					foreach (IRemoteAlarmClass alarmClass in device.AlarmConfiguration.AlarmClasses)
						appNode.AddChild(alarmClass, appNode.Unavailable || !aci.GetAlarmClasses().Any(c => c.Name == alarmClass.Name));
					foreach (IRemoteAlarmGroup alarmGroup in device.AlarmConfiguration.AlarmGroups)
						appNode.AddChild(alarmGroup, appNode.Unavailable || !aci.GetAlarmGroups().Any(g => g.Name == alarmGroup.Name));
					_view.GetViewNode(appNode).Expand();
				}
			}
			finally
			{
				_view.EndUpdate();
			}
		}

		public void Save(bool bCommit)
		{
			// Writes the object fetched for modification back, committing when bCommit is true.
			APEnvironment.ObjectMgr.SetObject(GetObjectToModify(), bCommit, null);
		}

		/// <summary>Takes the devices anew from the application's data sources; undoable.</summary>
		internal void UpdateFromDataSources()
		{
			IMetaObject metaObject = GetObjectToModify();
			// Snapshot of the device rows taken before the action clears the model; Undo rebuilds
			// from these nodes.
			List<RemoteDeviceTreeTableNode> oldNodes = Enumerable.Range(0, _model.Sentinel.ChildCount)
				.Select(i => (RemoteDeviceTreeTableNode)_model.Sentinel.GetChild(i)).ToList();
			// ToList fixes the data sources read now, so every Redo replays this same set.
			List<SelectedDataSources> newDataSources = GetDataSources(metaObject).Select(d => new SelectedDataSources(d)).ToList();
			Do(new UpdateRemoteAlarmsAction(this, oldNodes, newDataSources));
		}

		/// <summary>Deletes the devices, classes and groups of these rows (an application row stays); undoable.</summary>
		internal void DeleteNodes(IEnumerable<AbstractRemoteAlarmsTreeTableNode> nodes)
		{
			List<DeleteRemoteAlarmTreeTableNodeAction.DeleteRemoteAlarmTreeTableNodeData> data = new List<DeleteRemoteAlarmTreeTableNodeAction.DeleteRemoteAlarmTreeTableNodeData>();
			List<AbstractRemoteAlarmsTreeTableNode> list = nodes.ToList();
			foreach (AbstractRemoteAlarmsTreeTableNode node in list)
			{
				// A device row stores its own position in both index fields.
				if (node is RemoteDeviceTreeTableNode)
				{
					int nDevice = _model.Sentinel.GetIndex(node);
					data.Add(new DeleteRemoteAlarmTreeTableNodeAction.DeleteRemoteAlarmTreeTableNodeData(nDevice, nDevice, node));
				}
				else if (node is RemoteAlarmClassTreeTableNode || node is RemoteAlarmGroupTreeTableNode)
				{
					ITreeTableNode deviceNode = node.Parent.Parent;
					// A class or group whose device is also selected is skipped, since deleting
					// the device takes it.
					if (list.Contains(deviceNode))
						continue;
					// Index is the position under the application row, IndexRemoteDevice the
					// device's position.
					data.Add(new DeleteRemoteAlarmTreeTableNodeAction.DeleteRemoteAlarmTreeTableNodeData(node.Parent.GetIndex(node), _model.Sentinel.GetIndex(deviceNode), node));
				}
			}
			// With nothing deletable selected, no action is recorded and nothing is saved.
			if (data.Count == 0)
				return;
			// by ascending position: the device, then the position below it
			data.Sort((a, b) => a.IndexRemoteDevice != b.IndexRemoteDevice ? a.IndexRemoteDevice.CompareTo(b.IndexRemoteDevice)
				: (a.Node is RemoteDeviceTreeTableNode ? -1 : b.Node is RemoteDeviceTreeTableNode ? 1 : a.Index.CompareTo(b.Index)));
			Do(new DeleteRemoteAlarmTreeTableNodeAction(this, data.ToArray()));
		}

		private void Do(IUndoableAction action)
		{
			// The change is applied before it is recorded, then the object is committed.
			action.Redo();
			_undoManager.AddAction(action);
			Save(true);
		}

		internal void Undo()
		{
			// With nothing to undo, the call does nothing and does not save.
			if (_undoManager.CanUndo)
			{
				_undoManager.Undo();
				Save(true);
			}
		}

		internal void Redo()
		{
			if (_undoManager.CanRedo)
			{
				_undoManager.Redo();
				Save(true);
			}
		}

		private void OnViewKeyDown(object sender, KeyEventArgs e)
		{
			// The Delete key takes the same path as the toolbar's Delete button.
			if (e.KeyCode == Keys.Delete)
				DeleteNodes(_view.SelectedNodes.Select(n => _view.GetModelNode(n)).OfType<AbstractRemoteAlarmsTreeTableNode>());
			else if (e.Control && e.KeyCode == Keys.Z)
				Undo();
			else if (e.Control && e.KeyCode == Keys.Y)
				Redo();
		}
	}
}
