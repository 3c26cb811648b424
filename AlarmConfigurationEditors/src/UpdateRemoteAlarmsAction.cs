/*
 * Switches the remote alarms editor, as one undoable step, between the device list shown before an
 * update and the one chosen by that update. Undo and Redo both first clear every remote device
 * from the object and every node from the model. They then rebuild the devices, each device's
 * application node and its alarm classes and groups. Undo rebuilds from the saved tree nodes,
 * while Redo rebuilds from the selected data sources, skips any whose transmitted information is
 * invalid and warns about those afterwards. Each rebuilt node is marked unavailable according to
 * the matching data source's last browse result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DataSourcesObject;
using PELTELOR.ElreVia.DataSourcesObject.Provider;
using PELTELOR.ElreVia.ObjectManager;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using UtilLib = PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms
{
	internal class UpdateRemoteAlarmsAction : IUndoableAction
	{
		private RemoteAlarmsObjectEditor _editor;
		/// <summary>
		/// Device nodes shown before the update, read during Undo. A null value leaves the list
		/// empty after Undo.
		/// </summary>
		private IEnumerable<RemoteDeviceTreeTableNode> _remoteDevicesOld;
		/// <summary>
		/// Data sources selected by the update, read during Redo. A null value leaves the list
		/// empty after Redo.
		/// </summary>
		private IEnumerable<SelectedDataSources> _remoteDevicesNew;

		internal UpdateRemoteAlarmsAction(RemoteAlarmsObjectEditor editor, IEnumerable<RemoteDeviceTreeTableNode> remoteDevicesOld, IEnumerable<SelectedDataSources> remoteDevicesNew)
		{
			_editor = editor;
			_remoteDevicesOld = remoteDevicesOld;
			_remoteDevicesNew = remoteDevicesNew;
		}
	
		#region IUndoableAction Members

		public string Description
		{
			get { return Strings.UpdateRemoteAlarmTreeTableNodeAction_Description; }
		}

		public object Undo()
		{
			try
			{
				// Paired with EndUpdate in the finally block so the view always resumes updating.
				_editor.RemoteAlarmsView.BeginUpdate();
				/* Remove added remote devices */
				IRemoteAlarmsObject alarmObject = _editor.GetObjectToModify().Object as IRemoteAlarmsObject;
				// The whole device list is replaced rather than compared, so anything added by the
				// update disappears here.
				alarmObject.RemoveRemoteDevices();
				_editor.RemoteAlarmsModel.RemoveAllNodes();
				/* Restore remote devices, which were displayed before the last update */
				if (_remoteDevicesOld != null)
				{
					IEnumerable<IDataSourceObject> availableDataSources = RemoteAlarmsObjectEditor.GetDataSources(alarmObject.MetaObject);
					foreach (RemoteDeviceTreeTableNode remoteDeviceOld in _remoteDevicesOld)
					{
						IDataSourceObject dataSourceObject = availableDataSources.Where(x => x.MetaObject.Name == remoteDeviceOld.RemoteDevice.Name).FirstOrDefault();
						/* Add remote device */
						IRemoteAlarmConfigInfo remoteAlarmConfigInfo = remoteDeviceOld.RemoteDevice.AlarmConfiguration as IRemoteAlarmConfigInfo;
						var remoteDevice = alarmObject.AddRemoteDevice(remoteDeviceOld.RemoteDevice.Name, remoteAlarmConfigInfo);
						// A device node is marked unavailable when no data source with the
						// device's name exists.
						RemoteDeviceTreeTableNode rdtNode = _editor.RemoteAlarmsModel.AddNode(remoteDevice, dataSourceObject == null);
						_editor.RemoteAlarmsView.GetViewNode(rdtNode).Expand();
						
						IAlarmConfigInfo aci = null;
						IAlarmClassInfo[] alarmClasses = null;
						IAlarmGroupInfo[] alarmGroups = null;
						
						// Only the first IAlarmConfigInfo of the last browse result supplies the
						// class and group names used below to judge availability.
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
						/* Add application node */
						RemoteApplicationTreeTableNode appNode = rdtNode.AddChild(remoteDevice.AlarmConfiguration, aci == null || aci.Application != remoteDevice.AlarmConfiguration.Application);
						/* Add alarm classes if exist */
						if (remoteDeviceOld.RemoteDevice.AlarmConfiguration.AlarmClasses != null)
						{
							foreach (var alarmClass in remoteDeviceOld.RemoteDevice.AlarmConfiguration.AlarmClasses)
							{
								var remoteAlarmClass = remoteDevice.AlarmConfiguration.AddAlarmClass(alarmClass.Name, alarmClass.MappedLocalAlarmClass);
								IAlarmClassInfo acClass = alarmClasses != null ? alarmClasses.Where(x => x.Name == remoteAlarmClass.Name).FirstOrDefault() : null;
								// A class is unavailable if its application is, or if no browsed
								// class has its name, which includes the case where nothing was
								// browsed.
								appNode.AddChild(remoteAlarmClass, appNode.Unavailable || acClass == null);
							}
						}
						/* Add alarm groups if exist */
						if (remoteDeviceOld.RemoteDevice.AlarmConfiguration.AlarmGroups != null)
						{
							foreach (var alarmGroup in remoteDeviceOld.RemoteDevice.AlarmConfiguration.AlarmGroups)
							{
								var remoteAlarmGroup = remoteDevice.AlarmConfiguration.AddAlarmGroup(alarmGroup.Name, alarmGroup.CountAlarms);
								IAlarmGroupInfo acGroup = alarmGroups != null ? alarmGroups.Where(x => x.Name == remoteAlarmGroup.Name).FirstOrDefault() : null;
								appNode.AddChild(remoteAlarmGroup, appNode.Unavailable || acGroup == null);
							}
						}
						// Expanded after its children are added, so the classes and groups are
						// visible.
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
	
		/// <summary>
		/// Mirrors Undo, but takes the names, classes and groups from the selections instead of
		/// from existing nodes.
		/// </summary>
		public object Redo()
		{
			try
			{
				_editor.RemoteAlarmsView.BeginUpdate();
				/* Remove restored remote devices */
				IRemoteAlarmsObject alarmObject = _editor.GetObjectToModify().Object as IRemoteAlarmsObject;
				alarmObject.RemoveRemoteDevices();
				_editor.RemoteAlarmsModel.RemoveAllNodes();
				/* Add remote devices, which were displayed after the last update */
				if (_remoteDevicesNew != null)
				{
					IEnumerable<IDataSourceObject> availableDataSources = RemoteAlarmsObjectEditor.GetDataSources(alarmObject.MetaObject);
					// Collects the names of data sources skipped for invalid transmitted
					// information; they are reported in one warning after the loop.
					UtilLib.LList<string> transmittedInfoInvalidDataSourcesNames = new UtilLib.LList<string>();
					foreach (SelectedDataSources remoteDeviceNew in _remoteDevicesNew)
					{
						// Such entries get no device at all, so Redo can produce fewer devices
						// than were selected.
						if (!remoteDeviceNew.TransInfoValid)
						{
							transmittedInfoInvalidDataSourcesNames.Add(remoteDeviceNew.Name);
							continue;
						}
						IDataSourceObject dataSourceObject = availableDataSources.Where(x => x.MetaObject.Name == remoteDeviceNew.Name).FirstOrDefault();
						/* Add remote device */
						IRemoteAlarmConfigInfo remoteAlarmConfigInfo = (IRemoteAlarmConfigInfo)remoteDeviceNew;
						// The explicit cast throws InvalidCastException if the selection does not
						// implement IRemoteAlarmConfigInfo.
						var remoteDevice = alarmObject.AddRemoteDevice(remoteDeviceNew.Name, remoteAlarmConfigInfo);
						RemoteDeviceTreeTableNode rdtNode = _editor.RemoteAlarmsModel.AddNode(remoteDevice, dataSourceObject == null);
						_editor.RemoteAlarmsView.GetViewNode(rdtNode).Expand();
						
						IAlarmConfigInfo aci = null;
						IAlarmClassInfo[] alarmClasses = null;
						IAlarmGroupInfo[] alarmGroups = null;
						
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
						/* Add application node */
						RemoteApplicationTreeTableNode appNode = rdtNode.AddChild(remoteDevice.AlarmConfiguration, aci == null || aci.Application != remoteDevice.AlarmConfiguration.Application);
						/* Add alarm classes if exist */
						if (remoteDeviceNew.AlarmClasses != null)
						{
							foreach (var alarmClass in remoteDeviceNew.AlarmClasses)
							{
								// For classes, Item1 is the name and Item2 the mapped local alarm
								// class, matching the arguments of AddAlarmClass.
								var remoteAlarmClass = remoteDevice.AlarmConfiguration.AddAlarmClass(alarmClass.Item1, alarmClass.Item2);
								IAlarmClassInfo acClass = alarmClasses != null ? alarmClasses.Where(x => x.Name == remoteAlarmClass.Name).FirstOrDefault() : null;
								appNode.AddChild(remoteAlarmClass, appNode.Unavailable || acClass == null);
							}
						}
						/* Add alarm groups if exist */
						if (remoteDeviceNew.AlarmGroups != null)
						{
							foreach (var alarmGroup in remoteDeviceNew.AlarmGroups)
							{
								// For groups, Item1 is the name and Item2 the alarm count.
								var remoteAlarmGroup = remoteDevice.AlarmConfiguration.AddAlarmGroup(alarmGroup.Item1, alarmGroup.Item2);
								IAlarmGroupInfo acGroup = alarmGroups != null ? alarmGroups.Where(x => x.Name == remoteAlarmGroup.Name).FirstOrDefault() : null;
								appNode.AddChild(remoteAlarmGroup, appNode.Unavailable || acGroup == null);
							}
						}
						_editor.RemoteAlarmsView.GetViewNode(appNode).Expand();
					}
					/* Show warning, that alarm classes and alarm groups have been transmitted incorrectly */
					if (transmittedInfoInvalidDataSourcesNames.Count > 0)
					{
						// The skipped names are joined with commas into the formatted message, so
						// two skipped sources named A and B appear as "A, B".
						APEnvironment.MessageService.Warning(string.Format(PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms.Strings.RemoteAlarmsAddAlarmClassesAndGroups_Error,
							string.Join(", ", transmittedInfoInvalidDataSourcesNames)), "WarningRemoteAlarmsAddAlarmClassesAndGroups");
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
		/// Never merges, so each update is its own undo step.
		/// </summary>
		public bool Merge(IUndoableAction action)
		{
			return false;
		}

		#endregion
	}
}
