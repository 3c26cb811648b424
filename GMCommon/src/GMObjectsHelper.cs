using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace Lorvolin.GMProgrammer.GMCommon
{
	/// <summary>
	/// Finds objects of the project and tells which device an object is.
	/// </summary>
	public static class GMObjectsHelper
	{
		/// <summary>The device type and ID of each product device (IDs compared without case).</summary>
		private static readonly Dictionary<DeviceIdentifire, Tuple<int, string>> s_identifications = new Dictionary<DeviceIdentifire, Tuple<int, string>>()
		{
			{ DeviceIdentifire.PackageSlim_4MotionItv, Tuple.Create(4102, "16A9 0003") },
			{ DeviceIdentifire.SLIM_EtherCAT_1CH_Servo, Tuple.Create(65, "16A9 2001") },
			{ DeviceIdentifire.GX_SERIES_ECAT_STEPING_MOTOR, Tuple.Create(65, "16A9 2002") },
			{ DeviceIdentifire.Save55, Tuple.Create(4102, "16A9 0055") },
		};

		/// <summary>The device type and ID of each standard device (this build's own values).</summary>
		private static readonly Dictionary<SpecifiedObject, Tuple<int, string>> s_specified = new Dictionary<SpecifiedObject, Tuple<int, string>>()
		{
			{ SpecifiedObject.PLCDevice, Tuple.Create(4102, "16A9 0001") },
			{ SpecifiedObject.EtherCAT, Tuple.Create(64, "0000 1002") },
			{ SpecifiedObject.Generic_MultiLinkDevice, Tuple.Create(4097, "0000 0001") },
		};

		/// <summary>Whether the object is a device of that standard device's type and ID.</summary>
		public static bool CheckDeviceIdentification(IMetaObject metaObject, SpecifiedObject specified)
		{
			return Matches(metaObject, s_specified[specified]);
		}

		/// <summary>Whether the object is that standard device of the project (its type and ID).</summary>
		public static bool CheckDefaultObject(IMetaObject metaObject, SpecifiedObject specified)
		{
			return CheckDeviceIdentification(metaObject, specified);
		}

		/// <summary>The first object of the project that is that standard device; null when there is none.</summary>
		public static IMetaObject GetMetaObject(int nProjectHandle, SpecifiedObject specified)
		{
			IObjectManager objectManager = SystemInstances.ObjectMgr;
			foreach (Guid objectGuid in objectManager.GetAllObjects(nProjectHandle))
			{
				IMetaObject metaObject = objectManager.GetObjectToRead(nProjectHandle, objectGuid);
				if (CheckDeviceIdentification(metaObject, specified))
					return metaObject;
			}
			return null;
		}

		/// <summary>That standard device of the primary project; null without a project or the device.</summary>
		public static IMetaObject GetMetaObject(SpecifiedObject specified)
		{
			IProject project = SystemInstances.Engine.Projects.PrimaryProject;
			return project == null ? null : GetMetaObject(project.Handle, specified);
		}

		/// <summary>DevicePlusPLC when the product's PLC stands below another device of the primary project.</summary>
		public static SpecifiedDeviceType DeviceType
		{
			get
			{
				IMetaObject plc = GetMetaObject(SpecifiedObject.PLCDevice);
				return plc != null && plc.ParentObjectGuid != Guid.Empty ? SpecifiedDeviceType.DevicePlusPLC : SpecifiedDeviceType.None;
			}
		}

		/// <summary>Whether the object is a device that can hold no further device (it has no bus of its own).</summary>
		public static bool IsLimitDevice(IMetaObject metaObject)
		{
			IDeviceObject deviceObject = metaObject?.Object as IDeviceObject;
			return deviceObject != null && deviceObject.GetPossibleInterfacesForInsert(metaObject.SubObjectGuids.Length).Length == 0;
		}

		/// <summary>Whether an EtherCAT device may be added below the object: it is the EtherCAT master or stands below it.</summary>
		public static bool EnableEtherCatDeviceCommand(IMetaObject metaObject)
		{
			for (IMetaObject current = metaObject; current != null;
				current = current.ParentObjectGuid == Guid.Empty ? null : SystemInstances.ObjectMgr.GetObjectToRead(current.ProjectHandle, current.ParentObjectGuid))
			{
				if (CheckDeviceIdentification(current, SpecifiedObject.EtherCAT))
					return true;
			}
			return false;
		}

		/// <summary>The object to read, or null when the project does not hold it.</summary>
		public static IMetaObject GetMetaObject(int nProjectHandle, Guid objectGuid)
		{
			if (objectGuid == Guid.Empty || !SystemInstances.ObjectMgr.ExistsObject(nProjectHandle, objectGuid))
				return null;
			return SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid);
		}

		/// <summary>Whether the object is a device with the type and ID of that product device.</summary>
		public static bool CheckDeviceIdentification(IMetaObject metaObject, DeviceIdentifire device)
		{
			return Matches(metaObject, s_identifications[device]);
		}

		private static bool Matches(IMetaObject metaObject, Tuple<int, string> identification)
		{
			IDeviceObject deviceObject = metaObject?.Object as IDeviceObject;
			if (deviceObject == null)
				return false;
			return deviceObject.DeviceIdentification.Type == identification.Item1
				&& string.Equals(deviceObject.DeviceIdentification.Id, identification.Item2, StringComparison.OrdinalIgnoreCase);
		}
	}
}
