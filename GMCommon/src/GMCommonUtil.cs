using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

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
	}
}
