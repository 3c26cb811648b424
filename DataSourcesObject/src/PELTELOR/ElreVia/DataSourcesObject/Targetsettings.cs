using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.TargetSettings;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// The data sources' target settings of a device (setting "datasources.supported"); a device
	/// that does not set it, or an application without a device, supports data sources.
	/// </summary>
	internal class Targetsettings
	{
		private readonly ITargetSettings _settings;

		internal Targetsettings(Guid deviceGuid)
		{
			int nProject = APEnvironment.Engine.Projects.PrimaryProject.Handle;
			if (deviceGuid != Guid.Empty && APEnvironment.ObjectMgr.ExistsObject(nProject, deviceGuid))
			{
				IDeviceObject device = APEnvironment.ObjectMgr.GetObjectToRead(nProject, deviceGuid).Object as IDeviceObject;
				if (device != null && device.DeviceIdentification != null)
					_settings = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(device.DeviceIdentification);
			}
		}

		internal bool SupportedByDevice => _settings == null || _settings.GetBoolValue("datasources.supported", true);
	}
}
