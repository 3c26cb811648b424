/*
 * Holds an application's remote alarms as an ordered list of devices, each with a configuration of
 * alarm classes and groups. The remote alarms object is the only root that can be changed: devices
 * are added or inserted by position, and each configuration is filled through its own add and
 * insert methods. Every Add method calls the matching Insert at the current count, so both paths
 * build entries the same way. Names, mappings and counts are fixed once an entry exists, so
 * changing one means removing it and inserting a new one.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms
{
	/// <summary>
	/// The remote alarms of an application, kept as a list of remote devices.
	/// </summary>
	[TypeGuid("{3C8E52A1-7D94-4F06-B2E1-9A47D0C6E815}")]
	public class RemoteAlarmsObject : IRemoteAlarmsObject
	{
		/// <summary>
		/// Positions in this list are the indexes that the insert and remove methods use.
		/// </summary>
		private readonly List<IRemoteDevice> _remoteDevices = new List<IRemoteDevice>();

		public IMetaObject MetaObject { get; set; }

		public bool CanRename => true;

		/// <summary>
		/// Returns the list itself as an enumerable, so adding or removing devices during an
		/// enumeration makes the List enumerator throw.
		/// </summary>
		public IEnumerable<IRemoteDevice> RemoteDevices => _remoteDevices;

		public IRemoteDevice AddRemoteDevice(string stName, IRemoteAlarmConfigInfo configInfo)
		{
			return InsertRemoteDevice(_remoteDevices.Count, stName, configInfo);
		}

		public IRemoteDevice InsertRemoteDevice(int nIndex, string stName, IRemoteAlarmConfigInfo configInfo)
		{
			// Only the application name is taken from configInfo, and its classes and groups are
			// not carried over. A null configInfo gives an empty application name.
			RemoteDevice device = new RemoteDevice(stName, new RemoteAlarmConfiguration(configInfo != null ? configInfo.Application : string.Empty));
			// nIndex may run from 0 to Count; any other value makes List.Insert throw
			// ArgumentOutOfRangeException.
			_remoteDevices.Insert(nIndex, device);
			return device;
		}

		public void RemoveRemoteDevice(int nIndex)
		{
			_remoteDevices.RemoveAt(nIndex);
		}

		public void RemoveRemoteDevices()
		{
			// Removes every device together with its configuration.
			_remoteDevices.Clear();
		}
	}

	/// <summary>
	/// Pairs a device name with its remote alarm configuration; both are fixed at construction.
	/// </summary>
	internal class RemoteDevice : IRemoteDevice
	{
		internal RemoteDevice(string stName, IRemoteAlarmConfiguration alarmConfiguration)
		{
			Name = stName;
			AlarmConfiguration = alarmConfiguration;
		}

		public string Name { get; }

		public IRemoteAlarmConfiguration AlarmConfiguration { get; }
	}

	/// <summary>
	/// A remote device's configuration; it is also the info that a copy of the device is made from.
	/// </summary>
	internal class RemoteAlarmConfiguration : IRemoteAlarmConfiguration, IRemoteAlarmConfigInfo
	{
		/// <summary>
		/// Both lists keep insertion order and accept duplicate names.
		/// </summary>
		private readonly List<IRemoteAlarmClass> _alarmClasses = new List<IRemoteAlarmClass>();
		private readonly List<IRemoteAlarmGroup> _alarmGroups = new List<IRemoteAlarmGroup>();

		internal RemoteAlarmConfiguration(string stApplication)
		{
			Application = stApplication;
		}

		public string Application { get; }

		public IEnumerable<IRemoteAlarmClass> AlarmClasses => _alarmClasses;

		public IEnumerable<IRemoteAlarmGroup> AlarmGroups => _alarmGroups;

		public IRemoteAlarmClass AddAlarmClass(string stName, string stMappedLocalAlarmClass)
		{
			return InsertAlarmClass(_alarmClasses.Count, stName, stMappedLocalAlarmClass);
		}

		public IRemoteAlarmClass InsertAlarmClass(int nIndex, string stName, string stMappedLocalAlarmClass)
		{
			RemoteAlarmClass alarmClass = new RemoteAlarmClass(stName, stMappedLocalAlarmClass);
			_alarmClasses.Insert(nIndex, alarmClass);
			return alarmClass;
		}

		public void RemoveAlarmClass(int nIndex)
		{
			_alarmClasses.RemoveAt(nIndex);
		}

		public IRemoteAlarmGroup AddAlarmGroup(string stName, int nCountAlarms)
		{
			return InsertAlarmGroup(_alarmGroups.Count, stName, nCountAlarms);
		}

		/// <summary>
		/// nCountAlarms is stored as given, without a range check, so zero or negative counts are
		/// kept.
		/// </summary>
		public IRemoteAlarmGroup InsertAlarmGroup(int nIndex, string stName, int nCountAlarms)
		{
			RemoteAlarmGroup alarmGroup = new RemoteAlarmGroup(stName, nCountAlarms);
			_alarmGroups.Insert(nIndex, alarmGroup);
			return alarmGroup;
		}

		public void RemoveAlarmGroup(int nIndex)
		{
			_alarmGroups.RemoveAt(nIndex);
		}
	}

	/// <summary>
	/// The name of a remote alarm class and the name of the local class it maps to, both fixed.
	/// </summary>
	internal class RemoteAlarmClass : IRemoteAlarmClass
	{
		internal RemoteAlarmClass(string stName, string stMappedLocalAlarmClass)
		{
			Name = stName;
			MappedLocalAlarmClass = stMappedLocalAlarmClass;
		}

		public string Name { get; }

		public string MappedLocalAlarmClass { get; }
	}

	/// <summary>
	/// The name and alarm count of a remote alarm group, both fixed.
	/// </summary>
	internal class RemoteAlarmGroup : IRemoteAlarmGroup
	{
		internal RemoteAlarmGroup(string stName, int nCountAlarms)
		{
			Name = stName;
			CountAlarms = nCountAlarms;
		}

		public string Name { get; }

		public int CountAlarms { get; }
	}
}
