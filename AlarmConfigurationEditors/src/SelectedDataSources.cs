using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms;
using PELTELOR.ElreVia.DataSourcesObject;
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms
{
	/// <summary>
	/// A data source taken into the remote alarms, with the alarm classes (name, mapped local
	/// class) and groups (name, number of alarms) that its remote device sent. The transmitted
	/// info is valid when the device's last browse brought an alarm configuration.
	/// </summary>
	internal class SelectedDataSources : IRemoteAlarmConfigInfo
	{
		internal SelectedDataSources(IDataSourceObject dataSource)
		{
			Name = dataSource.MetaObject.Name;
			IAlarmConfigInfo aci = dataSource.LastAdditionalBrowseInfoResult?.OfType<IAlarmConfigInfo>().FirstOrDefault();
			TransInfoValid = aci != null;
			if (aci == null)
				return;
			Application = aci.Application;
			// a class is mapped to no local alarm class until the user maps it
			AlarmClasses = (aci.GetAlarmClasses() ?? new IAlarmClassInfo[0]).Select(c => Tuple.Create(c.Name, string.Empty)).ToList();
			AlarmGroups = (aci.GetAlarmGroups() ?? new IAlarmGroupInfo[0]).Select(g => Tuple.Create(g.Name, g.CountAlarms)).ToList();
		}

		public string Name { get; }

		public bool TransInfoValid { get; }

		public string Application { get; }

		public IEnumerable<Tuple<string, string>> AlarmClasses { get; }

		public IEnumerable<Tuple<string, int>> AlarmGroups { get; }
	}
}
