/*
 * Single-valued object dictionary entry that links back to its structured parent. To IODObject it
 * adds data type, access type, default and IEC default values, PDO mappability, value limits, IEC
 * variable and IO channel description.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public interface ISimpleObject : IODObject, IComparable, ICloneable
    {
        IStructuredObject ParentObject { get; }

        DataTypes DataType { get; set; }

        AccessTypes AccessType { get; set; }

        string DefaultValue { get; set; }

        string IECDefaultValue { get; set; }

        bool PDOMapping { get; set; }

        ObjectLimits ObjectRange { get; set; }

        string IECVariable { get; set; }

        IIoChannelDescription IoChannelDescription { get; set; }

        void CreateDefaultIoChannel(PELTELOR.ElreVia.DeviceObject.ChannelType IoChannelType, bool bSafety);
    }
}
