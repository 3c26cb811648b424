using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Controls;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Projects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.CmpDeviceEditor;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceRepository;
using PELTELOR.ElreVia.FieldbusBaseEditor;
using PELTELOR.ElreVia.OnlineUI;
using PELTELOR.ElreVia.RuntimeFrame;

namespace PELTELOR.ElreVia.FdtIntegration
{
	/// <summary>
	/// IConnectorEditorFactory implementation for FDT. 
	/// </summary>
	[TypeGuid("{5046B4F9-5D3C-48d8-B943-0C4FA918076A}")]
	public class DtmEditorFactory : IConnectorEditorFactory
	{
		/// <summary>
		/// Written by GetMatch and read by Create, so Create uses the module type of the connector
		/// from the most recent GetMatch that returned 100. It stays 0 if nothing has matched yet.
		/// </summary>
		int _nBusType = 0;

		/// <summary>
		/// Create an instance of IConnectorEditor for given device and corresponding connector.
		/// </summary>
		public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, 
			HideParameterDelegate paramFilter)
		{
			// Depends on GetMatch having been called first for the same device and connector.
			// Otherwise the bus type of an earlier match is used.
			return new DtmEditor(_nBusType);
		}

		/// <summary>
		/// A DTM editor is displayed only if the device carries all required DTM
		/// attributes and the role of the connector fits the type of the DTM.
		/// </summary>
		/// <param name="deviceObject">Device in the device tree for the new editor.</param>
		/// <param name="connector">Respective connection point on the device.</param>
		public int GetMatch(IDeviceObject deviceObject, IConnector connector)
		{
			string sDtmType = deviceObject.Attributes["dtmType"];
			string sDtmProgID = deviceObject.Attributes["dtmProgID"];
			string sDeviceType = deviceObject.Attributes["dtmDeviceTypeInfo"];
			string sFdtVersion = deviceObject.Attributes["supportedFdtVersion"];

			// If any of the four attributes is missing, the result is -1 whatever the DTM type.
			if (sDtmType != null && sDtmProgID != null && sDeviceType != null && sFdtVersion != null)
			{
				switch (sDtmType)
				{
					case "communication":
					case "CommunicationDTM":
						if (connector.ConnectorRole == ConnectorRole.Producer && 
							connector.IsExplicit == false)
						{
							_nBusType = connector.ModuleType;
							return 100;
						}
						return -1;

					case "gateway":
					case "GatewayDTM":
						// A gateway whose device identification type is not 18 leaves the switch
						// and falls through to the producer check below.
						if (deviceObject.DeviceIdentification.Type == 18)
						{
							if (connector.ConnectorRole == ConnectorRole.Consumer)
							{
								_nBusType = connector.ModuleType;
								return 100;
							}
							return -1;
						}
						break;

					case "device":
					case "module":
					case "block":
					case "DeviceDTM":
					case "ModuleDTM":
					case "BlockTypeManager":
						if (connector.ConnectorRole == ConnectorRole.Consumer)
						{
							_nBusType = connector.ModuleType;
							return 100;
						}
						return -1;
					default:
						return -1;
				}
				// Reached only by gateway DTMs whose identification type is not 18. For these, the
				// producer side gets the editor.
				if (connector.ConnectorRole == ConnectorRole.Producer)
				{
					_nBusType = connector.ModuleType;
					return 100;
				}
			}
			return -1;
		}
	}
}
