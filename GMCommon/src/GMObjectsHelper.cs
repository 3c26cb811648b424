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
			IDeviceObject deviceObject = metaObject?.Object as IDeviceObject;
			if (deviceObject == null)
				return false;
			Tuple<int, string> identification = s_identifications[device];
			return deviceObject.DeviceIdentification.Type == identification.Item1
				&& string.Equals(deviceObject.DeviceIdentification.Id, identification.Item2, StringComparison.OrdinalIgnoreCase);
		}
	}
}
