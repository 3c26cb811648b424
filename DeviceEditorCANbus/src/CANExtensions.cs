using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>Short forms of the CAN helpers on the device object API.</summary>
    public static class CANExtensions
    {
        public static IConnector GetRemoteDeviceConnector(this IDeviceObject device)
        {
            return CANHelper.GetRemoteDeviceConnector(device);
        }

        public static IDeviceObject GetDeviceObject(this IMetaObject meta)
        {
            return CANHelper.GetDeviceObject(meta);
        }

        /// <summary>Whether the user may change the element offline; an element that tells no access right may be changed.</summary>
        public static bool IsWritable(this IDataElement element)
        {
            IDataElement6 element6 = element as IDataElement6;
            return element6 == null || (element6.GetAccessRight(false) & AccessRight.Write) != 0;
        }

        /// <summary>The values of an array parameter's elements; null when the connector has no such parameter or a value is no number.</summary>
        public static List<T> ReadArrayParam<T>(this IConnector con, long id)
        {
            if (con == null || !con.HostParameterSet.Contains(id))
                return null;
            List<T> result = new List<T>();
            try
            {
                foreach (IDataElement element in con.HostParameterSet.GetParameter(id).SubElements)
                {
                    string value = element.Value.Trim();
                    object number = value.StartsWith("16#") ? Convert.ToUInt64(value.Substring(3).Replace("_", ""), 16) : (object)Convert.ToUInt64(value);
                    result.Add((T)Convert.ChangeType(number, typeof(T)));
                }
            }
            catch (Exception)
            {
                return null;
            }
            return result;
        }
    }
}
