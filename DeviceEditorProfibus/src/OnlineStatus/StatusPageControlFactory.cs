using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using System;

namespace PELTELOR.ElreVia.DeviceEditorProfibus.OnlineStatus
{
	[TypeGuid("{5E2B7D41-93A6-4C8F-B1D7-0F4A6C29E835}")]
	class StatusPageControlFactory : IStatusPageAdditionalControlFactory
	{
		/// <summary>
		///  Function to determine, if this factory is applicable for the device type
		/// </summary>
		public bool GetMatch(IDeviceObject deviceObject, IConnector connector)
		{
			if (connector.ModuleType == ModuleTypeIds.DpSlave && connector.ConnectorRole == ConnectorRole.Child)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Create an new Register Control for the given Object, if not null
		/// </summary>
		public IStatusPageAdditionalControl GetAddtionalControl(IDeviceObject deviceObject, IConnector connector)
		{
			// The control is returned even if registration fails, so the status page still gets a
			// panel.
			DiagMessageControl diagControl = new DiagMessageControl();

			// Any exception from registration is swallowed here and never reaches the caller.
			try
			{
				diagControl.Register(deviceObject, connector);

				// Unregisters when the control is disposed, so the registration does not outlive
				// the panel.
				diagControl.Disposed += (o, e) =>
				{
					diagControl.Unregister();
				};
			}
			catch (Exception)
			{
			}

			return diagControl;
		}
	}
}
