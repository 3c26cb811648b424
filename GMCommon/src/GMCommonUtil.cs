using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.STObject;

namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// Helpers on the primary project that the plug-ins share.
	/// </summary>
	public static class GMCommonUtil
	{
		/// <summary>Whether the navigator (the project tree of the main window) has the focus.</summary>
		public static bool IsNavigatorFocused()
		{
			return (SystemInstances.Engine.Frame as PELTELOR.ElreVia.Core.Views.Frame)?.ProjectTree.Focused == true;
		}

		/// <summary>Whether the active application of the primary project is logged in.</summary>
		public static bool IsOnLine()
		{
			IProject project = SystemInstances.Engine.Projects.PrimaryProject;
			return project != null && SystemInstances.OnlineMgr?.GetApplication(project.ActiveApplication)?.IsLoggedIn == true;
		}

		/// <summary>
		/// Whether the PLC of the primary project (its top device) has at least that device version;
		/// false without a project, a device or a readable version.
		/// </summary>
		public static bool CheckDeviceVersion(Version minimum)
		{
			IProject project = SystemInstances.Engine.Projects.PrimaryProject;
			if (project == null)
				return false;
			IObjectManager objectManager = SystemInstances.ObjectMgr;
			IDeviceObject plc = objectManager.GetAllObjects(project.Handle)
				.Select(g => objectManager.GetObjectToRead(project.Handle, g))
				.Where(mo => mo.ParentObjectGuid == Guid.Empty)
				.Select(mo => mo.Object as IDeviceObject)
				.FirstOrDefault(d => d != null);
			Version version;
			return plc != null && Version.TryParse(plc.DeviceIdentification.Version, out version) && version >= minimum;
		}

		/// <summary>
		/// Adds the installed device of that identification below the parent (Guid.Empty: at the top),
		/// with a PLC logic below it (whose factory adds the application); false when the repository
		/// has no such device.
		/// </summary>
		public static bool AddNewDevice(int nProjectHandle, Guid parentGuid, IDeviceIdentification identification, string stName, out Guid deviceGuid)
		{
			deviceGuid = Guid.Empty;
			IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
			DeviceDescription description = repository?.GetDevice(identification) as DeviceDescription;
			if (description == null)
				return false;
			deviceGuid = SystemInstances.ObjectMgr.AddObject(nProjectHandle, parentGuid, Guid.NewGuid(), description.CreateDevice(), stName, -1);
			IObjectFactory plcLogicFactory = SystemInstances.ObjectMgr.ObjectFactoryManager.GetFactory(GMProgrammerGuidDefine.GUIDPLCLOGICOBJECTFACTORY);
			if (plcLogicFactory == null)
				return false;
			Guid plcLogicGuid = SystemInstances.ObjectMgr.AddObject(nProjectHandle, deviceGuid, Guid.NewGuid(), plcLogicFactory.Create(), "Plc Logic", -1);
			plcLogicFactory.ObjectCreated(nProjectHandle, plcLogicGuid);
			return true;
		}

		/// <summary>Adds a GVL of that name and declaration to the active application of the project.</summary>
		public static bool CreateGVLObject(IProject project, string stName, out Guid gvlGuid, string stDeclaration)
		{
			IObject gvl = ComponentManager.Singleton.CreateInstance<IObject>(GMProgrammerGuidDefine.GUIDGVLOBJECT);
			((PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelProvider)gvl).GetSourceDocuments()[0].Text = stDeclaration;
			gvlGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, project.ActiveApplication, Guid.NewGuid(), gvl, stName, -1);
			return gvlGuid != Guid.Empty;
		}

		/// <summary>
		/// Adds a POU of that name to the active application of the project, with the implementation
		/// (its text set where it is Structured Text); the declaration format takes the name as {0}.
		/// </summary>
		public static bool CreatePOUObject(IProject project, IImplementationObject implementation, string stName, out Guid pouGuid, string stDeclarationFormat, string stImplementation)
		{
			POUObject pou = new POUObject(string.Format(stDeclarationFormat, stName), stImplementation);
			if (implementation != null)
			{
				if (implementation is ISTImplementationObject)
					((ISTImplementationObject)implementation).TextDocument.Text = stImplementation;
				pou.Implementation = implementation;
			}
			pouGuid = SystemInstances.ObjectMgr.AddObject(project.Handle, project.ActiveApplication, Guid.NewGuid(), pou, stName, -1);
			return pouGuid != Guid.Empty;
		}

		/// <summary>Adds a folder of that name below the parent object.</summary>
		public static bool CreateFolder(int nProjectHandle, Guid parentGuid, string stName, out Guid folderGuid)
		{
			IObject folder = ComponentManager.Singleton.CreateInstance<IObject>(GMProgrammerGuidDefine.GUIDFOLDEROBJECT);
			folderGuid = folder == null ? Guid.Empty : SystemInstances.ObjectMgr.AddObject(nProjectHandle, parentGuid, Guid.NewGuid(), folder, stName, -1);
			return folderGuid != Guid.Empty;
		}

		/// <summary>
		/// Adds the default task "MotionTask", which calls MC_PRG, to the task configuration: priority 0,
		/// every 1 ms in automatic operation and every 2 ms while the axes are tuned (this build's own values).
		/// </summary>
		public static bool CreateDefaultTask(int nProjectHandle, Guid taskConfigGuid, GMProgrammerDefine.TaskDefault taskDefault, out Guid taskGuid)
		{
			taskGuid = Guid.Empty;
			IObjectFactory factory = SystemInstances.ObjectMgr.ObjectFactoryManager.GetFactory(GMProgrammerGuidDefine.GUIDTASKOBJECTFACTORY);
			if (factory == null)
				return false;
			IObject task = factory.Create(new[] { "MotionTask", "MC_PRG" });
			PELTELOR.ElreVia.TaskConfig.ITaskObject settings = (PELTELOR.ElreVia.TaskConfig.ITaskObject)task;
			settings.Priority = "0";
			settings.Interval = taskDefault == GMProgrammerDefine.TaskDefault.AutoTuningMode ? "2" : "1";
			taskGuid = SystemInstances.ObjectMgr.AddObject(nProjectHandle, taskConfigGuid, Guid.NewGuid(), task, "MotionTask", -1);
			factory.ObjectCreated(nProjectHandle, taskGuid);
			return taskGuid != Guid.Empty;
		}

		/// <summary>Opens the object's node in the navigator, where the main window shows it.</summary>
		public static void ExpandFolder(Guid objectGuid)
		{
			(SystemInstances.Engine.Frame as Frame)?.ExpandNode(objectGuid);
		}

		/// <summary>Adds a trace of that name to the active application of the project.</summary>
		public static bool CreateTraceObject(IProject project, string stName, out Guid traceGuid)
		{
			IObject trace = ComponentManager.Singleton.CreateInstance<IObject>(GMProgrammerGuidDefine.GUIDTRACEOBJECT);
			traceGuid = trace == null ? Guid.Empty : SystemInstances.ObjectMgr.AddObject(project.Handle, project.ActiveApplication, Guid.NewGuid(), trace, stName, -1);
			return traceGuid != Guid.Empty;
		}

		/// <summary>
		/// Sets the interface name, IP address, subnet mask and gateway of the device's Ethernet
		/// connector of that name (the parameters InterfaceName, IPAddress, SubnetMask and
		/// GatewayAddress that it has); false when the device has no such connector.
		/// </summary>
		public static bool SetEthernetParameter(int nProjectHandle, Guid deviceGuid, string stPortName, string stInterfaceName, string stIPAddress, string stSubnetMask, string stGatewayAddress)
		{
			IMetaObject metaObject = SystemInstances.ObjectMgr.GetObjectToModify(nProjectHandle, deviceGuid);
			IConnector connector = ((IDeviceObject)metaObject.Object).Connectors.Cast<IConnector>().FirstOrDefault(c => c.VisibleInterfaceName == stPortName);
			if (connector == null)
				return false;
			var values = new System.Collections.Generic.Dictionary<string, string>
			{
				{ "InterfaceName", "'" + stInterfaceName + "'" }, { "IPAddress", stIPAddress }, { "SubnetMask", stSubnetMask }, { "GatewayAddress", stGatewayAddress }
			};
			foreach (IParameter parameter in connector.HostParameterSet)
			{
				if (values.ContainsKey(parameter.Identifier))
					parameter.Value = values[parameter.Identifier];
			}
			SystemInstances.ObjectMgr.SetObject(metaObject, true, null);
			return true;
		}
	}
}
