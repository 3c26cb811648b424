using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditorProfibus.Data;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorProfibus.Config
{
	/// <summary>
	/// Parameterupdate für Parameterdienst: Definition der syntaktischen Parameter.
	/// </summary>
	[TypeGuid("{DAF8E51A-CC53-417A-A7E3-E58F35F26A0E}")]
	class PBModuleParameterUpdate : IUpdateDeviceParametersFactory
	{
		/// <summary>
		/// Snapshot taken in StartUpdateParameters and compared in EndUpdateParameters; the factory
		/// instance holds state between the two calls.
		/// </summary>
		ModuleConfig oldModuleConfig;
		/// <summary>
		/// Function to determine, if this factory is applicable for the device type
		/// </summary>
		public bool GetMatch(IDeviceObject deviceObject, IConnector con)
		{
			// Applies only to child connectors of DP module slaves; other connectors are left to
			// other factories.
			return (con.ModuleType == ModuleTypeIds.DpModuleSlave) && (con.ConnectorRole == ConnectorRole.Child);
		}

		/// <summary>
		/// Notification for start updating parameters
		/// </summary>
		public void StartUpdateParameters(IDeviceObject deviceObject, IConnector con)
		{
			oldModuleConfig = ProfibusData.LoadModuleConfig(con);
		}

		/// <summary>
		/// Notification for end updating parameters
		/// </summary>
		public void EndUpdateParameters(IDeviceObject deviceObject, IConnector con)
		{
			ModuleConfig newModuleConfig = ProfibusData.LoadModuleConfig(con);

			// If either configuration cannot be loaded, nothing is removed.
			if (oldModuleConfig != null && newModuleConfig != null)
			{
				// Walks from the old count down to the new one, removing only the surplus entries;
				// a growing or equal count removes nothing.
				for (int i = oldModuleConfig.inputCount; i > newModuleConfig.inputCount; i--)
				{
					// Ids are consecutive from the base id, so entry i uses base + i - 1; for
					// example, shrinking from 4 to 2 inputs removes base+3 and base+2.
					long id = ModuleParams.Input.Id + i - 1;

					// A parameter may already be missing, so it is checked before removal.
					if (con.HostParameterSet.Contains(id))
					{
						con.HostParameterSet.RemoveParameter(id);
					}
				}

				for (int i = oldModuleConfig.outputCount; i > newModuleConfig.outputCount; i--)
				{
					long id = ModuleParams.Output.Id + i - 1;

					if (con.HostParameterSet.Contains(id))
					{
						con.HostParameterSet.RemoveParameter(id);
					}
				}
			}
		}

		/// <summary>
		/// Process a single Syntactical Parameter
		/// Supplier can merge old and new parameter
		/// </summary>
		public bool MergeParameter(IParameterSet paramset, IParameter oldparam, IParameter newparam)
		{
			return true;
		}

		/// <summary>
		/// Notification about a additional parameter
		/// </summary>
		public bool AddParameter(IParameterSet paramset, IParameter newparam)
		{
			return true;
		}
	}
}
