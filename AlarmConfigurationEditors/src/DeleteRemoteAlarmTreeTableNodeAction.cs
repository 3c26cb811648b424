/*
 * Records the deletion of remote devices, alarm classes and alarm groups from the remote alarms
 * editor so it can be undone and redone. Redo removes each recorded entry from both the remote
 * alarms object and the tree model. Undo inserts the entries back at their saved positions and
 * rebuilds their child nodes. Both methods work on the editor's object, model and view, and wrap
 * their changes in BeginUpdate/EndUpdate. Whether a restored node is shown as unavailable depends
 * on the data source with the same name and the alarm configuration it reported in its last browse
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using PELTELOR.ElreVia.AlarmConfigurationObjects;
using PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms;
using PELTELOR.ElreVia.AlarmConfigurationEditors.Common;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DataSourcesObject;
using PELTELOR.ElreVia.DataSourcesObject.Provider;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.MessageStorage;
using PELTELOR.ElreVia.ObjectManager;
using PELTELOR.ElreVia.ProjectCompare;
using UtilLib = PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms
{
	internal class DeleteRemoteAlarmTreeTableNodeAction : IUndoableAction
	{
		private RemoteAlarmsObjectEditor _editor;
		/// <summary>
		/// One entry per deleted node. Undo walks the array forwards and Redo walks it backwards,
		/// so each entry's indexes are read against the state at the moment that entry is applied.
		/// </summary>
		private DeleteRemoteAlarmTreeTableNodeData[] _nodesToDelete;
	
		internal DeleteRemoteAlarmTreeTableNodeAction(RemoteAlarmsObjectEditor editor, DeleteRemoteAlarmTreeTableNodeData[] nodesToDelete)
		{
			_editor = editor;
			_nodesToDelete = nodesToDelete;
		}

		/// <summary>
		/// Saved position and node of one deleted item. For a device, Index is its position in the
		/// device list. For an alarm class or group, Index is its position among the application
		/// node's children, where classes come before groups, and IndexRemoteDevice gives the
		/// owning device.
		/// </summary>
		internal class DeleteRemoteAlarmTreeTableNodeData
		{
			private int _nIndex;
			public int Index { get { return _nIndex; } }
			private int _nIndexRemoteDevice;
			public int IndexRemoteDevice { get { return _nIndexRemoteDevice; } }
			private AbstractRemoteAlarmsTreeTableNode _node;
			public AbstractRemoteAlarmsTreeTableNode Node { get { return _node; } }

			public DeleteRemoteAlarmTreeTableNodeData(int nIndex, int nIndexRemoteDevice, AbstractRemoteAlarmsTreeTableNode node)
			{
				_nIndex = nIndex;
				_nIndexRemoteDevice = nIndexRemoteDevice;
				_node = node;
			}
		}
	
		#region IUndoableAction Members

		public string Description
		{
			get { return Strings.DeleteRemoteAlarmTreeTableNodeAction_Description; }
		}

		public object Undo()
		{
			try
			{
				// Paired with EndUpdate in the finally block so the view resumes updating even if
				// restoring throws.
				_editor.RemoteAlarmsView.BeginUpdate();
				IRemoteAlarmsObject alarmObject = _editor.GetObjectToModify().Object as IRemoteAlarmsObject;
				IEnumerable<IDataSourceObject> availableDataSources = RemoteAlarmsObjectEditor.GetDataSources(alarmObject.MetaObject);
				for (int index = 0; index < _nodesToDelete.Length; index++)
				{
					if (_nodesToDelete[index].Node is RemoteDeviceTreeTableNode)
					{
						/* Restore the remote device object */
						IDataSourceObject dataSourceObject = availableDataSources.Where(x => x.MetaObject.Name == ((RemoteDeviceTreeTableNode)_nodesToDelete[index].Node).RemoteDevice.Name).FirstOrDefault();
						IRemoteAlarmConfigInfo remoteAlarmConfigInfo = ((RemoteDeviceTreeTableNode)_nodesToDelete[index].Node).RemoteDevice.AlarmConfiguration as IRemoteAlarmConfigInfo;
						IRemoteDevice remoteDevice = alarmObject.InsertRemoteDevice(_nodesToDelete[index].Index, ((RemoteDeviceTreeTableNode)_nodesToDelete[index].Node).RemoteDevice.Name, remoteAlarmConfigInfo);
						RemoteDeviceTreeTableNode rdtNode = _editor.RemoteAlarmsModel.InsertNode(_nodesToDelete[index].Index, remoteDevice, dataSourceObject == null);
						IAlarmConfigInfo aci = null;
						IAlarmClassInfo[] alarmClasses = null;
						IAlarmGroupInfo[] alarmGroups = null;
						// Only the first IAlarmConfigInfo in the last browse result is used.
						// Without one, the class and group lists stay null and every restored
						// class and group is marked unavailable.
						if (dataSourceObject != null && dataSourceObject.LastAdditionalBrowseInfoResult != null)
						{
							foreach (IAdditionalBrowseInfo alarmBrowseInfo in dataSourceObject.LastAdditionalBrowseInfoResult)
							{
								if (alarmBrowseInfo is IAlarmConfigInfo)
								{
									aci = (IAlarmConfigInfo)alarmBrowseInfo;
									alarmClasses = aci.GetAlarmClasses();
									alarmGroups = aci.GetAlarmGroups();
									break;
								}
							}
						}
						// The application node is unavailable when there is no browsed
						// configuration or when its application differs from the stored one. That
						// flag then carries down to every class and group added under it.
						RemoteApplicationTreeTableNode appNode = rdtNode.AddChild(remoteDevice.AlarmConfiguration, aci == null || aci.Application != remoteDevice.AlarmConfiguration.Application);
						/* Restore the alarm classes and groups of the deleted device */
						foreach (var alarmClass in ((RemoteDeviceTreeTableNode)_nodesToDelete[index].Node).RemoteDevice.AlarmConfiguration.AlarmClasses)
						{
							var remoteAlarmClass = remoteDevice.AlarmConfiguration.AddAlarmClass(alarmClass.Name, alarmClass.MappedLocalAlarmClass);
							// A class is unavailable if its parent is, if nothing was browsed, or
							// if no browsed class has the same name.
							appNode.AddChild(remoteAlarmClass, appNode.Unavailable || alarmClasses == null || !alarmClasses.Any(x => x.Name == remoteAlarmClass.Name));
						}
						foreach (var alarmGroup in ((RemoteDeviceTreeTableNode)_nodesToDelete[index].Node).RemoteDevice.AlarmConfiguration.AlarmGroups)
						{
							var remoteAlarmGroup = remoteDevice.AlarmConfiguration.AddAlarmGroup(alarmGroup.Name, alarmGroup.CountAlarms);
							appNode.AddChild(remoteAlarmGroup, appNode.Unavailable || alarmGroups == null || !alarmGroups.Any(x => x.Name == remoteAlarmGroup.Name));
						}
						_editor.RemoteAlarmsView.GetViewNode(rdtNode).Expand();
						_editor.RemoteAlarmsView.GetViewNode(appNode).Expand();
					}
					else
					{
						/* Restore the alarm class or alarm group */
						IRemoteDevice remoteDevice = alarmObject.RemoteDevices.ElementAt(_nodesToDelete[index].IndexRemoteDevice);
						// The owning device is looked up by IndexRemoteDevice in the object's
						// device list, and the same index is used for the view's root nodes, so
						// both lists are expected to be in the same order.
						IDataSourceObject dataSourceObject = availableDataSources.Where(x => x.MetaObject.Name == remoteDevice.Name).FirstOrDefault();
						/* Get remote device node in the view */
						RemoteDeviceTreeTableNode remoteDevNode = (RemoteDeviceTreeTableNode)_editor.RemoteAlarmsView.GetModelNode(_editor.RemoteAlarmsView.Nodes[_nodesToDelete[index].IndexRemoteDevice]);

						IAlarmConfigInfo alarmConfig = null;
						IAlarmClassInfo[] alarmClasses = null;
						IAlarmGroupInfo[] alarmGroups = null;

						if (dataSourceObject != null && dataSourceObject.LastAdditionalBrowseInfoResult != null)
						{
							foreach (IAdditionalBrowseInfo alarmBrowseInfo in dataSourceObject.LastAdditionalBrowseInfoResult)
							{
								if (alarmBrowseInfo is IAlarmConfigInfo)
								{
									alarmConfig = (IAlarmConfigInfo)alarmBrowseInfo;
									alarmClasses = alarmConfig.GetAlarmClasses();
									alarmGroups = alarmConfig.GetAlarmGroups();
									break;
								}
							}
						}

						RemoteApplicationTreeTableNode appNode = null;
						// Child 0 is taken as the application node; a new one is created only when
						// the device node has no children left.
						if (remoteDevNode.ChildCount > 0)
						{
							/* The application node already exists */
							appNode = (RemoteApplicationTreeTableNode)remoteDevNode.GetChild(0);
						}
						else
						{
							/* No application node? Create it */
							appNode = remoteDevNode.AddChild(remoteDevNode.RemoteDevice.AlarmConfiguration, alarmConfig == null || alarmConfig.Application != remoteDevice.AlarmConfiguration.Application);
						}
						if (_nodesToDelete[index].Node is RemoteAlarmClassTreeTableNode)
						{
							// Class entries use Index directly, both in the configuration and in
							// the application node.
							IRemoteAlarmClass remoteAlarmClass = remoteDevice.AlarmConfiguration.InsertAlarmClass(_nodesToDelete[index].Index, ((RemoteAlarmClassTreeTableNode)_nodesToDelete[index].Node).AlarmClass.Name, ((RemoteAlarmClassTreeTableNode)_nodesToDelete[index].Node).AlarmClass.MappedLocalAlarmClass);
							IAlarmClassInfo acClass = alarmClasses != null ? alarmClasses.Where(x => x.Name == remoteAlarmClass.Name).FirstOrDefault() : null;
							appNode.InsertChild(_nodesToDelete[index].Index, remoteAlarmClass, appNode.Unavailable || acClass == null);
						}
						else
						{
							// Groups follow the classes in the tree, so the configuration position
							// is Index minus the current class count: with 3 classes, an entry at
							// Index 4 goes to group position 1.
							IRemoteAlarmGroup remoteAlarmGroup = remoteDevice.AlarmConfiguration.InsertAlarmGroup(_nodesToDelete[index].Index - remoteDevice.AlarmConfiguration.AlarmClasses.Count(), ((RemoteAlarmGroupTreeTableNode)_nodesToDelete[index].Node).AlarmGroup.Name, ((RemoteAlarmGroupTreeTableNode)_nodesToDelete[index].Node).AlarmGroup.CountAlarms);
							IAlarmGroupInfo acGroup = alarmGroups != null ? alarmGroups.Where(x => x.Name == remoteAlarmGroup.Name).FirstOrDefault() : null;
							appNode.InsertChild(_nodesToDelete[index].Index, remoteAlarmGroup, appNode.Unavailable || acGroup == null);
						}
						_editor.RemoteAlarmsView.GetViewNode(appNode).Expand();
					}
				}
			}
			finally
			{
				_editor.RemoteAlarmsView.EndUpdate();
			}

			return null;
		}
	
		public object Redo()
		{
			try
			{
				_editor.RemoteAlarmsView.BeginUpdate();
				IRemoteAlarmsObject alarmObject = _editor.GetObjectToModify().Object as IRemoteAlarmsObject;
				// Walking backwards removes later positions first, so when the entries are in
				// ascending order the indexes of those still to be removed do not shift.
				for (int index = _nodesToDelete.Length - 1; index >= 0; index--)
				{
					if (_nodesToDelete[index].Node is RemoteDeviceTreeTableNode)
					{
						alarmObject.RemoveRemoteDevice(_nodesToDelete[index].Index);
						// Device entries remove the device from the object and its node from the
						// model at the same Index.
						_editor.RemoteAlarmsModel.RemoveNode(_nodesToDelete[index].Index);
					}
					else
					{
						IRemoteDevice remoteDevice = alarmObject.RemoteDevices.ElementAt(_nodesToDelete[index].IndexRemoteDevice);
						if (_nodesToDelete[index].Node is RemoteAlarmClassTreeTableNode)
						{
							remoteDevice.AlarmConfiguration.RemoveAlarmClass(_nodesToDelete[index].Index);
						}
						else
						{
							// Same offset as in Undo: the group's position in the configuration is
							// its tree index minus the number of classes present at this moment.
							remoteDevice.AlarmConfiguration.RemoveAlarmGroup(_nodesToDelete[index].Index - remoteDevice.AlarmConfiguration.AlarmClasses.Count());
						}
						RemoteDeviceTreeTableNode remoteDevNode = (RemoteDeviceTreeTableNode)_editor.RemoteAlarmsView.GetModelNode(_editor.RemoteAlarmsView.Nodes[_nodesToDelete[index].IndexRemoteDevice]);
						// The tree child is removed only if the device node still has an
						// application node.
						if (remoteDevNode.ChildCount > 0)
						{
							RemoteApplicationTreeTableNode appNode = (RemoteApplicationTreeTableNode)remoteDevNode.GetChild(0);
							appNode.RemoveChild(_nodesToDelete[index].Index);
						}
					}
				}
			}
			finally
			{
				_editor.RemoteAlarmsView.EndUpdate();
			}

			return null;
		}
	
		/// <summary>
		/// Never merges, so every deletion is a separate undo step.
		/// </summary>
		public bool Merge(IUndoableAction action)
		{
			return false;
		}
	
		#endregion
	}
}
