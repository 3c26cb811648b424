using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CAMObject
{
	[TypeGuid("{8E1732EB-19E7-4EDC-86BC-027A33D94AE4}")]
	[SystemInterface("PELTELOR.ElreVia.CAMObject.ICAMObjectPermission")]
	public class CAMObjectPermissionSM : ICAMObjectPermission
	{

		#region ICAMObjectPermission Members

		/// <summary>
		/// Determines whether the cam object may be inserted below of the given parent.
		/// </summary>
		public bool AllowCreationBelow(IObject parentObj)
		{
			if (parentObj == null)
			{
				// without a parent, creation is only allowed in a library project
				var proj = APEnvironment.Engine.Projects.PrimaryProject;
				// This checks the primary project, unlike Common.AcceptsTopLevel, which looks up a
				// given handle. Any path ending in "library" in any case counts.
				return proj != null && proj.Path.EndsWith("library", StringComparison.InvariantCultureIgnoreCase);
			}

			// The search starts at the parent itself. The explicit cast throws if the device found
			// does not implement IDeviceObject5; null passes through.
			var devObj = (DeviceObject.IDeviceObject5)Common.FindDeviceObject(parentObj);

			// only allow CAM objects directly below an application object of a device with motion enabled
			string app = typeof(ApplicationObject.IApplicationObject).FullName;
			if (devObj != null && ReflectionHelper.CheckImplementsInterface(parentObj, app) && !Common.IsMotionDisabled(devObj))
			{
				return true;
			}

			return false;
		}

		#endregion

	}

}
